using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    public MusteriHesapViewModel ViewModel { get; } = App.Services.GetRequiredService<MusteriHesapViewModel>();

    public MusteriHesapPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Detaching here lets the cached view model, resolved from App.Services, stop holding a
        // reference to a page that is no longer shown, and stops clipboard writes after leaving.
        ViewModel.PanoyaYaz -= Panoya;
        base.OnNavigatedFrom(e);
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Removing before adding keeps exactly one Panoya handler attached when the page is
        // navigated to again without an OnNavigatedFrom in between; a plain += would copy the same
        // text to the clipboard twice per request.
        ViewModel.PanoyaYaz -= Panoya;
        ViewModel.PanoyaYaz += Panoya;

        // The role redirect runs before the access check and before focusing, so a redirected page
        // never touches the search box.
        if (MineDor.Desktop.Services.RolGuard.MusteriHesabiYoksaYonlendir())
        {
            return;
        }

        // Even a user with the role is sent to a locked page, with the back stack cleared, while
        // MusteriHesapErisim.Acik is false; clearing the stack means Back cannot return here.
        if (!RolKapilari.MusteriHesabiAcikMi(
                App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol,
                MusteriHesapErisim.Acik))
        {
            App.Services.GetRequiredService<INavigationService>()
                .NavigateAndClearStack<YetkiYokPage>(new YetkiYokArg(
                    "Henüz açılmadı", MusteriHesapErisim.GorunenMesaj, kilitli: true));
            return;
        }

        CariAramaKutusu.Focus(FocusState.Programmatic);
    }

    // ---------------------------------------------------------------- sekmeler

    private void Sekme_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        ViewModel.SekmeSec(ReferenceEquals(sender.SelectedItem, SekmeAcilanlar)
            ? MusteriHesapSekme.Acilanlarim
            : MusteriHesapSekme.HesapAc);
    }

    // ---------------------------------------------------------------- açılanlar

    private async void ListeTazele_Click(object sender, RoutedEventArgs e) => await ViewModel.ListeYukleAsync(zorla: true);

    private void HesapSatir_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is PortalHesapSatiri satir)
        {
            ViewModel.SatirAcKapat(satir);
        }
    }

    private void HesapKullaniciAdiKopyala_Click(object sender, RoutedEventArgs e)
        => Panoya((sender as FrameworkElement)?.Tag as string);

    private async void HesapSifreYenile_Click(object sender, RoutedEventArgs e)
    {
        // The Tag is boxed; "as int?" yields null both for a missing Tag and for a non-int Tag,
        // and both stop here before any dialog opens.
        int? id = (sender as FrameworkElement)?.Tag as int?;
        if (id is null)
        {
            return;
        }

        bool onaylandi = await AnaWindow.XamlRoot.ShowMusteriHesapIslemOnayiAsync(
            "Yeni bir şifre üretilecek.",
            "Parola yenilenince eski parolayla giriş yapan mevcut oturumlar da kapanır. Devam edilsin mi?",
            "Şifre Yenile");
        if (!onaylandi)
        {
            return;
        }

        bool basarili = await ViewModel.SifreYenileAsync(id.Value);
        // The new password is revealed in place only when the reset row is the expanded one; for a
        // collapsed row only a hint is shown, so the password is never displayed in a row the user
        // is not looking at.
        if (basarili && ViewModel.AcikHesapId == id.Value)
        {
            PortalHesapSatiri? satir = ViewModel.Hesaplar.FirstOrDefault(h => h.Id == id.Value);
            satir?.YeniSifreyiGoster();
        }
        else if (basarili)
        {
            ViewModel.BilgiMesajiGoster(MineDor.Desktop.Services.AcilParolaIpucu.Metin(kapaliydi: true, ""));
        }
    }

    private async void HesapKapat_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        bool onaylandi = await AnaWindow.XamlRoot.ShowMusteriHesapIslemOnayiAsync(
            "Bu müşteri temsilcisinin hesabı kapatılacak.",
            "Açıkken kullanılan parola anında kapatır ve menü üyesi bir daha giriş yapamaz. "
                + "Hesabı yeniden açmak için parola da yenilenir.",
            "Hesabı Kapat");
        if (!onaylandi)
        {
            return;
        }

        // Closing asks for confirmation but reopening below does not, because only closing ends
        // live sessions at once.
        await ViewModel.AktiflikDegistirAsync(satir, false);
    }

    private async void HesapAcVeYenidenAc_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        await ViewModel.AktiflikDegistirAsync(satir, true);
    }

    private void ListeyeDon_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.SonucuKapat();
        SekmeCubugu.SelectedItem = SekmeAcilanlar;
    }

    private async void GrMusteri_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is PortalHesapSatiri satir)
        {
            await GrMusteriDialoguAc(satir, ekleme: false);
        }
    }

    private async void GrMerkezEkle_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is PortalHesapSatiri satir)
        {
            await GrMusteriDialoguAc(satir, ekleme: true);
        }
    }

    private async void GrMerkezKaldir_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto merkez)
        {
            return;
        }

        // Merkez and tax number buttons carry only the DTO or string in their Tag, so the owning
        // row is found through AcikHesapId; with no expanded row, nothing is removed.
        PortalHesapSatiri? satir = AcikSatir();
        if (satir is null)
        {
            return;
        }

        await ViewModel.GrMerkezKaldirAsync(satir, merkez.CariKod, merkez.SrmrkKodu);
    }

    private async void VergiNoKaldir_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not string vergiNo)
        {
            return;
        }

        PortalHesapSatiri? satir = AcikSatir();
        if (satir is null)
        {
            return;
        }

        await ViewModel.VergiNoKaldirAsync(satir, vergiNo);
    }

    /// <summary>
    /// Returns null when AcikHesapId matches no loaded row, for example after a list reload dropped
    /// it.
    /// </summary>
    private PortalHesapSatiri? AcikSatir()
        => ViewModel.Hesaplar.FirstOrDefault(h => h.Id == ViewModel.AcikHesapId);

    private async Task GrMusteriDialoguAc(PortalHesapSatiri satir, bool ekleme)
    {
        string? cariKod = satir.GrMusteriCariKodu;
        string? srmrkKodu = satir.GrSrmrkKodu;
        // Without both the customer code and the centre code the dialog cannot target a centre, so
        // it stops. The message is skipped when the row is the result panel's own object, which
        // has its own feedback.
        if (string.IsNullOrWhiteSpace(cariKod) || string.IsNullOrWhiteSpace(srmrkKodu))
        {
            if (!ReferenceEquals(ViewModel.Sonuc, satir))
            {
                ViewModel.BilgiMesajiGoster("Bu hesabın sorumluluk merkezi bilgisi olmadığı için GR müşteri atanamaz.");
            }
            return;
        }

        bool sonuc = await AnaWindow.XamlRoot.ShowGrMusteriDialogAsync(
            ekleme ? "GR merkezine müşteri ekle" : "GR müşteri değiştir",
            ekleme
                ? $"Bu hesabın SRMRK {srmrkKodu} merkezine o an açıktaki müşteri de temsilci olarak eklenir."
                : $"Bu hesabın SRMRK {srmrkKodu} merkezinde temsile edilen müşteri seçilir; aynı merkezdeki diğer müşteriler içeri de bırakılmaz. Müşteri kaldırılırsa aynı merkezdeki GR müşteriler toplu olarak da silinir.",
            ApiConfiguration.BaseUrlOrEmpty,
            ViewModel.ApiToken ?? string.Empty,
            cariKod,
            srmrkKodu,
            SeciliMassMarket,
            ekleme);
        // A false result means cancel or failure; the list is only reloaded with force after a
        // change.
        if (sonuc)
        {
            await ViewModel.ListeYukleAsync(zorla: true);
        }
    }

    private async void VergiNoEkle_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        string vergiNo = ViewModel.VergiNoKutu;
        // Validation runs on the raw box text, and trimming comes after it, so the same trimmed
        // value feeds the lookup, the name match and the dialog.
        if (!ViewModel.VergiNoDegerlendir(vergiNo))
        {
            return;
        }

        vergiNo = vergiNo.Trim();
        string? vergiNoKontrol = ViewModel.VergiNoLookupAyiklanmis(vergiNo);
        // The box is cleared before the dialog opens, so a cancelled add does not leave the number
        // in place for a second try.
        ViewModel.VergiNoKutu = string.Empty;

        // A non-empty default name from the view model wins; otherwise the first search hit whose
        // tax number matches exactly by ordinal comparison supplies it, and with no match the name
        // stays null.
        string? varsayilanAd = ViewModel.MusteriVarsayilanAdi is { Length: > 0 } ad
            ? ad
            : ViewModel.AramaSonucu.FirstOrDefault(c => string.Equals(c.VergiNo, vergiNo, StringComparison.Ordinal))?.Ad;

        string? kaynak = ViewModel.DestekteAlanAdiKaynagi;
        string? sorumlulukKodu = ViewModel.DestekteeSorumlulukMerkeziKodu;
        string? sorumlulukAdi = ViewModel.DestekteeSorumlulukMerkeziAdi;

        bool sonuc = await AnaWindow.XamlRoot.ShowMusteriDialogAsync(
            "Hesaba müşteri ekle",
            "Bu mГғВјeynin hesabГ„Вұna aГғВ§Г„Вұkken mГғВјЕҹteri olarak eklenir.",
            ApiConfiguration.BaseUrlOrEmpty,
            ViewModel.ApiToken ?? string.Empty,
            istemciVergiNo: vergiNo,
            lookupVergiNo: vergiNoKontrol,
            varsayilanAd: varsayilanAd,
            destekteGorunur: kaynak is not null,
            destekteAlanAdiKaynagi: kaynak,
            sorumlulukMerkeziKodu: sorumlulukKodu,
            sorumlulukMerkeziAdi: sorumlulukAdi,
            panoyaEkleUzakHesapIaliIcin: ViewModel.AcikHesapId);
        // When the dialog stored a tax number for the clipboard flow, the reload and failure
        // message are both skipped and the flow is left to that path.
        string? panoyaEklenenVergiNo = sonuc ? Panodan.KayitliVergiNo() : null;
        if (panoyaEklenenVergiNo is not null)
        {
            return;
        }

        if (sonuc)
        {
            await ViewModel.ListeYukleAsync(zorla: true);
        }
        else
        {
            // Same rule as in GrMusteriDialoguAc: no info message when the row is the current
            // result object.
            if (!ReferenceEquals(ViewModel.Sonuc, satir))
            {
                ViewModel.BilgiMesajiGoster(
                    "Bu vergi numarası eklenemedi. Vergi numarası KOBİ Müşterileri kapsamındaki bir müşteriye ait olmalıdır.");
            }
        }
    }

    private async void TaksitTavani_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        StringBuilder aciklama = new("Bu hesabın yeni satışlarında karttan peşin düşülecek en düşük tutarı ayarlarsınız.");
        // When the active centre has a default, the text names that fallback formatted with N0,
        // for example 12500 as "12.500" under a Turkish culture; without one, an empty value means
        // no limit.
        if (ViewModel.AktifMerkezi?.DefaultFaizliMinTaksitTutari is decimal merkezTavani)
        {
            aciklama.Append(" Müşteri üzerinde tavan yoksa sorumluluk merkezinin ")
                . Append(merkezTavani.ToString("N0", TRCulture.Yeni))
                . Append(" ₺ değeri kullanılır.");
        }
        else
        {
            aciklama.Append(" Boş bırakılırsa tavan hiç uygulanmaz.");
        }

        bool sonuc = await AnaWindow.XamlRoot.ShowTaksitTavaniDialoguAsync(
            apiBaseUrl: ApiConfiguration.BaseUrlOrEmpty,
            authToken: ViewModel.ApiToken ?? string.Empty,
            target: new MineDor.Desktop.Models.TaksitTavaniHedefi(
                MineDor.Desktop.Models.TaksitTavaniHedefTipi.Musteri,
                satir.Id,
                satir.Ad,
                hesabaSorManuel: true,
                aciklamaMetni: aciklama.ToString(),
                varsayilanTutar: ViewModel.GecerliTaksitTavani(satir.FaizliMinTaksitTutari)),
            gecerliKayitEditor: false,
            musteriSecUi: null);
        if (sonuc)
        {
            await ViewModel.ListeYukleAsync(zorla: true);
        }
    }

    // ---------------------------------------------------------------- hesap aç

    private void Cari_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is CariDto cari)
        {
            ViewModel.CariSec(cari);
        }
    }

    private void Degistir_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.SecimiTemizle();
        CariAramaKutusu.Focus(FocusState.Programmatic);
    }

    private void MerkeziDegistir_Click(object sender, RoutedEventArgs e)
        => ViewModel.SrmrkSecimiTemizle();

    private void Srmrk_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is SorumlulukMerkezi merkez)
        {
            ViewModel.SrmrkSec(merkez);
        }
    }

    private void SrmrkTekrarDene_Click(object sender, RoutedEventArgs e)
        => ViewModel.SrmrkListesiTazele();

    private void KullaniciAdi_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is not TextBox kutu)
        {
            return;
        }

        string metin = kutu.Text;
        // An event caused by our own write of ViewModel.KullaniciAdi below returns here, which
        // stops the handler from looping.
        if (string.Equals(metin, ViewModel.KullaniciAdi, StringComparison.Ordinal))
        {
            return;
        }

        ViewModel.KullaniciAdiDegisti(metin);
        // The view model may normalise the name; the box is overwritten only when it differs, and
        // the caret is moved to the end because setting Text resets it.
        if (!string.Equals(kutu.Text, ViewModel.KullaniciAdi, StringComparison.Ordinal))
        {
            kutu.Text = ViewModel.KullaniciAdi;
        }

        kutu.SelectionStart = kutu.Text.Length;
    }

    private void PersonelOneri_Click(object sender, RoutedEventArgs e)
        => OneriUygula(ViewModel.PersonelOnerisi);

    private void UnvanUyumsuzOneri_Click(object sender, RoutedEventArgs e)
        => OneriUygula(ViewModel.UnvanUyumsuzOnerisi);

    private void OneriUygula(object? kaynak)
    {
        // The suggestion may arrive as the string itself or as an element whose Tag holds it;
        // blank or missing suggestions are ignored.
        string? onerilen = kaynak as string ?? (kaynak as FrameworkElement)?.Tag as string;
        if (string.IsNullOrWhiteSpace(onerilen))
        {
            return;
        }

        ViewModel.OneriyiKullan(onerilen);
    }

    private async void HesapAc_Click(object sender, RoutedEventArgs e)
        => await ViewModel.OlusturAsync(false);

    /// <summary>
    /// The true flag creates the account despite the warning that HesapAc_Click, with false, stops
    /// at.
    /// </summary>
    private async void YineDeAc_Click(object sender, RoutedEventArgs e)
        => await ViewModel.OlusturAsync(true);

    // ---------------------------------------------------------------- sonuç

    private async void SifreYenile_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not int id)
        {
            return;
        }

        await ViewModel.SifreYenileAsync(id);
    }

    private void KullaniciAdiKopyala_Click(object sender, RoutedEventArgs e)
        => Panoya(ViewModel.Sonuc?.KullaniciAdi);

    private void SifreKopyala_Click(object sender, RoutedEventArgs e)
        => Panoya(ViewModel.Sonuc?.Sifre);

    private void PaylasimKopyala_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.Sonuc is not { } sonuc)
        {
            return;
        }

        Panoya(sonuc.PaylasimMetni);
        // The result is marked as shared only when there was a result to copy; an empty share text
        // still marks it, because Panoya skips it silently.
        ViewModel.PaylasildiIsaretle();
    }

    private void Panoya(string? metin)
    {
        // Null or empty text leaves the clipboard as it was, instead of overwriting it with an
        // empty package.
        if (string.IsNullOrEmpty(metin))
        {
            return;
        }

        DataPackage paket = new();
        paket.SetText(metin);
        Clipboard.SetContent(paket);
    }

    private void Bilgi_Kapat(InfoBar sender, object args) => ViewModel.BilgiKapat();

    private void Hata_Kapat(InfoBar sender, object args) => ViewModel.HataKapat();

    public void GeriIste()
    {
        // While a result is shown, Back closes it and goes to the opened-accounts tab instead of
        // leaving the page, matching ListeyeDon_Click.
        if (ViewModel.SonucGoruntuleniyor)
        {
            ViewModel.SonucuKapat();
            SekmeCubugu.SelectedItem = SekmeAcilanlar;
            return;
        }

        GeriDon();
    }

    private void Back_Click(object sender, RoutedEventArgs e) => GeriIste();

    // ---------------------------------------------------------------- yardımcı

    private static void GeriDon()
    {
        MineDor.Desktop.Services.INavigationService navigationService =
            App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
        // With no back entry, for example after the locked-page redirect cleared the stack, the
        // user goes home and the stack is cleared.
        if (!navigationService.GoBack())
        {
            navigationService.NavigateAndClearStack<HomePage>();
        }
    }
}
