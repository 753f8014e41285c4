// Stand-in replacement for QuestPDF over PDFsharp: the infrastructure types the callers name.
namespace QuestPDF.Infrastructure;

/// <summary>A place in the layout tree that takes one element (see the extensions in QuestPDF.Fluent).</summary>
public interface IContainer { }

/// <summary>A table cell; ColumnSpan widens it over the following columns.</summary>
public interface ITableCellContainer : IContainer { }

public enum LicenseType
{
    Professional
}

public enum Unit
{
    Point
}

/// <summary>Text style; unset values are taken from the enclosing default style.</summary>
public sealed class TextStyle
{
    internal float? Size;
    internal string? Family;
    internal bool? IsBold;
    internal string? Color;
    internal string? Background;

    internal static readonly TextStyle Empty = new();
    internal static readonly TextStyle Base = new() { Size = 12, Family = "Calibri", IsBold = false, Color = "#000000" };

    public TextStyle FontSize(float value) => With(s => s.Size = value);
    public TextStyle FontFamily(string value) => With(s => s.Family = value);
    public TextStyle Bold() => With(s => s.IsBold = true);

    internal TextStyle With(Action<TextStyle> change)
    {
        var s = (TextStyle)MemberwiseClone();
        change(s);
        return s;
    }

    // This style laid over a parent: own values win, missing ones come from the parent.
    internal TextStyle Over(TextStyle parent) => new()
    {
        Size = Size ?? parent.Size,
        Family = Family ?? parent.Family,
        IsBold = IsBold ?? parent.IsBold,
        Color = Color ?? parent.Color,
        Background = Background ?? parent.Background
    };
}
