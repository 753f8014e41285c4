// Stand-in replacement for QuestPDF over PDFsharp: layout nodes (measure, split into page blocks, draw).
using PdfSharp.Drawing;
using QuestPDF.Infrastructure;

namespace QuestPDF.Layout;

/// <summary>Per-document state shared by all nodes: graphics, page numbers, font and width caches.</summary>
internal sealed class PageState
{
    internal XGraphics Gfx = null!;
    internal int PageNumber = 1;
    internal int TotalPages = 1;
    private readonly Dictionary<(string, float, bool), XFont> _fonts = new();
    private readonly Dictionary<(XFont, string), float> _widths = new();

    internal XFont Font(TextStyle s)
    {
        var key = (s.Family!, s.Size!.Value, s.IsBold == true);
        if (!_fonts.TryGetValue(key, out var font))
            _fonts[key] = font = new XFont(key.Item1, key.Item2, key.Item3 ? XFontStyleEx.Bold : XFontStyleEx.Regular,
                new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
        return font;
    }

    internal float Width(XFont font, string text)
    {
        if (!_widths.TryGetValue((font, text), out var w))
            _widths[(font, text)] = w = (float)Gfx.MeasureString(text, font).Width;
        return w;
    }

    internal static XColor Color(string hex)
    {
        // Only six-digit RRGGBB and eight-digit AARRGGBB strings give the intended colour here.
        // QuestPDF also reads the short #RGB and #ARGB forms.
        var h = hex.TrimStart('#');
        uint v = Convert.ToUInt32(h, 16);
        return h.Length == 8 ? XColor.FromArgb((int)(v >> 24), (int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255)
                             : XColor.FromArgb((int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255);
    }

    internal void Fill(string color, float x, float y, float w, float h)
    {
        if (w > 0 && h > 0) Gfx.DrawRectangle(new XSolidBrush(Color(color)), x, y, w, h);
    }
}

/// <summary>Layout context: the document state and the text style in force.</summary>
internal sealed class Ctx
{
    internal readonly PageState State;
    internal readonly TextStyle Style;
    internal Ctx(PageState state, TextStyle style) { State = state; Style = style; }
    internal Ctx With(TextStyle over) => new(State, over.Over(Style));
}

/// <summary>An unbreakable horizontal slice of content, placed whole on one page.</summary>
internal sealed class Block
{
    internal float Height;
    internal Action<float, float> Draw = (_, _) => { };
    internal Block? Header;      // table header repeated above this block after a page break
    internal bool KeepWithNext;  // a table header stays with the row under it
}

internal abstract class Node
{
    /// <summary>Natural size within the available width.</summary>
    internal abstract (float W, float H) Measure(Ctx c, float w);
    internal abstract void Draw(Ctx c, float x, float y, float w, float h);

    /// <summary>Slices for page breaking; a node that cannot break is one slice.</summary>
    internal virtual List<Block> Split(Ctx c, float w)
    {
        float h = Measure(c, w).H;
        return [new Block { Height = h, Draw = (x, y) => Draw(c, x, y, w, h) }];
    }

    // Maps every slice (and the table header it repeats) through f(block, first, last).
    protected static List<Block> Map(List<Block> src, Func<Block, bool, bool, Block> f)
    {
        var headers = new Dictionary<Block, Block>();
        var result = new List<Block>(src.Count);
        for (int i = 0; i < src.Count; i++)
        {
            var b = f(src[i], i == 0, i == src.Count - 1);
            b.KeepWithNext = src[i].KeepWithNext;
            if (src[i].Header is { } h)
            {
                if (!headers.TryGetValue(h, out var mapped)) headers[h] = mapped = f(h, false, false);
                b.Header = mapped;
            }
            result.Add(b);
        }
        return result;
    }
}

/// <summary>A container with at most one child; the base of all decorators.</summary>
internal class Slot : Node, IContainer
{
    internal Node? Child;
    protected virtual Ctx Inner(Ctx c) => c;
    internal override (float W, float H) Measure(Ctx c, float w) => Child?.Measure(Inner(c), w) ?? (0, 0);
    internal override void Draw(Ctx c, float x, float y, float w, float h) => Child?.Draw(Inner(c), x, y, w, h);
    internal override List<Block> Split(Ctx c, float w) => Child?.Split(Inner(c), w) ?? [];
}

internal sealed class StyleNode : Slot
{
    internal TextStyle Style = TextStyle.Empty;
    protected override Ctx Inner(Ctx c) => c.With(Style);
}

internal sealed class PaddingNode : Slot
{
    internal float L, T, R, B;

    internal override (float W, float H) Measure(Ctx c, float w)
    {
        var (cw, ch) = base.Measure(c, Math.Max(0, w - L - R));
        return (cw + L + R, ch + T + B);
    }

    internal override void Draw(Ctx c, float x, float y, float w, float h)
        => base.Draw(c, x + L, y + T, Math.Max(0, w - L - R), Math.Max(0, h - T - B));

    internal override List<Block> Split(Ctx c, float w)
    {
        var inner = base.Split(c, Math.Max(0, w - L - R));
        if (inner.Count == 0) return [new Block { Height = T + B }];
        return Map(inner, (b, first, last) => new Block
        {
            Height = b.Height + (first ? T : 0) + (last ? B : 0),
            Draw = (x, y) => b.Draw(x + L, y + (first ? T : 0))
        });
    }
}

internal sealed class BackgroundNode : Slot
{
    internal string Color = "#FFFFFF";

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        c.State.Fill(Color, x, y, w, h);
        base.Draw(c, x, y, w, h);
    }

    internal override List<Block> Split(Ctx c, float w)
        => Map(base.Split(c, w), (b, _, _) => new Block
        {
            Height = b.Height,
            Draw = (x, y) => { c.State.Fill(Color, x, y, w, b.Height); b.Draw(x, y); }
        });
}

/// <summary>Border lines drawn inside the edges of the box; they take no layout space.</summary>
internal sealed class BorderNode : Slot
{
    internal float L, T, R, B;
    internal string Color = "#000000";

    private void Lines(Ctx c, float x, float y, float w, float h, bool top, bool bottom)
    {
        c.State.Fill(Color, x, y, L, h);
        c.State.Fill(Color, x + w - R, y, R, h);
        if (top) c.State.Fill(Color, x, y, w, T);
        if (bottom) c.State.Fill(Color, x, y + h - B, w, B);
    }

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        base.Draw(c, x, y, w, h);
        Lines(c, x, y, w, h, true, true);
    }

    internal override List<Block> Split(Ctx c, float w)
        => Map(base.Split(c, w), (b, first, last) => new Block
        {
            Height = b.Height,
            Draw = (x, y) => { b.Draw(x, y); Lines(c, x, y, w, b.Height, first, last); }
        });
}

/// <summary>Places the child at its natural size: Horizontal/Vertical 0 = start, 0.5 = centre, 1 = end.</summary>
internal sealed class AlignNode : Slot
{
    internal float? Horizontal, Vertical;

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        var (cw, ch) = base.Measure(c, w);
        cw = Math.Min(cw, w);
        ch = Math.Min(ch, h);
        float dx = Horizontal is { } hx ? (w - cw) * hx : 0;
        float dy = Vertical is { } vy ? (h - ch) * vy : 0;
        base.Draw(c, x + dx, y + dy, Horizontal is null ? w : cw, Vertical is null ? h : ch);
    }

    internal override List<Block> Split(Ctx c, float w)
    {
        float h = Measure(c, w).H;
        return [new Block { Height = h, Draw = (x, y) => Draw(c, x, y, w, h) }];
    }
}

/// <summary>Fixed height and/or maximum width.</summary>
internal sealed class SizeNode : Slot
{
    internal float? Height, MaxWidth;

    private float Width(float w) => MaxWidth is { } m ? Math.Min(w, m) : w;

    internal override (float W, float H) Measure(Ctx c, float w)
    {
        float cw = Width(w);
        var (mw, mh) = base.Measure(c, cw);
        return (Math.Min(mw, cw), Height ?? mh);
    }

    internal override void Draw(Ctx c, float x, float y, float w, float h) => base.Draw(c, x, y, Width(w), Height ?? h);

    internal override List<Block> Split(Ctx c, float w)
    {
        float h = Measure(c, w).H;
        return [new Block { Height = h, Draw = (x, y) => Draw(c, x, y, w, h) }];
    }
}

internal sealed class ColumnNode : Node
{
    internal readonly List<Slot> Items = new();

    internal override (float W, float H) Measure(Ctx c, float w)
    {
        float mw = 0, mh = 0;
        foreach (var item in Items)
        {
            var (iw, ih) = item.Measure(c, w);
            mw = Math.Max(mw, iw);
            mh += ih;
        }
        return (mw, mh);
    }

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        foreach (var item in Items)
        {
            float ih = item.Measure(c, w).H;
            item.Draw(c, x, y, w, ih);
            y += ih;
        }
    }

    internal override List<Block> Split(Ctx c, float w)
    {
        var blocks = new List<Block>();
        foreach (var item in Items)
        {
            var part = item.Split(c, w);
            if (part.Count == 0) part = [new Block()];
            blocks.AddRange(part);
        }
        return blocks;
    }
}

internal enum RowItemKind { Relative, Constant, Auto }

internal sealed class RowItem : Slot
{
    internal RowItemKind Kind;
    internal float Size;
}

internal sealed class RowNode : Node
{
    internal readonly List<RowItem> Items = new();

    private float[] Widths(Ctx c, float w)
    {
        var ws = new float[Items.Count];
        float used = 0, weights = 0;
        for (int i = 0; i < Items.Count; i++)
        {
            var item = Items[i];
            if (item.Kind == RowItemKind.Constant) ws[i] = item.Size;
            else if (item.Kind == RowItemKind.Auto) ws[i] = Math.Min(item.Measure(c, w).W, w);
            else weights += item.Size;
            used += ws[i];
        }
        float rest = Math.Max(0, w - used);
        for (int i = 0; i < Items.Count; i++)
            if (Items[i].Kind == RowItemKind.Relative) ws[i] = weights > 0 ? rest * Items[i].Size / weights : 0;
        return ws;
    }

    internal override (float W, float H) Measure(Ctx c, float w)
    {
        var ws = Widths(c, w);
        float h = 0;
        for (int i = 0; i < Items.Count; i++) h = Math.Max(h, Items[i].Measure(c, ws[i]).H);
        return (Items.Any(i => i.Kind == RowItemKind.Relative) ? w : ws.Sum(), h);
    }

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        var ws = Widths(c, w);
        for (int i = 0; i < Items.Count; i++)
        {
            Items[i].Draw(c, x, y, ws[i], h);
            x += ws[i];
        }
    }
}

/// <summary>Layers share one box; the primary layer gives its size, the others are drawn over it in order.</summary>
internal sealed class LayersNode : Node
{
    internal readonly List<Slot> Layers = new();
    internal Slot? Primary;

    /// <summary>
    /// With no primary layer the layers measure as zero size, so they are drawn into a zero-height
    /// box. QuestPDF throws when no primary layer is defined.
    /// </summary>
    internal override (float W, float H) Measure(Ctx c, float w) => Primary?.Measure(c, w) ?? (0, 0);

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        foreach (var layer in Layers) layer.Draw(c, x, y, w, h);
    }
}

internal sealed class TableCell : Slot, ITableCellContainer
{
    internal int Span = 1;
}

/// <summary>Table: cells fill the columns row by row; each row is one slice, the header repeats on every page.</summary>
internal sealed class TableNode : Node
{
    internal readonly List<(float Size, bool Constant)> Columns = new();
    internal readonly List<TableCell> HeaderCells = new();
    internal readonly List<TableCell> Cells = new();

    private float[] Offsets(float w)
    {
        float fixedW = Columns.Where(k => k.Constant).Sum(k => k.Size);
        float weights = Columns.Where(k => !k.Constant).Sum(k => k.Size);
        float rest = Math.Max(0, w - fixedW);
        var off = new float[Columns.Count + 1];
        for (int i = 0; i < Columns.Count; i++)
            off[i + 1] = off[i] + (Columns[i].Constant ? Columns[i].Size : weights > 0 ? rest * Columns[i].Size / weights : 0);
        return off;
    }

    private List<List<(TableCell Cell, int Col)>> Rows(List<TableCell> cells)
    {
        var rows = new List<List<(TableCell, int)>>();
        List<(TableCell, int)>? row = null;
        int col = 0;
        foreach (var cell in cells)
        {
            int span = Math.Min(cell.Span, Columns.Count);
            if (row is null || col + span > Columns.Count)
            {
                rows.Add(row = new List<(TableCell, int)>());
                col = 0;
            }
            row.Add((cell, col));
            col += span;
        }
        return rows;
    }

    private Block RowBlock(Ctx c, List<(TableCell Cell, int Col)> row, float[] off)
    {
        float Width((TableCell Cell, int Col) k) => off[Math.Min(k.Col + k.Cell.Span, Columns.Count)] - off[k.Col];
        float h = row.Max(k => k.Cell.Measure(c, Width(k)).H);
        return new Block
        {
            Height = h,
            Draw = (x, y) => { foreach (var k in row) k.Cell.Draw(c, x + off[k.Col], y, Width(k), h); }
        };
    }

    internal override List<Block> Split(Ctx c, float w)
    {
        if (Columns.Count == 0) return [];
        var off = Offsets(w);
        var blocks = new List<Block>();
        Block? header = null;
        if (HeaderCells.Count > 0)
        {
            var rows = Rows(HeaderCells).Select(r => RowBlock(c, r, off)).ToList();
            header = new Block
            {
                Height = rows.Sum(r => r.Height),
                KeepWithNext = true,
                Draw = (x, y) => { foreach (var r in rows) { r.Draw(x, y); y += r.Height; } }
            };
            blocks.Add(header);
        }
        foreach (var row in Rows(Cells))
        {
            // A row of one cell over all columns may itself break across pages (a nested table).
            var part = row.Count == 1 && row[0].Cell.Span >= Columns.Count
                ? row[0].Cell.Split(c, w)
                : [RowBlock(c, row, off)];
            foreach (var b in part)
            {
                b.Header ??= header;
                blocks.Add(b);
            }
        }
        return blocks;
    }

    internal override (float W, float H) Measure(Ctx c, float w) => (w, Split(c, w).Sum(b => b.Height));

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        foreach (var b in Split(c, w))
        {
            b.Draw(x, y);
            y += b.Height;
        }
    }
}

/// <summary>An image scaled to fit its box, keeping its aspect ratio, at the top left.</summary>
internal sealed class ImageNode : Node
{
    private readonly byte[] _data;
    private XImage? _image;
    internal ImageNode(byte[] data) => _data = data;

    private XImage Image => _image ??= XImage.FromStream(new MemoryStream(_data));

    internal override (float W, float H) Measure(Ctx c, float w)
        => (w, Image.PixelWidth > 0 ? w * Image.PixelHeight / Image.PixelWidth : 0);

    internal override void Draw(Ctx c, float x, float y, float w, float h)
    {
        if (Image.PixelWidth <= 0 || Image.PixelHeight <= 0) return;
        double scale = Math.Min(w / Image.PixelWidth, h / Image.PixelHeight);
        c.State.Gfx.DrawImage(Image, x, y, Image.PixelWidth * scale, Image.PixelHeight * scale);
    }
}
