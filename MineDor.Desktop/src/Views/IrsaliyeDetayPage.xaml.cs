/*
 * Shows the line items of one BekleyenIrsaliye passed as the navigation parameter, and lets the
 * user open its PDF or, when IadeMi is set, a customer-based return notice PDF. OnNavigatedTo
 * stores the item and sets the PDF button's label and tooltip. Page_Loaded then fetches the rows
 * through ICariService into KalemGrid, and each loaded row asks FaturaKalemleriPage to load its
 * stock image. Failures from both the row load and the PDF fetch are written to the shared
 * KalemHata text, and each operation shows its own progress ring while it runs. Back returns to
 * the previous page, or resets to HomePage when there is none.
 */
namespace MineDor.Desktop.Views
{
    using System;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Navigation;
    using MineDor.Core.Abstractions;
    using Microsoft.UI.Xaml.Controls;
    using CommunityToolkit.WinUI.UI.Controls;
    using System.Net;
    using System.Linq;
    using System.Threading.Tasks;
    using MineDor.Desktop.Services;
    using MineDor.Desktop.ViewModels;
    using MineDor.Core.Models;
    using MineDor.Core.Util;

    public sealed partial class IrsaliyeDetayPage : Page
    {
        public BekleyenIrsaliye? Irsaliye { get; private set; }

        public bool IadeMi => Irsaliye?.IadeMi == true;

        public IrsaliyeDetayPage()
        {
            this.InitializeComponent();

            // Keeps OzetBorder as wide as the grid; zero widths reported during layout are skipped
            // so the border is not shrunk to nothing.
            this.KalemGrid.SizeChanged += (_, _) =>
            {
                if (this.KalemGrid.ActualWidth > 0)
                    OzetBorder.Width = this.KalemGrid.ActualWidth;
            };
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Any other parameter leaves Irsaliye null, so the row load and the PDF handler both
            // return without doing anything.
            if (e.Parameter is BekleyenIrsaliye irsaliye)
            {
                Irsaliye = irsaliye;
                // PdfEtiketi reads IadeMi, which depends on Irsaliye, so the label is set only
                // after Irsaliye is assigned.
                PdfText.Text = PdfEtiketi;
                PdfButton.SetValue(ToolTipService.ToolTipProperty,
                    irsaliye.IadeMi ? "Müşteriye verilecek iade bildirimi / iade faturası talimatı (cari bazlı)" : "İrsaliye PDF'i");
            }
        }

        // İade açıkken PDF butonu iade bildirimine döner.
        private string PdfEtiketi => IadeMi ? "İade Bildirimi" : "PDF";

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Fetch failures are caught inside KalemleriYukleAsync, so this async void handler
            // only awaits it.
            await KalemleriYukleAsync();
        }

        private async void KalemSatiriYuklendi(object? sender, DataGridRowEventArgs e)
        {
            // The DataContext is cast with as, so a row not bound to a FaturaKalemSatiri passes
            // null to StokResmiYukle.
            await FaturaKalemleriPage.StokResmiYukle(e.Row.DataContext as FaturaKalemSatiri);
        }

        private async Task KalemleriYukleAsync()
        {
            if (Irsaliye == null)
                return;

            // The grid is hidden and any earlier message is cleared first, so a reload does not
            // keep showing a stale error.
            KalemYukleniyorGoster(true);
            KalemHata.Visibility = Visibility.Collapsed;

            try
            {
                var fatura = await App.Services.GetRequiredService<ICariService>()
                    .GetFaturaSatirlariAsync(seri: Irsaliye.Seri, sira: Irsaliye.Sira);
                // The grid is assigned even for an empty result, so old rows disappear and the
                // message below explains the empty grid.
                KalemGrid.ItemsSource = fatura.Satirlar.Select(s => new FaturaKalemSatiri(s)).ToList();

                if (fatura.Satirlar.Count == 0)
                {
                    KalemHata.Text = "Bu irsaliyeye ait satır bulunamadı.";
                    KalemHata.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex) when (ApiHata.Kod(ex) == HttpStatusCode.Forbidden)
            {
                KalemHata.Text = "Bu irsaliyenin kalemlerini görme yetkiniz yok.";
                KalemHata.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                KalemHata.Text = "Satırlar yüklenemedi: " + HataBildir.Mesaj(ex);
                KalemHata.Visibility = Visibility.Visible;
            }
            finally
            {
                // Runs on success and failure alike, so the ring always stops and the grid is
                // shown again.
                KalemYukleniyorGoster(false);
            }
        }

        private void KalemYukleniyorGoster(bool yukleniyor)
        {
            KalemProgress.IsActive = yukleniyor;
            KalemProgress.Visibility = yukleniyor ? Visibility.Visible : Visibility.Collapsed;
            KalemGrid.Visibility = yukleniyor ? Visibility.Collapsed : Visibility.Visible; 
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            var navigation = App.Services.GetRequiredService<INavigationService>();
            // When GoBack reports false, navigation falls back to HomePage and clears the stack.
            if (!navigation.GoBack())
                navigation.NavigateAndClearStack<HomePage>();
        }

        /// <summary>
        /// İrsaliyenin PDF'ini alıp PDF görüntüleyicide açar.
        /// <para/>
        /// İade modundaysa aynı buton müşteriye verilecek iade
        /// bildirimini/iade faturası talimatını (cari bazlı) üretir —
        /// bekleyen iade belgesi kalmamışsa (404) buna özel mesaj
        /// gösterilir. Yüklenirken buton pasif kalır.
        /// </summary>
        private async void Pdf_Click(object sender, RoutedEventArgs e)
        {
            // PdfYukleniyorGoster disables the button during a request, so this check drops
            // repeated clicks until the current PDF arrives.
            if (Irsaliye == null || !PdfButton.IsEnabled)
                return;

            PdfYukleniyorGoster(true);
            try
            {
                var pdfService = App.Services.GetRequiredService<IIrsaliyePdfService>();
                // A return notice is requested by CariKodu (empty string when null) and SrmrkKodu
                // instead of by Seri and Sira.
                byte[] bytes = Irsaliye.IadeMi
                    ? await pdfService.GetIadeTalimatPdfAsync(Irsaliye.CariKodu ?? string.Empty, srmrk: Irsaliye.SrmrkKodu)
                    : await pdfService.GetIrsaliyePdfAsync(Irsaliye.Seri, Irsaliye.Sira);

                // The return title falls back from CariUnvan to CariKodu to Id, and the file name
                // uses CariKodu or, failing that, Id as the document number.
                var arg = Irsaliye.IadeMi
                    ? new Models.PdfViewArg(
                        "İade Bildirimi — " + (Irsaliye.CariUnvan ?? Irsaliye.CariKodu ?? Irsaliye.Id),
                        bytes,
                        PdfDosyaAdi.Pdf("Iade-Bildirimi", PdfDosyaAdi.BelgeNo(Irsaliye.CariKodu ?? Irsaliye.Id)))
                    : new Models.PdfViewArg(
                        "İrsaliye " + Irsaliye.Id,
                        bytes,
                        PdfDosyaAdi.Pdf("İrsaliye", PdfDosyaAdi.BelgeNo(Irsaliye.Id)));
                App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(arg);
            }
            catch (Exception ex)
            {
                // Only in return mode does a 404 get the special text; otherwise the label is
                // prefixed, e.g. "PDF alınamadı: " followed by the error message.
                KalemHata.Text = Irsaliye.IadeMi && ApiHata.Kod(ex) == HttpStatusCode.NotFound
                    ? "Bu carinin bekleyen iade irsaliyesi kalmamış — iade bildirimi üretilemedi."
                    : PdfEtiketi + " alınamadı: " + HataBildir.Mesaj(ex);
                KalemHata.Visibility = Visibility.Visible;
            }
            finally
            {
                PdfYukleniyorGoster(false);
            }
        }

        /// <summary>PDF yüklenirken butonu kilitler, ikon yerine ilerleme halkasını gösterir.</summary>
        private void PdfYukleniyorGoster(bool yukleniyor)
        {
            PdfButton.IsEnabled = !yukleniyor;
            PdfProgress.IsActive = yukleniyor;
            PdfProgress.Visibility = yukleniyor ? Visibility.Visible : Visibility.Collapsed;
            PdfIcon.Visibility = yukleniyor ? Visibility.Collapsed : Visibility.Visible;
            // Putting PdfEtiketi back keeps the label matching the current mode once loading ends.
            PdfText.Text = yukleniyor ? "Yükleniyor…" : PdfEtiketi;
        }
    }
}
