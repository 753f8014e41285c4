/*
 * Builds a PDF statement for the page's current account from its movement rows, draft list and
 * selected year, and hands the rendering to the view model's PdfCommand. The click does nothing
 * when the PDF service or the account is missing.
 */
using System.Threading;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class CariDetayPage : Page
{
    private async void ImzalanmisPdf_Click(object sender, RoutedEventArgs e)
    {
        var pdfSvc = ViewModel.PdfService;
        var cari = ViewModel.Cari;
        if (pdfSvc is null || cari is null) return;

        // Rows are sorted by date with ties broken by document number, then copied with ToList, so
        // later changes to HareketRows don't alter this PDF's input.
        var kronolojik = ViewModel.HareketRows
            .OrderBy(r => r.Tarih)
            .ThenBy(r => r.BelgeNo)
            .Select(r => r.Kaynak)
            .ToList();
        var taslaklar = ViewModel.TaslakListesi;
        var seciliYil = ViewModel.SecilenGoruntulemeYil();

        byte[] Render(int yil) => pdfSvc!.BuildCariEkstre(cari!, kronolojik, yil, null, taslaklar);

        // Detayli istenmezse duz ekstre, istenirse yilin kalemleriyle birlikte
        // PDF uretir; render arka planda calisir ve iptal edilebilir.
        async Task<byte[]> DetayliEkstreVeriPdf(int yil, bool detayli, CancellationToken ct)
        {
            if (!detayli)
                return await Task.Run(
                    () => pdfSvc!.BuildCariEkstre(cari!, kronolojik, yil, null, taslaklar),
                    ct);
            try
            {
                var kalemler = await ViewModel.GetDetayliEkstreKalemleriAsync(yil, ct);
                // A cancellation arriving after the fetch stops the work before rendering, and the
                // filter below lets it through unwrapped.
                ct.ThrowIfCancellationRequested();
                return await Task.Run(
                    () => pdfSvc!.BuildCariEkstreVeri(cari!, kronolojik, kalemler, takeOn: false,
                        tasinanYil: yil, vadeFarkiToplami: null, yurutenAd: null, taslaklar: taslaklar),
                    ct);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                throw; // komut'un OperationCanceledException yoluna birak
            }
            catch (Exception ex)
            {
                // Diger istisnalar DetayliEkstreHatasi'na sarilir.
                throw MineDor.Desktop.Services.DetayliEkstreHatasi.Sarmala(ex);
            }
        }

        // The year was read once at the top, so a selection change while the command runs doesn't
        // affect this PDF.
        await ViewModel.PdfCommand.ExecuteAsync(() => Render(seciliYil));
    }
}
