using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// FaturaKalemleriPage
    /// </summary>
    public sealed partial class FaturaKalemleriPage : global::Microsoft.UI.Xaml.Controls.Page
    {

        /// <summary>
        /// ViewModel (DI kapsayıcısından çözümlenir).
        /// </summary>
        public global::MineDor.Desktop.ViewModels.FaturaKalemleriViewModel ViewModel { get; } = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::MineDor.Desktop.ViewModels.FaturaKalemleriViewModel>(App.Services);

        public FaturaKalemleriPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Satır yüklendiğinde: ürün görseli arka planda istenir.
        /// </summary>
        private async void KalemSatiriYuklendi(object sender, global::CommunityToolkit.WinUI.UI.Controls.DataGridRowEventArgs e)
        {
            await StokResmiYukle(e.Row.DataContext as global::MineDor.Desktop.ViewModels.FaturaKalemSatiri);
        }

        /// <summary>
        /// Satırın ürün görselini isteyip yerine koyar (görsel zaten varsa ya da istenemiyorsa bir şey yapmaz).
        /// </summary>
        internal static async global::System.Threading.Tasks.Task StokResmiYukle(global::MineDor.Desktop.ViewModels.FaturaKalemSatiri satir)
        {
            if (satir is null || satir.Resim is not null || !satir.ResimIstenebilir)
            {
                return;
            }

            var depo = App.Services.GetRequiredService<global::MineDor.Desktop.Services.StokResimDeposu>();
            satir.Resim = (await depo.ResimAsync(satir.Kalem.StokKodu, satir.Kalem.ResimDamga));
        }

        /// <summary>
        /// Navigasyon: parametre zenginleştirmeli arg (sunucu kaynaklı) ya da düz Fatura (lokal).
        /// </summary>
        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (e.Parameter is global::MineDor.Desktop.Models.FaturaKalemleriArg arg)
            {
                ViewModel.Initialize(arg.Fatura, arg.YonSunucudan);
            }
            else if (e.Parameter is global::MineDor.Core.Models.Fatura fatura)
            {
                ViewModel.Initialize(fatura);
            }
        }

        /// <summary>
        /// Sayfa yüklendiğinde kalemleri çeker.
        /// </summary>
        private async void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.LoadCommand.CanExecute(null))
                await ViewModel.LoadCommand.ExecuteAsync(null);
        }



        /// <summary>
        /// Sayfadan çıkarken yüklemeyi iptal eder.
        /// </summary>
        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            ViewModel.LoadCommand.Cancel();
            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Geri düğmesi — navigasyon geçmişinde bir önceki sayfaya döner. Geçmiş yoksa Ana Sayfa'ya yerleşir.
        /// </summary>
        private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var nav = App.Services.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>();
            if (!nav.GoBack())
                nav.NavigateAndClearStack<HomePage>();
        }

        /// <summary>
        /// Üstteki Cari kartına tıklayınca: GR faturasıysa (şube kodu doluysa) GR Hareketler'e,
        /// değilse Cari Detay'a gider.
        /// </summary>
        private void Cari_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.Toplam is not { } kdv)
            {
                return;
            }
            var kod = kdv.CariKodu?.Trim();
            if (string.IsNullOrEmpty(kod))
            {
                return;
            }
            var nav = App.Services.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>();
            if (kdv.GrMu && kdv.SrmrkKodu?.Trim() is { Length: > 0 } srmrk)
            {
                var grCariUnvan = kdv.CariUnvan?.Trim() is { Length: > 0 } u ? u : kod;
                nav.Navigate<GRHareketlerPage>(new GRHareketArg(kod, srmrk, $"{grCariUnvan} — {srmrk}", grCariUnvan, null));
                return;
            }

            // Cari önbellekte yoksa kod ve unvanla minimal bir kayıt kurulup Cari Detay'a gidilir.
            var cari = App.Services.GetRequiredService<global::MineDor.Core.Abstractions.ICariService>().CachedCariler?.FirstOrDefault(c => string.Equals(c.Kod, kod, global::System.StringComparison.OrdinalIgnoreCase))
                       ?? new global::MineDor.Core.Models.Cari(kod, string.IsNullOrEmpty(kdv.CariUnvan) ? kod : kdv.CariUnvan, null, null, null, null, null, null, null, 0m, null, null, 0m);
            nav.Navigate<CariDetayPage>(cari);
        }

        /// <summary>
        /// Taslak damgasını yalnız faturanın Taslak alanı true olduğunda gösterir.
        /// </summary>
        public global::Microsoft.UI.Xaml.Visibility TaslakVisibility(global::MineDor.Core.Models.Fatura f)
            => f?.Taslak == true
                ? global::Microsoft.UI.Xaml.Visibility.Visible
                : global::Microsoft.UI.Xaml.Visibility.Collapsed;

        /// <summary>
        /// PDF butonu metni: normalde "PDF" yazar; yüklenirken "Yükleniyor…" gösterir.
        /// </summary>
        public string PdfButonMetni(bool yukleniyor) => yukleniyor ? "Yükleniyor…" : "PDF";

        /// <summary>
        /// Orijinal butonu metni: normalde "Orijinal" yazar; yüklenirken "Getiriliyor…" gösterir.
        /// </summary>
        public string OrijinalButonMetni(bool yukleniyor) => yukleniyor ? "Getiriliyor…" : "Orijinal";

        /// <summary>XML butonu metni: normalde "XML" yazar; yüklenirken "Getiriliyor…" gösterir.</summary>
        public string XmlButonMetni(bool yukleniyor) => yukleniyor ? "Getiriliyor…" : "XML";

        /// <summary>Faturanın XML'ini indirip dosya olarak panoya kopyalar.</summary>
        private async void Xml_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.Fatura is null)
            {
                return;
            }
            var xmlBayt = await ViewModel.XmlIndirAsync();
            if (xmlBayt is null)
            {
                return;
            }
            var xmlAd = global::MineDor.Core.Util.PdfDosyaAdi.Uzantili("xml", "Fatura", global::MineDor.Core.Util.PdfDosyaAdi.BelgeNo(ViewModel.EtkinBelgeNo ?? ViewModel.Fatura.Id));
            try
            {
                await global::MineDor.Desktop.Services.PdfPano.PanoyaKopyalaAsync(xmlBayt, xmlAd);
            }
            catch (global::System.Exception ex)
            {
                ViewModel.ErrorMessage = global::MineDor.Desktop.Services.HataBildir.Mesaj(ex);
            }
        }

        /// <summary>Faturanın detaylı PDF'ini indirip PDF görüntüleyicide gösterir.</summary>
        private async void Pdf_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.Fatura is null)
            {
                return;
            }
            var pdf = await ViewModel.PdfIndirAsync();
            if (pdf is null)
            {
                return;
            }
            var arg = new global::MineDor.Desktop.Models.PdfViewArg(ViewModel.Fatura.EvrakTipAdi + " " + ViewModel.BaslikBelgeNo, pdf, global::MineDor.Core.Util.PdfDosyaAdi.Pdf("Fatura", global::MineDor.Core.Util.PdfDosyaAdi.BelgeNo(ViewModel.EtkinBelgeNo ?? ViewModel.Fatura.Id)));
            App.Services.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>().Navigate<PdfViewerPage>(arg);
        }

        /// <summary>Faturanın orijinal PDF'ini indirip PDF görüntüleyicide gösterir.</summary>
        private async void Orijinal_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (ViewModel.Fatura is null)
            {
                return;
            }
            var pdf = await ViewModel.OrijinalIndirAsync();
            if (pdf is null)
            {
                return;
            }
            var arg = new global::MineDor.Desktop.Models.PdfViewArg("Orijinal Fatura " + ViewModel.BaslikBelgeNo, pdf, global::MineDor.Core.Util.PdfDosyaAdi.Pdf("Fatura", global::MineDor.Core.Util.PdfDosyaAdi.BelgeNo(ViewModel.EtkinBelgeNo ?? ViewModel.Fatura.Id), "Orijinal"));
            App.Services.GetRequiredService<global::MineDor.Desktop.Services.INavigationService>().Navigate<PdfViewerPage>(arg);
        }
    }
}
