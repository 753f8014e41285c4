// Stand-in replacement for QuestPDF over PDFsharp: text spans, word wrapping, line clamping.
using PdfSharp.Drawing;
using QuestPDF.Infrastructure;

namespace QuestPDF.Layout;

internal sealed class Span
{
    internal string Text = string.Empty;
    internal Func<PageState, string>? Dynamic;   // page number / total pages
    internal TextStyle Style = TextStyle.Empty;
}

internal sealed class TextNode : Node
{
    internal readonly List<Span> Spans = new();
    internal int MaxLines = int.MaxValue;
    internal string Ellipsis = string.Empty;

    private sealed class Run
    {
        internal string Text = string.Empty;
        internal XFont Font = null!;
        internal TextStyle Style = null!;
        internal float X, Width;
    }

    private sealed class Line
    {
        internal readonly List<Run> Runs = new();
        internal float Width, Height, Ascent;
    }

    private static float Ascent(XFont f) => (float)(f.Metrics.Ascent * f.Size / f.Metrics.UnitsPerEm);

    // Splits into words, runs of spaces and line breaks.
    private static IEnumerable<string> Tokens(string text)
    {
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '\n') { yield return "\n"; i++; continue; }
            if (text[i] == '\r') { i++; continue; }
            bool space = char.IsWhiteSpace(text[i]);
            int j = i;
            while (j < text.Length && text[j] != '\n' && text[j] != '\r' && char.IsWhiteSpace(text[j]) == space) j++;
            yield return text[i..j];
            i = j;
        }
    }

    // Cuts a word where its characters leave the style's face; those parts take the fallback face.
    private static List<(string Text, TextStyle Style)> Pieces(string word, TextStyle style)
    {
        var pieces = new List<(string Text, TextStyle Style)>();
        TextStyle? fallback = null;
        int start = 0;
        bool? inFallback = null;
        for (int i = 0; i < word.Length; i += char.IsSurrogatePair(word, i) ? 2 : 1)
        {
            int cp = char.ConvertToUtf32(word, i);
            bool miss = !FontFiles.Covers(style.Family!, style.IsBold == true, cp)
                        && FontFiles.Covers(FontFiles.Fallback, style.IsBold == true, cp);
            if (inFallback is { } f && f != miss)
            {
                pieces.Add((word[start..i], f ? fallback! : style));
                start = i;
            }
            if (miss) fallback ??= style.With(s => s.Family = FontFiles.Fallback);
            inFallback = miss;
        }
        pieces.Add((word[start..], inFallback == true ? fallback! : style));
        return pieces;
    }

    private List<Line> Layout(Ctx c, float maxW)
    {
        var st = c.State;
        var lines = new List<Line>();
        var line = new Line();
        bool wrapped = false;
        XFont? lastFont = null;

        void Add(string text, XFont font, TextStyle style)
        {
            float tw = st.Width(font, text);
            var last = line.Runs.Count > 0 ? line.Runs[^1] : null;
            if (last is not null && last.Font == font && last.Style == style)
            {
                last.Text += text;
                last.Width = st.Width(font, last.Text);
            }
            else line.Runs.Add(new Run { Text = text, Font = font, Style = style, X = line.Width, Width = tw });
            line.Width = line.Runs[^1].X + line.Runs[^1].Width;
            line.Height = Math.Max(line.Height, (float)font.GetHeight());
            line.Ascent = Math.Max(line.Ascent, Ascent(font));
        }

        void Finish(bool wrap)
        {
            if (wrap)
            {
                // Spaces at the end of a wrapped line are dropped.
                while (line.Runs.Count > 0 && string.IsNullOrWhiteSpace(line.Runs[^1].Text)) line.Runs.RemoveAt(line.Runs.Count - 1);
                if (line.Runs.Count > 0)
                {
                    var r = line.Runs[^1];
                    r.Text = r.Text.TrimEnd();
                    r.Width = st.Width(r.Font, r.Text);
                }
                line.Width = line.Runs.Count > 0 ? line.Runs[^1].X + line.Runs[^1].Width : 0;
            }
            if (line.Runs.Count == 0 && lastFont is not null)
            {
                line.Height = (float)lastFont.GetHeight();
                line.Ascent = Ascent(lastFont);
            }
            lines.Add(line);
            line = new Line();
            wrapped = wrap;
        }

        foreach (var span in Spans)
        {
            var style = span.Style.Over(c.Style);
            var font = st.Font(style);
            string text = span.Dynamic?.Invoke(st) ?? span.Text;
            if (text.Length == 0) continue;
            lastFont = font;
            foreach (var token in Tokens(text))
            {
                if (token == "\n") { Finish(false); continue; }
                if (char.IsWhiteSpace(token[0]))
                {
                    if (!(wrapped && line.Runs.Count == 0)) Add(token, font, style);
                    continue;
                }
                var pieces = Pieces(token, style);
                if (pieces.Count > 1)
                {
                    // A word drawn partly with the fallback face stays whole.
                    var parts = pieces.Select(p => (p.Text, Font: st.Font(p.Style), p.Style)).ToList();
                    if (line.Runs.Count > 0 && line.Width + parts.Sum(p => st.Width(p.Font, p.Text)) > maxW + 0.01f) Finish(true);
                    foreach (var p in parts) Add(p.Text, p.Font, p.Style);
                    continue;
                }
                string word = token;
                float tw = st.Width(font, word);
                if (line.Runs.Count > 0 && line.Width + tw > maxW + 0.01f) Finish(true);
                // A word wider than the line is broken by characters.
                while (tw > maxW + 0.01f && word.Length > 1)
                {
                    int n = 1;
                    while (n < word.Length && st.Width(font, word[..(n + 1)]) <= maxW + 0.01f) n++;
                    Add(word[..n], font, style);
                    Finish(true);
                    word = word[n..];
                    tw = st.Width(font, word);
                }
                Add(word, font, style);
            }
        }
        if (line.Runs.Count > 0) lines.Add(line);

        if (lines.Count > MaxLines)
        {
            lines.RemoveRange(MaxLines, lines.Count - MaxLines);
            if (lines.Count > 0) Clamp(st, lines[^1], maxW);
        }
        return lines;
    }

    // Shortens the last kept line until the ellipsis fits after it.
    private void Clamp(PageState st, Line line, float maxW)
    {
        if (line.Runs.Count == 0 || Ellipsis.Length == 0) return;
        var last = line.Runs[^1];
        float ew = st.Width(last.Font, Ellipsis);
        while (line.Runs.Count > 0)
        {
            last = line.Runs[^1];
            if (last.X + last.Width + ew <= maxW + 0.01f || last.Text.Length == 0)
            {
                if (last.Text.Length == 0 && line.Runs.Count > 1) { line.Runs.RemoveAt(line.Runs.Count - 1); continue; }
                break;
            }
            last.Text = last.Text[..^1].TrimEnd();
            last.Width = st.Width(last.Font, last.Text);
        }
        last.Text += Ellipsis;
        last.Width = st.Width(last.Font, last.Text);
        line.Width = last.X + last.Width;
    }

    internal override (float W, float H) Measure(Ctx c, float w)
    {
        var lines = Layout(c, w);
        return (lines.Count == 0 ? 0 : lines.Max(l => l.Width), lines.Sum(l => l.Height));
    }

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        var g = c.State.Gfx;
        // Every line starts at x and its runs follow at increasing X, so this stub always draws
        // text left-aligned and left to right. QuestPDF's text can also be centered, right-aligned
        // or justified.
        foreach (var line in Layout(c, w))
        {
            foreach (var run in line.Runs)
            {
                if (run.Style.Background is { } bg) c.State.Fill(bg, x + run.X, y, run.Width, line.Height);
                if (run.Text.Length > 0)
                    g.DrawString(run.Text, run.Font, new XSolidBrush(PageState.Color(run.Style.Color ?? "#000000")),
                        x + run.X, y + line.Ascent, XStringFormats.BaseLineLeft);
            }
            y += line.Height;
        }
    }
}
