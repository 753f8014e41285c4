// Stand-in replacement for QuestPDF over PDFsharp: pagination and PDF output.
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace QuestPDF.Layout;

internal static class Renderer
{
    private sealed record PlannedPage(PageDescriptor Page, Ctx Ctx, float Width, float HeaderH, float FooterH, List<(Block Block, float Y)> Blocks);

    internal static byte[] Render(List<PageDescriptor> pages)
    {
        FontFiles.Install();
        var state = new PageState
        {
            Gfx = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards)
        };

        // 1) Lay out: content slices flow down the space between header and footer.
        var plan = new List<PlannedPage>();
        foreach (var p in pages)
        {
            var ctx = new Ctx(state, p.Style.Over(TextStyle.Base));
            float w = p.PageSize.Width - 2 * p.MarginH;
            float headerH = p.HeaderSlot.Measure(ctx, w).H;
            float footerH = p.FooterSlot.Measure(ctx, w).H;
            float room = p.PageSize.Height - 2 * p.MarginV - headerH - footerH;

            var blocks = p.ContentSlot.Split(ctx, w);
            var current = new List<(Block, float)>();
            float y = 0;
            bool placed = false;   // anything but a repeated header on this page
            for (int i = 0; i < blocks.Count; i++)
            {
                var b = blocks[i];
                float need = b.Height + (b.KeepWithNext && i + 1 < blocks.Count ? blocks[i + 1].Height : 0);
                // A block that does not fit is still placed when nothing else is on the page yet,
                // so an oversized block runs over the footer area. QuestPDF instead throws a
                // layout exception for content that can never fit.
                if (placed && y + need > room + 0.01f)
                {
                    plan.Add(new PlannedPage(p, ctx, w, headerH, footerH, current));
                    current = new List<(Block, float)>();
                    y = 0;
                    placed = false;
                    if (b.Header is { } header)
                    {
                        current.Add((header, 0));
                        y = header.Height;
                    }
                }
                current.Add((b, y));
                y += b.Height;
                placed = true;
            }
            plan.Add(new PlannedPage(p, ctx, w, headerH, footerH, current));
        }

        // 2) Draw, now that the page count is known.
        state.TotalPages = plan.Count;
        using var document = new PdfDocument();
        for (int i = 0; i < plan.Count; i++)
        {
            var (p, ctx, w, headerH, footerH, blocks) = plan[i];
            var page = document.AddPage();
            page.Width = XUnit.FromPoint(p.PageSize.Width);
            page.Height = XUnit.FromPoint(p.PageSize.Height);
            using var gfx = XGraphics.FromPdfPage(page);
            state.Gfx = gfx;
            state.PageNumber = i + 1;
            p.HeaderSlot.Draw(ctx, p.MarginH, p.MarginV, w, headerH);
            foreach (var (block, y) in blocks) block.Draw(p.MarginH, p.MarginV + headerH + y);
            p.FooterSlot.Draw(ctx, p.MarginH, p.PageSize.Height - p.MarginV - footerH, w, footerH);
        }
        using var output = new MemoryStream();
        document.Save(output, false);
        return output.ToArray();
    }
}
