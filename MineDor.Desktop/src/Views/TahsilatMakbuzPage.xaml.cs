using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Son tahsilat makbuzları + açılır kapanır kes formu + Tah.Sonuç.
/// Form kesim yaptığında form kapanır; bu sayfa veri alıp listeye düzgün yansıtır
/// ve sekmeyi Son'a geçirip başarı bilgisini gösterir.</summary>
public sealed partial class TahsilatMakbuzPage : Page
{
    public TahsilatMakbuzKesViewModel Kes { get; } = App.Services.GetRequiredService<TahsilatMakbuzKesViewModel>();
    public TeslimTakibiViewModel Teslim { get; } = App.Services.GetRequiredService<TeslimTakibiViewModel>();
    /// <summary>Tahsilat bildirimi zil rozeti; RolGuard.TahsilatBildirimYetkisi kuralı ile görünür.</summary>
    public TahsilatBildirimViewModel Bildirim { get; } = App.Services.GetRequiredService<TahsilatBildirimViewModel>();

    /// <summary>Zil yalnız RolGuard.TahsilatBildirimYetkisi olan rollerde açılır.</summary>
    public bool BildirimYetkisi => RolGuard.TahsilatBildirimYetkisi();

    public TahsilatMakbuzPage()
    {
        // InitializeComponent must run before BaglamalariKur and before the handler below, so the
        // named XAML elements (SekmePivot, KesimBildirimBar) exist when later code touches them.
        InitializeComponent();
        BaglamalariKur();
        // One handler on the form view model drives two flows: a finished cut arriving in
        // SonYanit, and the timed clearing of the TemizleVurgula highlight.
        Kes.PropertyChanged += async (_, e) =>
        {
            if (e.PropertyName == nameof(TahsilatMakbuzKesViewModel.SonYanit))
            {
                // The response is read and SonYanit is set back to null before the await, so each
                // response is handled once; any later notification that finds null returns at the
                // check.
                var yanit = Kes.SonYanit;
                if (yanit is null) return;
                Kes.SonYanit = null;
                await MakbuzKesildiAsync(yanit);
            }
            else if (e.PropertyName == nameof(TahsilatMakbuzKesViewModel.TemizleVurgula)
                     && Kes.TemizleVurgula)
            {
                // ~3 sn sonra vurguyu temizle (yalnız hâlâ işaretliyse)
                await System.Threading.Tasks.Task.Delay(3000);
                // The flag is checked again after the 3000 ms wait, so VurguTuketildi runs only if
                // the highlight is still set at that point.
                if (Kes.TemizleVurgula) Kes.VurguTuketildi();
            }
        };
    }

    /// <summary>
    /// Stays true until the first Teslim refresh in Page_Loaded finishes; the two filter click
    /// handlers return early while it is true, so no filter refresh runs before the list has loaded
    /// once.
    /// </summary>
    private bool _ilkYukleme = true;

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Tuket hands over a pending cut message, if there is one. A message switches to the
        // second tab (index 1) and shows it as a warning.
        var kesimMesaj = Models.TahsilatKesimBildirimi.Tuket();
        if (kesimMesaj is not null)
        {
            SekmePivot.SelectedIndex = 1;
            KesimBildirimBar.Severity = InfoBarSeverity.Warning;
            KesimBildirimBar.Message = kesimMesaj;
            KesimBildirimBar.IsOpen = true;
        }
        // The flag is cleared only after the refresh has been awaited. Polling starts only for
        // roles that pass BildirimYetkisi.
        await Teslim.YenileAsync();
        _ilkYukleme = false;
        if (BildirimYetkisi) Bildirim.PollingBaslat();
    }

    /// <summary>Sayfadan ayrılınca bildirim yoklaması durur.</summary>
    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Polling stops on every navigation away; Page_Loaded starts it again on return, for
        // permitted roles only.
        Bildirim.PollingDurdur();
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Opening the bell flyout is what marks the notifications as read.
    /// </summary>
    private async void BellFlyout_Opening(object sender, object e)
        => await Bildirim.OkunduIsaretleAsync();

    /// <summary>Kesim sonrası: formu sıfırla, listeyi yenile, Son sekmesine geç; çekli kesimde
    /// bağlantı şartı ekranına, değilse başarı bilgisi + makbuz PDF'ine git.</summary>
    private async System.Threading.Tasks.Task MakbuzKesildiAsync(TahsilatMakbuzOlusturYaniti yanit)
    {
        // The cheque flag is read before Sifirla so the branch below follows the cut being handled
        // and not the reset form.
        var cekli = Kes.SonKesimCekli;
        Kes.Sifirla();
        await Teslim.YenileAsync();
        // Form kapanırken sekme odağı dönsün (istenen: "kesilince form kaybolsun, son tahsilat se. doldursun")
        SekmePivot.SelectedIndex = 1;
        // ÇEKLİ KESİM: kesilmiş makbuz yok, PDF akışı değil; sıradan bir tahsilat
        // akışı gibi bağlantı şartı ekranı açılır.
        if (cekli && yanit.Id > 0)
        {
            // The cheque path runs only when the flag is set and the response Id is positive. An
            // Id of 0 falls through to the success bar and PDF path below.
            App.Services.GetRequiredService<INavigationService>().NavigateHarici<TahsilatBaglantiSartiPage>(
                new Models.TahsilatBaglantiSartiArg(yanit.Id, Akis: true,
                    Kesim: Core.Models.KesimKunyesi.Olustur(yanit.Seri, yanit.Sira, yanit.CariKod)));
            return;
        }
        // The label is built once from Seri and Sira and reused by both the success text and the
        // warning text when no PDF is available.
        var etiket = TahsilatBaglantiSarti.KunyeEtiketi(yanit.Seri, yanit.Sira);
        KesimBildirimBar.Severity = InfoBarSeverity.Success;
        // A non-blank server message replaces the default "Makbuz kesildi (label)." text.
        KesimBildirimBar.Message = string.IsNullOrWhiteSpace(yanit.Mesaj)
            ? $"Makbuz kesildi ({etiket})." : yanit.Mesaj;
        KesimBildirimBar.IsOpen = true;
        // Any exception while fetching the PDF or navigating is caught. The page then stays put
        // and shows a warning in place of opening the PDF viewer.
        try
        {
            // Kesimin cari/sira/seri'si yanıttan — aktif cari durumuna bağlı değil.
            var bytes = await App.Services.GetRequiredService<ITahsilatMakbuzService>()
                .GetMakbuzPdfAsync(yanit.CariKod, yanit.Sira, yanit.Seri);
            var pdfArg = new
                Models.PdfViewArg("Tahsilat Makbuzu", bytes,
                    Models.MakbuzPdfAdi.Tahsilat(yanit.Seri, yanit.Sira));
            App.Services.GetRequiredService<INavigationService>().NavigateHarici<PdfViewerPage>(pdfArg);
        }
        catch
        {
            // This overwrites the success state set just above, so only the warning stays visible.
            KesimBildirimBar.Severity = InfoBarSeverity.Warning;
            KesimBildirimBar.Message = Core.Models.TahsilatBaglantiSarti.PdfsizBitisMetni(etiket);
            KesimBildirimBar.IsOpen = true;
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no page to go back to, GoBack returns false and the app opens HomePage
        // with the navigation stack cleared.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    private void Tip_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag carries the type number as a string. A missing or non-numeric Tag is
        // ignored.
        if (sender is FrameworkElement fe && fe.Tag is string s && int.TryParse(s, out var t))
            Kes.TipSecGuardli(t);
    }

    private void FormTemizle_Click(object sender, RoutedEventArgs e) => Kes.FormTemizle();
    private void Cari_Click(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is PosCariArama c) Kes.CariSec(c);
    }

    private void Banka_Click(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is Core.Util.TurkBanka b) Kes.BankaSec(b);
    }

    private void Borclu_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement fe && fe.Tag is string t) Kes.BorcluTuruSec(t);
    }

    private void VadeYilArtir_Click(object sender, RoutedEventArgs e) => Kes.VadeYilArtir();
    private void VadeYilAzalt_Click(object sender, RoutedEventArgs e) => Kes.VadeYilAzalt();
    private void KalemEkle_Click(object sender, RoutedEventArgs e) => Kes.KalemEkle();
    private void OneriTemizle_Click(object sender, RoutedEventArgs e) => Kes.OneriTemizle();
    private void BankaGrubuTemizle_Click(object sender, RoutedEventArgs e) => Kes.BankaGrubuTemizle();
    private void KalemSil_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement fe && fe.Tag is KesKalem k) Kes.KalemSil(k);
    }

    private async void TeslimFiltre_Click(object sender, RoutedEventArgs e)
    {
        // Guards against Click events fired while the page is still in its first load.
        if (_ilkYukleme) return;
        // Yalnız gerçek tıkta yenile (seçim değişimi değil):
        // ToggleButton programatik IsChecked'te Click fırlatmaz.
        if (sender is FrameworkElement fe && fe.Tag is string s && s.Length > 0)
            await Teslim.TeslimFiltreDegisAsync(s);
    }

    private async void TipFiltre_Click(object sender, RoutedEventArgs e)
    {
        if (_ilkYukleme) return;
        // Same first-load guard as the delivery filter. The Tag must parse as an int, or the click
        // is ignored.
        if (sender is FrameworkElement fe && fe.Tag is string s && int.TryParse(s, out var t))
            await Teslim.TipFiltreDegisAsync(t);
    }

    private void Makbuz_Click(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is TahsilatMakbuzOzet o)
            App.Services.GetRequiredService<INavigationService>().Navigate<TahsilatMakbuzDetayPage>(
                new Models.TahsilatMakbuzDetayArg(o.Id));
    }

    private void Plasiyer_Pressed(object sender, PointerRoutedEventArgs e)
    {
        // When the creator has no name, the title falls back to the id, e.g. OlusturanId 42 gives
        // "#42".
        if (sender is FrameworkElement fe && fe.Tag is KasaDurum k)
            App.Services.GetRequiredService<INavigationService>().Navigate<KasaDefteriPage>(
                new Models.KasaDefteriArg(k.OlusturanId, k.OlusturanAdi ?? $"#{k.OlusturanId}"));
    }

    // ── Nakit durumu: MASRAF EKLE ──
    private async void MasrafEkle_Click(object sender, RoutedEventArgs e)
    {
        // The dialog reports validation errors through the callback into Teslim.ErrorMessage. A
        // null result ends the handler without adding anything.
        var sonuc = await MasrafDialog.GosterAsync(XamlRoot,
            hata => Teslim.ErrorMessage = hata);
        if (sonuc is null) return;
        try
        {
            await Teslim.MasrafEkleAsync(sonuc.Tutar, sonuc.Kategori, sonuc.Aciklama, sonuc.MasrafTarihi);
        }
        catch (Exception ex)
        {
            // Failures are shown in the shared error message, prefixed with the action; the
            // handler name is passed to HataBildir.Mesaj along with the exception.
            Teslim.ErrorMessage = "Masraf eklenemedi: "
                + Desktop.Services.HataBildir.Mesaj(ex, nameof(MasrafEkle_Click));
        }
    }

    // ── Teslimatlar: TESLİM EKLE (tutar/yöntem/not/tarih) ──
    private async void TeslimEkle_Click(object sender, RoutedEventArgs e)
    {
        // The current net cash is passed to the dialog, or 0 when Kasam is null.
        var netNakit = Teslim.Kasam?.NetNakit ?? 0m;
        var sonuc = await TeslimDialog.GosterAsync(XamlRoot, netNakit,
            hata => Teslim.ErrorMessage = hata);
        if (sonuc is null) return;
        try
        {
            await Teslim.TeslimEkleAsync(sonuc.Tutar, sonuc.Yontem, sonuc.Aciklama, sonuc.TeslimTarihi);
        }
        catch (Exception ex)
        {
            // Same error reporting as the expense handler, tagged with this handler's name.
            Teslim.ErrorMessage = "Teslim eklenemedi: "
                + Desktop.Services.HataBildir.Mesaj(ex, nameof(TeslimEkle_Click));
        }
    }
}
