// Stand-in replacement for QuestPDF over PDFsharp: the fluent API (document, page, descriptors, container extensions).
using System.Globalization;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using QuestPDF.Layout;

namespace QuestPDF.Fluent;

public sealed class Document
{
    private readonly List<PageDescriptor> _pages = new();

    private Document() { }

    public static Document Create(Action<DocumentDescriptor> handler)
    {
        var document = new Document();
        handler(new DocumentDescriptor(document._pages));
        return document;
    }

    /// <summary>Lays the pages out and returns the PDF file.</summary>
    public byte[] GeneratePdf()
    {
        if (Settings.License is null)
            throw new InvalidOperationException("QuestPDF.Settings.License must be set before a document is generated.");
        return Renderer.Render(_pages);
    }
}

public sealed class DocumentDescriptor
{
    private readonly List<PageDescriptor> _pages;
    internal DocumentDescriptor(List<PageDescriptor> pages) => _pages = pages;

    public void Page(Action<PageDescriptor> handler)
    {
        var page = new PageDescriptor();
        handler(page);
        _pages.Add(page);
    }
}

public sealed class PageDescriptor
{
    internal PageSize PageSize = PageSizes.A4;
    internal float MarginV;
    internal float MarginH;
    internal TextStyle Style = TextStyle.Empty;
    internal readonly Slot HeaderSlot = new();
    internal readonly Slot ContentSlot = new();
    internal readonly Slot FooterSlot = new();

    internal PageDescriptor() { }

    public void Size(PageSize size) => PageSize = size;
    public void MarginVertical(float value) => MarginV = value;
    public void MarginHorizontal(float value) => MarginH = value;
    public void DefaultTextStyle(Func<TextStyle, TextStyle> handler) => Style = handler(TextStyle.Empty);
    public IContainer Header() => HeaderSlot;
    public IContainer Content() => ContentSlot;
    public IContainer Footer() => FooterSlot;
}

public sealed class ColumnDescriptor
{
    internal readonly ColumnNode Node = new();
    internal ColumnDescriptor() { }

    public IContainer Item()
    {
        var item = new Slot();
        Node.Items.Add(item);
        return item;
    }
}

public sealed class RowDescriptor
{
    internal readonly RowNode Node = new();
    internal RowDescriptor() { }

    public IContainer RelativeItem() => Add(RowItemKind.Relative, 1);
    public IContainer ConstantItem(float size) => Add(RowItemKind.Constant, size);
    public IContainer AutoItem() => Add(RowItemKind.Auto, 0);

    private IContainer Add(RowItemKind kind, float size)
    {
        var item = new RowItem { Kind = kind, Size = size };
        Node.Items.Add(item);
        return item;
    }
}

public sealed class TableDescriptor
{
    internal readonly TableNode Node = new();
    internal TableDescriptor() { }

    public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> handler) => handler(new TableColumnsDefinitionDescriptor(Node));
    public void Header(Action<TableCellDescriptor> handler) => handler(new TableCellDescriptor(Node.HeaderCells));
    public ITableCellContainer Cell() => new TableCellDescriptor(Node.Cells).Cell();
}

public sealed class TableColumnsDefinitionDescriptor
{
    private readonly TableNode _table;
    internal TableColumnsDefinitionDescriptor(TableNode table) => _table = table;

    /// <summary>
    /// The unit argument is ignored and the width is stored as given. QuestPDF converts the width
    /// by its unit, but for Point, the only unit this stub defines, that gives the same number.
    /// </summary>
    public void ConstantColumn(float width, Unit unit) => _table.Columns.Add((width, true));
    public void RelativeColumn(float size) => _table.Columns.Add((size, false));
}

public sealed class TableCellDescriptor
{
    private readonly List<TableCell> _cells;
    internal TableCellDescriptor(List<TableCell> cells) => _cells = cells;

    public ITableCellContainer Cell()
    {
        var cell = new TableCell();
        _cells.Add(cell);
        return cell;
    }
}

public sealed class LayersDescriptor
{
    internal readonly LayersNode Node = new();
    internal LayersDescriptor() { }

    public IContainer PrimaryLayer() => Add(true);
    public IContainer Layer() => Add(false);

    private IContainer Add(bool primary)
    {
        var layer = new Slot();
        Node.Layers.Add(layer);
        // Each PrimaryLayer call overwrites Primary, so when there are several, the last one sizes
        // the box. QuestPDF throws instead unless exactly one primary layer is defined.
        if (primary) Node.Primary = layer;
        return layer;
    }
}

public sealed class TextDescriptor
{
    internal readonly TextNode Node = new();
    internal TextDescriptor() { }

    public TextSpanDescriptor Span(string? text) => Add(new Span { Text = text ?? string.Empty });
    public TextSpanDescriptor CurrentPageNumber() => Add(new Span { Dynamic = s => s.PageNumber.ToString(CultureInfo.InvariantCulture) });
    public TextSpanDescriptor TotalPages() => Add(new Span { Dynamic = s => s.TotalPages.ToString(CultureInfo.InvariantCulture) });

    public void ClampLines(int maxLines, string ellipsis)
    {
        Node.MaxLines = maxLines;
        Node.Ellipsis = ellipsis;
    }

    private TextSpanDescriptor Add(Span span)
    {
        Node.Spans.Add(span);
        return new TextSpanDescriptor(span);
    }
}

public class TextSpanDescriptor
{
    private readonly Span _span;
    internal TextSpanDescriptor(Span span) => _span = span;

    public TextSpanDescriptor FontSize(float value) => Set(s => s.Size = value);
    public TextSpanDescriptor Bold() => Set(s => s.IsBold = true);
    public TextSpanDescriptor FontColor(string color) => Set(s => s.Color = color);
    public TextSpanDescriptor BackgroundColor(string color) => Set(s => s.Background = color);

    private TextSpanDescriptor Set(Action<TextStyle> change)
    {
        _span.Style = _span.Style.With(change);
        return this;
    }
}

public sealed class TextBlockDescriptor : TextSpanDescriptor
{
    private readonly TextNode _node;
    internal TextBlockDescriptor(TextNode node, Span span) : base(span) => _node = node;

    /// <summary>Keeps at most maxLines lines; cut text ends with the ellipsis.</summary>
    public TextBlockDescriptor ClampLines(int maxLines, string ellipsis)
    {
        _node.MaxLines = maxLines;
        _node.Ellipsis = ellipsis;
        return this;
    }
}

public static class ContainerExtensions
{
    /// <summary>
    /// Setting Child replaces any element the container already held, so a second element put in
    /// the same container silently drops the first. QuestPDF throws when one container is given
    /// more than one child.
    /// </summary>
    private static T Put<T>(IContainer container, T node) where T : Node
    {
        ((Slot)container).Child = node;
        return node;
    }

    // ---- content ----
    public static void Column(this IContainer container, Action<ColumnDescriptor> handler)
    {
        var d = new ColumnDescriptor();
        handler(d);
        Put(container, d.Node);
    }

    public static void Row(this IContainer container, Action<RowDescriptor> handler)
    {
        var d = new RowDescriptor();
        handler(d);
        Put(container, d.Node);
    }

    public static void Table(this IContainer container, Action<TableDescriptor> handler)
    {
        var d = new TableDescriptor();
        handler(d);
        Put(container, d.Node);
    }

    public static void Layers(this IContainer container, Action<LayersDescriptor> handler)
    {
        var d = new LayersDescriptor();
        handler(d);
        Put(container, d.Node);
    }

    public static TextBlockDescriptor Text(this IContainer container, string? text)
    {
        var node = Put(container, new TextNode());
        var span = new Span { Text = text ?? string.Empty };
        node.Spans.Add(span);
        return new TextBlockDescriptor(node, span);
    }

    public static void Text(this IContainer container, Action<TextDescriptor> handler)
    {
        var d = new TextDescriptor();
        handler(d);
        Put(container, d.Node);
    }

    public static void Image(this IContainer container, byte[] imageData) => Put(container, new ImageNode(imageData));

    public static IContainer Element(this IContainer container, Func<IContainer, IContainer> handler) => handler(container);
    public static void Element(this IContainer container, Action<IContainer> handler) => handler(container);

    public static ITableCellContainer ColumnSpan(this ITableCellContainer cell, int columns)
    {
        ((TableCell)cell).Span = Math.Max(1, columns);
        return cell;
    }

    // ---- placement ----
    public static IContainer AlignLeft(this IContainer c) => Put(c, new AlignNode { Horizontal = 0f });
    public static IContainer AlignCenter(this IContainer c) => Put(c, new AlignNode { Horizontal = 0.5f });
    public static IContainer AlignRight(this IContainer c) => Put(c, new AlignNode { Horizontal = 1f });
    public static IContainer AlignMiddle(this IContainer c) => Put(c, new AlignNode { Vertical = 0.5f });

    public static IContainer Padding(this IContainer c, float value) => Put(c, new PaddingNode { L = value, T = value, R = value, B = value });
    public static IContainer PaddingTop(this IContainer c, float value) => Put(c, new PaddingNode { T = value });
    public static IContainer PaddingBottom(this IContainer c, float value) => Put(c, new PaddingNode { B = value });
    public static IContainer PaddingLeft(this IContainer c, float value) => Put(c, new PaddingNode { L = value });
    public static IContainer PaddingRight(this IContainer c, float value) => Put(c, new PaddingNode { R = value });
    public static IContainer PaddingVertical(this IContainer c, float value) => Put(c, new PaddingNode { T = value, B = value });
    public static IContainer PaddingHorizontal(this IContainer c, float value) => Put(c, new PaddingNode { L = value, R = value });

    public static IContainer Height(this IContainer c, float value) => Put(c, new SizeNode { Height = value });
    public static IContainer MaxWidth(this IContainer c, float value) => Put(c, new SizeNode { MaxWidth = value });

    // ---- decoration ----
    public static IContainer Background(this IContainer c, string color) => Put(c, new BackgroundNode { Color = color });
    public static IContainer Border(this IContainer c, float value) => Put(c, new BorderNode { L = value, T = value, R = value, B = value });
    public static IContainer BorderBottom(this IContainer c, float value) => Put(c, new BorderNode { B = value });
    public static IContainer BorderLeft(this IContainer c, float value) => Put(c, new BorderNode { L = value });

    /// <summary>Colours the border set just before it.</summary>
    public static IContainer BorderColor(this IContainer c, string color)
    {
        if (c is BorderNode border) border.Color = color;
        return c;
    }

    public static IContainer DefaultTextStyle(this IContainer c, Func<TextStyle, TextStyle> handler)
        => Put(c, new StyleNode { Style = handler(TextStyle.Empty) });
}
