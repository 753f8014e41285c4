/*
 * Code-behind for the customer-account page, with two tabs: one lists the portal accounts already
 * opened and the other opens a new one. Click handlers read their target from the clicked
 * element's Tag (a row, an id, a string or a GR-centre DTO) and pass it to the view model, which
 * holds all state: the account list, the expanded row id, the current result, and the info and
 * error messages. The page itself only handles navigation guards, confirmation prompts, keeping
 * the username box in step with the view model, and writing text to the clipboard. Back navigation
 * first closes an open result before it leaves the page.
 */
using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    /// <summary>
    /// Resolved from the app's service container once per page instance, so the view model's state
    /// lasts only as long as this page object.
    /// </summary>
    public MusteriHesapViewModel ViewModel { get; } = App.Services.GetRequiredService<MusteriHesapViewModel>();

    public MusteriHesapPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        ViewModel.PanoyaYaz -= Panoya;
        base.OnNavigatedFrom(e);
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Removing before adding keeps a single clipboard handler when the page is navigated to
        // more than once; OnNavigatedFrom removes it again.
        ViewModel.PanoyaYaz -= Panoya;
        ViewModel.PanoyaYaz += Panoya;

        // When this guard returns true it has already redirected elsewhere, so nothing else on the
        // page runs.
        if (MineDor.Desktop.Services.RolGuard.MusteriHesabiYoksaYonlendir())
        {
            return;
        }

        // A user whose role does not pass the gate is sent to the no-permission page with the
        // navigation stack cleared and a waiting flag set, so Back cannot return here.
        if (!RolKapilari.MusteriHesabiAcikMi(
                App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol,
                MusteriHesapErisim.Acik))
        {
            App.Services.GetRequiredService<INavigationService>()
                .NavigateAndClearStack<YetkiYokPage>(new YetkiYokArg(
                    "Henüz açılmadı", MusteriHesapErisim.GorunenMesaj, Bekleme: true));
            return;
        }

        // The search box gets focus only after both access checks have passed.
        CariAramaKutusu.Focus(FocusState.Programmatic);
    }

    // ---------------------------------------------------------------- sekmeler

    private void Sekme_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        // Only the opened-accounts item is matched by reference; any other selection maps to the
        // open-account tab.
        ViewModel.SekmeSec(ReferenceEquals(sender.SelectedItem, SekmeAcilanlar)
            ? MusteriHesapSekme.AcilanHesaplar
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
        // The cast yields null unless the Tag holds a boxed int, and the handler then does
        // nothing.
        int? id = (sender as FrameworkElement)?.Tag as int?;
        if (id is null)
        {
            return;
        }

        bool onaylandi = await Onayla(
            "Yeni bir şifre üretilecek.",
            "Parola yenilenince eski parolayla giriş yapan mevcut oturumlar da kapanır. Devam edilsin mi?",
            "Şifre Yenile");
        if (!onaylandi)
        {
            return;
        }

        bool basarili = await ViewModel.SifreYenileAsync(id.Value);
        // If the renewed account is the expanded row, the new password is shown inline on that
        // row. If it is not, only an info hint built by AcilParolaIpucu is shown.
        if (basarili && ViewModel.AcikHesapId == id.Value)
        {
            PortalHesapSatiri? satir = ViewModel.Hesaplar.FirstOrDefault(h => h.Id == id.Value);
            satir?.YeniSifreyiGoster(ViewModel.Sonuc?.Sifre);
        }
        else if (basarili)
        {
            ViewModel.Bilgi = MineDor.Desktop.Services.AcilParolaIpucu.Metin(kapaliydi: true, "");
        }
    }

    private async void HesapKapat_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir)
        {
            return;
        }

        bool onaylandi = await Onayla(
            "Bu müşteri temsilcisinin hesabı kapatılacak.",
            "Açıkken kullanılan parola anında kapatır ve menü üyesi bir daha giriş yapamaz. "
                + "Hesabı yeniden açmak için parola da yenilenir.",
            "Hesabı Kapat");
        if (!onaylandi)
        {
            return;
        }

        // Closing asks for confirmation first, but reopening in the handler below does not.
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
        // Selecting the list tab raises Sekme_SelectionChanged, which switches the view model to
        // the opened-accounts tab as well.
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

        // The button's Tag carries only the centre, so the owning account is taken to be the
        // currently expanded row.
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

    private PortalHesapSatiri? AcikSatir()
        => ViewModel.Hesaplar.FirstOrDefault(h => h.Id == ViewModel.AcikHesapId);

    private async Task GrMusteriDialoguAc(PortalHesapSatiri satir, bool ekleme)
    {
        string? cariKod = satir.CariKod;
        string? srmrkKodu = satir.SrmrkKodu;
        // Both the customer code and the responsibility-centre code are required. Without either,
        // no dialog opens, and a message is shown only when this row is not the current result
        // object.
        if (string.IsNullOrWhiteSpace(cariKod) || string.IsNullOrWhiteSpace(srmrkKodu))
        {
            if (!ReferenceEquals(ViewModel.Sonuc, satir))
            {
                ViewModel.Bilgi = "Bu hesabın sorumluluk merkezi bilgisi olmadığı için GR müşteri atanamaz.";
            }
            return;
        }

        // ekleme chooses between adding another customer to the centre and replacing the
        // represented customer; it sets the dialog's title and its explanation text.
        bool sonuc = await GrSecAsync(
            satir,
            ekleme,
            ekleme ? "GR merkezine müşteri ekle" : "GR müşteri değiştir",
            ekleme
                ? $"Bu hesabın SRMRK {srmrkKodu} merkezine o an açıktaki müşteri de temsilci olarak eklenir."
                : $"Bu hesabın SRMRK {srmrkKodu} merkezinde temsile edilen müşteri seçilir; aynı merkezdeki diğer müşteriler içeri de bırakılmaz. Müşteri kaldırılırsa aynı merkezdeki GR müşteriler toplu olarak da silinir.");
        // The list is reloaded with force only when the dialog reports a change, so a cancelled
        // dialog costs no request.
        if (sonuc)
        {
            await ViewModel.ListeYukleAsync(zorla: true);
        }
    }

    // ---------------------------------------------------------------- hesap aç

    private async void Ara_Click(object sender, RoutedEventArgs e) => await ViewModel.CariAraAsync(ViewModel.Arama);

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
        // Clearing the selection returns to the search step, so focus goes back to the search box.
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
        // Writing kutu.Text below raises TextChanged again. This equality check stops that second
        // event from looping back into the view model.
        if (string.Equals(metin, ViewModel.KullaniciAdi, StringComparison.Ordinal))
        {
            return;
        }

        // The view model may rewrite the entered name, for example "Ali Veli" could become
        // something else, so the normalized value is copied back into the box only when it
        // differs.
        ViewModel.KullaniciAdiDegisti(metin);
        if (!string.Equals(kutu.Text, ViewModel.KullaniciAdi, StringComparison.Ordinal))
        {
            kutu.Text = ViewModel.KullaniciAdi;
        }

        // Assigning Text moves the caret to the start, so it is put back at the end for continued
        // typing.
        kutu.SelectionStart = kutu.Text.Length;
    }

    private void KullaniciAdiKaydet_Click(object sender, RoutedEventArgs e)
        => ViewModel.KullaniciAdiDegisti(KullaniciAdiKutusu.Text);

    private void PersonelOneri_Click(object sender, RoutedEventArgs e)
        => OneriUygula(ViewModel.PersonelOnerisi);

    /// <summary>Öneriyi kullanıcı adı olarak alır ve hesabı o adla açar.</summary>
    private async void PersonelOnay_Click(object sender, RoutedEventArgs e)
    {
        // The suggestion is applied before creation so that OlusturAsync uses it as the username;
        // false is the same argument the normal open button passes.
        OneriUygula(ViewModel.PersonelOnerisi);
        await ViewModel.OlusturAsync(false);
    }

    private void UnvanUyumsuzOneri_Click(object sender, RoutedEventArgs e)
        => OneriUygula(ViewModel.UnvanUyumsuzOnerisi);

    private void OneriUygula(object? kaynak)
    {
        // Accepts either a string directly or an element whose Tag is a string, so the same helper
        // works for view-model properties and for tagged buttons. Blank values are ignored.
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
    /// Passes true, unlike HesapAc_Click, for the "open anyway" path.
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

        // Unlike the list-row renewal above, this result-panel renewal asks for no confirmation
        // and shows nothing extra.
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
        // The shared flag is set only after the share text has been placed on the clipboard.
        ViewModel.PaylasildiIsaretle();
    }

    private void Panoya(string? metin)
    {
        // Null or empty text is skipped, so an earlier clipboard content is not replaced by
        // nothing.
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
        // While a result is shown, Back closes it and returns to the list tab instead of leaving
        // the page.
        if (ViewModel.SonucVar)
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
        // If there is no page to go back to, the app falls back to the home page with the stack
        // cleared.
        if (!navigationService.GoBack())
        {
            navigationService.NavigateAndClearStack<HomePage>();
        }
    }
}
