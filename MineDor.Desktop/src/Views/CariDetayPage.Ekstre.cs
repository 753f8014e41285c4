/*
 * Builds a statement for the selected account and delivers it in one of four ways: copied to the
 * clipboard as a PDF, printed, opened in the PDF viewer, or saved as Excel. Each click handler
 * first checks readiness with EkstreHazirMi and disables its button until it finishes. It then
 * calls a byte builder that copies the movement list, loads drafts if they are not yet loaded, and
 * either builds the plain statement off the UI thread or first fetches the detailed line items.
 * Failures on the detailed path are wrapped, while cancellation passes through unchanged. Every
 * handler reads the _detayli flag at click time and reports any failure through BildirimGoster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Core.Util;

namespace MineDor.Desktop.Views
{
    public sealed partial class CariDetayPage : Page
    {
        private void Detayli_Click(object sender, RoutedEventArgs e)
        {
            // Sets the flag only when the sender is a CheckBox; an unchecked or indeterminate
            // (null) state both count as plain.
            if (sender is CheckBox cb) _detayli = cb.IsChecked == true;
        }

        private async Task<IReadOnlyList<GelenBelge>> EkstreTaslaklariAsync()
        {
            // Drafts are fetched at most until TaslakSonuclandi is set, so repeated exports reuse
            // the loaded drafts; ToList hands the builders a separate list.
            if (!ViewModel.TaslakSonuclandi) await ViewModel.TaslakYukleAsync();
            return ViewModel.TaslakBelgeler.ToList();
        }

        /// <summary>
        /// Shared by clipboard, print and the viewer's year/detail rebuild. Without a selected
        /// account it throws before any work starts.
        /// </summary>
        private async Task<byte[]> EkstreBytesAlAsync(int yil, bool detayli, CancellationToken ct = default)
        {
            var cari = ViewModel.Cari ?? throw new InvalidOperationException("Cari secili degil.");
            var pdfSvc = App.Services.GetRequiredService<IPdfReportService>();
            // Copies the movements so a reload of Hareketler during the background build cannot
            // change the list being rendered.
            var kronolojik = ViewModel.Hareketler.ToList();
            var taslaklar = await EkstreTaslaklariAsync();
            // The plain path passes null for the detailed items, and its errors are not wrapped.
            // The token only stops Task.Run before the build starts.
            if (!detayli) return await Task.Run(() => pdfSvc.BuildCariEkstre(cari, kronolojik, yil, null, taslaklar), ct);
            try
            {
                var kalemler = await ViewModel.GetDetayliEkstreKalemleriAsync(yil, ct);
                // Checked between fetching the items and starting the build, so a cancel that
                // arrives during the fetch skips the PDF work.
                ct.ThrowIfCancellationRequested();
                return await Task.Run(() => pdfSvc.BuildCariEkstre(cari, kronolojik, yil, kalemler, taslaklar), ct);
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { throw DetayliEkstreHatasi.Sarmala(ex); }
        }

        private bool EkstreHazirMi()
        {
            // Loading is checked before the count, so an empty list that is still loading is not
            // reported as having no movements.
            if (ViewModel.IsLoadingHareketler) { BildirimGoster("Hareketler yükleniyor", "Liste yüklendikten sonra ekstre alabilirsiniz.", InfoBarSeverity.Informational); return false; }
            if (ViewModel.Hareketler.Count == 0) { BildirimGoster("Hareket bulunamadı", "Bu cari için ekstre oluşturulacak hareket yok.", InfoBarSeverity.Informational); return false; }
            return true;
        }

        // Hızlı paylaşım: ekstreyi PDF olarak panoya koyar (WhatsApp vb. için).
        private async void EkstreKopyala_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Cari is null || !EkstreHazirMi()) return;
            var btn = sender as Button;
            // A sender that is not a Button is still handled, but nothing is disabled. The finally
            // block always restores the button.
            if (btn != null) btn.IsEnabled = false;
            try
            {
                if (_detayli) BildirimGoster("Hazırlanıyor…", "Detaylı ekstre oluşturuluyor.", InfoBarSeverity.Informational);
                // No token is passed, so this export cannot be cancelled.
                var pdf = await EkstreBytesAlAsync(SeciliYil, _detayli);
                await PdfPano.PanoyaKopyalaAsync(pdf, $"Ekstre-{ViewModel.Cari.Kod}.pdf");
                BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", InfoBarSeverity.Success);
            }
            catch (Exception ex) { BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex, "EkstreKopyala_Click"), InfoBarSeverity.Error); }
            finally { if (btn != null) btn.IsEnabled = true; }
        }

        private async void EkstreYazdir_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Cari is null || !EkstreHazirMi()) return;
            if (_yazdirMesgul) return;          // uzun baskı bitmeden ikinci baskı yok (çifte çıktı)
            var btn = sender as Button;
            // Set before the first await and cleared in finally, so it blocks a second print from
            // any sender, not only from the disabled button.
            _yazdirMesgul = true;
            if (btn != null) btn.IsEnabled = false;
            try
            {
                if (_detayli) BildirimGoster("Hazırlanıyor…", "Detaylı ekstre oluşturuluyor.", InfoBarSeverity.Informational);
                var pdf = await EkstreBytesAlAsync(SeciliYil, _detayli);
                BildirimGoster("Yazdırılıyor…", "Ekstre varsayılan yazıcıya gönderiliyor.", InfoBarSeverity.Informational);
                // A false result means the printer was not reached and gives an error notice.
                // Exceptions go to the catch instead.
                var ok = await PdfYazdir.YazdirAsync(PrintWebView, pdf);
                BildirimGoster(ok ? "Yazdırıldı" : "Yazdırılamadı", ok ? "Ekstre varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.", ok ? InfoBarSeverity.Success : InfoBarSeverity.Error);
            }
            catch (Exception ex) { BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex, "EkstreYazdir_Click"), InfoBarSeverity.Error); }
            finally
            {
                _yazdirMesgul = false;
                if (btn != null) btn.IsEnabled = true;
            }
        }

        private async void EkstrePdf_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Cari is null || !EkstreHazirMi()) return;
            var btn = sender as Button;
            if (btn != null) btn.IsEnabled = false;
            try
            {
                if (_detayli) BildirimGoster("Hazırlanıyor…", "Detaylı ekstre oluşturuluyor.", InfoBarSeverity.Informational);
                var pdfSvc = App.Services.GetRequiredService<IPdfReportService>();
                var cari = ViewModel.Cari;
                var kronolojik = ViewModel.Hareketler.ToList();
                var taslaklar = await EkstreTaslaklariAsync();
                // The year is read once, so the built PDF and the viewer's starting year match
                // even if the selection changes during the awaits.
                int seciliYil = SeciliYil;
                var pdf = _detayli
                    ? await EkstreBytesAlAsync(seciliYil, true, CancellationToken.None)
                    : await Task.Run(() => pdfSvc.BuildCariEkstre(cari, kronolojik, seciliYil, null, taslaklar));
                // The viewer's quick rebuild for another year always makes the plain statement and
                // re-reads the movements each time. The detailed choice goes through
                // PdfUretAsync, which can fail or be cancelled.
                var arg = new PdfViewArg($"{cari.Unvan} — Ekstre", pdf, $"Ekstre-{cari.Kod}.pdf", ViewModel.EkstreYillari, seciliYil, y => pdfSvc.BuildCariEkstre(cari, ViewModel.Hareketler.ToList(), y, null, taslaklar), EnAltaKaydir: true, PdfUretAsync: (y, d, ct) => EkstreBytesAlAsync(y, d, ct), DetayliBaslangic: _detayli, DetayliDestekli: true,
                    IkinciSecenekEtiket: "Detaylı");
                // Navigation happens only after a PDF was built. A build failure shows the error
                // and stays on this page.
                App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(arg);
            }
            catch (Exception ex) { BildirimGoster("PDF üretilemedi", HataBildir.Mesaj(ex, "EkstrePdf_Click"), InfoBarSeverity.Error); }
            finally { if (btn != null) btn.IsEnabled = true; }
        }

        // Excel ekstre: PDF ile aynı Detaylı seçimi; dosyayı CariEkstreExcel.Uret çekirdekte üretir.
        private async Task<byte[]> EkstreExcelBytesAlAsync(int yil, bool detayli, CancellationToken ct = default)
        {
            // Mirrors EkstreBytesAlAsync, with the same detailed-item fetch, cancellation check
            // and error wrapping, but produces Excel bytes.
            var cari = ViewModel.Cari ?? throw new InvalidOperationException("Cari secili degil.");
            var kronolojik = ViewModel.Hareketler.ToList();
            var taslaklar = await EkstreTaslaklariAsync();
            if (!detayli) return await Task.Run(() => MineDor.Core.Util.CariEkstreExcel.Uret(cari, kronolojik, yil, null, taslaklar), ct);
            try
            {
                var kalemler = await ViewModel.GetDetayliEkstreKalemleriAsync(yil, ct);
                ct.ThrowIfCancellationRequested();
                return await Task.Run(() => MineDor.Core.Util.CariEkstreExcel.Uret(cari, kronolojik, yil, kalemler, taslaklar), ct);
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { throw DetayliEkstreHatasi.Sarmala(ex); }
        }

        private async void EkstreExcel_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Cari is null || !EkstreHazirMi()) return;
            var btn = sender as Button;
            if (btn != null) btn.IsEnabled = false;
            try
            {
                if (_detayli) BildirimGoster("Hazırlanıyor…", "Detaylı ekstre oluşturuluyor.", InfoBarSeverity.Informational);
                int yil = SeciliYil;
                var bytes = await EkstreExcelBytesAlAsync(yil, _detayli);
                // Cari was checked for null at the start of the handler. The file name depends on
                // the title, the year and the detail flag.
                var dosya = MineDor.Core.Util.CariEkstreExcel.DosyaAdi(ViewModel.Cari!.Unvan, yil, _detayli);
                var yol = await ExcelKaydet.KaydetVeAcAsync(bytes, dosya);
                // A null path shows no notice at all.
                if (yol is not null) BildirimGoster("Excel kaydedildi", yol, InfoBarSeverity.Success);
            }
            catch (Exception ex) { BildirimGoster("Excel üretilemedi", HataBildir.Mesaj(ex, "EkstreExcel_Click"), InfoBarSeverity.Error); }
            finally { if (btn != null) btn.IsEnabled = true; }
        }

        private void BildirimGoster(string baslik, string mesaj, InfoBarSeverity severity)
        {
            // Stops the previous timer so it cannot close this newer message early. Example: a
            // notice at 0 s and another at 3 s means the first timer is stopped and the bar closes
            // at 7 s.
            _bildirimTimer?.Stop();
            BildirimBar.Severity = severity;
            BildirimBar.Title = baslik;
            BildirimBar.Message = mesaj;
            BildirimBar.IsOpen = true;
            // A new one-shot timer is created for each notice. Its Tick handler hides the bar and
            // stops that timer.
            _bildirimTimer = DispatcherQueue.CreateTimer();
            _bildirimTimer.Interval = TimeSpan.FromSeconds(4);
            _bildirimTimer.IsRepeating = false;
            _bildirimTimer.Tick += (s, _) =>
            {
                BildirimBar.IsOpen = false;
                s.Stop();
            };
            _bildirimTimer.Start();
        }

        /// <summary>
        /// Helpers used by the page's bindings. StringToVisibility collapses for both null and
        /// empty text.
        /// </summary>
        public Visibility BoolToVisibility(bool value) => value ? Visibility.Visible : Visibility.Collapsed;

        public Visibility InverseBoolToVisibility(bool value) => value ? Visibility.Collapsed : Visibility.Visible;

        public Visibility StringToVisibility(string value) => string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// A null account or any state not listed gives an empty string.
        /// </summary>
        public string BakiyeDurumuText(Cari? cari) => cari?.BakiyeDurumu switch
        {
            BakiyeDurumu.Borclu => "Borçlu",
            BakiyeDurumu.Alacakli => "Alacaklı",
            BakiyeDurumu.Sifir => "Sıfır",
            _ => string.Empty
        };

        /// <summary>
        /// Sifir and any other state read "Bakiye Yok" here, whereas BakiyeDurumuText shows "Sıfır"
        /// for Sifir.
        /// </summary>
        public string DurumAciklamaText(BakiyeDurumu durum) => durum switch
        {
            BakiyeDurumu.Borclu => "Borçlu",
            BakiyeDurumu.Alacakli => "Alacaklı",
            _ => "Bakiye Yok"
        };
    }
}
