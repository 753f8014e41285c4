// Stand-in replacement for QuestPDF over PDFsharp: a font resolver that finds TrueType files on this system.
using PdfSharp.Fonts;

namespace QuestPDF.Layout;

/// <summary>
/// PDFsharp needs a font resolver off Windows. This one looks for the asked family by file name
/// in the system font folders, then for fonts of similar shape (Carlito is metric-compatible
/// with Calibri), then DejaVu Sans / Liberation Sans / Arial. Bold is simulated when only the
/// regular face exists. Characters a face lacks (Carlito has no ₺) are drawn with DejaVu Sans.
/// </summary>
internal sealed class FontFiles : IFontResolver
{
    internal const string Fallback = "DejaVu Sans";
    private static readonly object Gate = new();
    private readonly Dictionary<string, string> _files = Scan();
    private readonly Dictionary<string, List<(int From, int To)>> _charsets = new();

    internal static void Install()
    {
        lock (Gate)
        {
            if (GlobalFontSettings.FontResolver is null) GlobalFontSettings.FontResolver = new FontFiles();
        }
    }

    /// <summary>Whether the face this resolver picks for the family has the character (true when another resolver is in use).</summary>
    internal static bool Covers(string family, bool bold, int codePoint)
    {
        if (GlobalFontSettings.FontResolver is not FontFiles self) return true;
        lock (Gate)
        {
            string path = self.ResolveTypeface(family, bold, false)!.FaceName;
            if (!self._charsets.TryGetValue(path, out var ranges))
                self._charsets[path] = ranges = CharacterRanges(File.ReadAllBytes(path));
            return ranges.Count == 0 || ranges.Any(r => codePoint >= r.From && codePoint <= r.To);
        }
    }

    // Reads the Unicode ranges of the font's cmap table (format 12, else format 4).
    private static List<(int From, int To)> CharacterRanges(byte[] f)
    {
        int U16(int o) => f[o] << 8 | f[o + 1];
        int U32(int o) => (int)((uint)U16(o) << 16 | (uint)U16(o + 2));
        var ranges = new List<(int, int)>();
        int cmap = -1;
        for (int i = 0, n = U16(4); i < n; i++)
            if (System.Text.Encoding.ASCII.GetString(f, 12 + 16 * i, 4) == "cmap") cmap = U32(12 + 16 * i + 8);
        if (cmap < 0) return ranges;
        int format4 = -1, format12 = -1;
        for (int i = 0, n = U16(cmap + 2); i < n; i++)
        {
            int rec = cmap + 4 + 8 * i, at = cmap + U32(rec + 4);
            if (U16(rec) != 3 && U16(rec) != 0) continue;
            if (U16(at) == 12) format12 = at;
            else if (U16(at) == 4) format4 = at;
        }
        if (format12 >= 0)
            for (int g = 0, n = U32(format12 + 12); g < n; g++)
                ranges.Add((U32(format12 + 16 + 12 * g), U32(format12 + 20 + 12 * g)));
        else if (format4 >= 0)
            for (int s = 0, segX2 = U16(format4 + 6); s < segX2; s += 2)
                ranges.Add((U16(format4 + 16 + segX2 + s), U16(format4 + 14 + s)));
        return ranges;
    }

    private static Dictionary<string, string> Scan()
    {
        var folders = new List<string>
        {
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Windows", "Fonts"),
            "/usr/share/fonts", "/usr/local/share/fonts",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "fonts")
        };
        var options = new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true, MatchCasing = MatchCasing.CaseInsensitive };
        var files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var folder in folders.Where(f => f.Length > 0 && Directory.Exists(f)))
            foreach (var file in Directory.EnumerateFiles(folder, "*.ttf", options))
                files.TryAdd(Path.GetFileNameWithoutExtension(file), file);
        return files;
    }

    public FontResolverInfo? ResolveTypeface(string familyName, bool bold, bool italic)
    {
        string f = familyName.Replace(" ", string.Empty).ToLowerInvariant();
        string[] boldNames = [f + "-bold", f + "bd", f + "b", "calibrib", "carlito-bold", "dejavusans-bold", "liberationsans-bold", "arialbd"];
        string[] regularNames = [f, f + "-regular", "calibri", "carlito-regular", "dejavusans", "liberationsans-regular", "arial"];
        if (bold)
            foreach (var name in boldNames)
                if (_files.TryGetValue(name, out var path)) return new FontResolverInfo(path);
        foreach (var name in regularNames)
            if (_files.TryGetValue(name, out var path)) return new FontResolverInfo(path, bold, false);
        if (_files.Count > 0) return new FontResolverInfo(_files.Values.First(), bold, false);
        throw new InvalidOperationException(
            "No TrueType font found for the PDF (looked in the system font folders); install one, e.g. fonts-dejavu-core.");
    }

    public byte[]? GetFont(string faceName) => File.ReadAllBytes(faceName);
}
