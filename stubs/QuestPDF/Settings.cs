// Stand-in replacement for QuestPDF over PDFsharp: library settings the callers set.
using QuestPDF.Infrastructure;

namespace QuestPDF;

public static class Settings
{
    /// <summary>Must be set before a document is generated (Document.GeneratePdf refuses otherwise).</summary>
    public static LicenseType? License { get; set; }
}
