// Stand-in replacement for QuestPDF over PDFsharp: page sizes.
namespace QuestPDF.Helpers;

public sealed class PageSize
{
    internal readonly float Width;
    internal readonly float Height;
    internal PageSize(float width, float height) { Width = width; Height = height; }
}

public static class PageSizes
{
    /// <summary>210 × 297 mm in points.</summary>
    public static PageSize A4 => new(595.28f, 841.89f);
}
