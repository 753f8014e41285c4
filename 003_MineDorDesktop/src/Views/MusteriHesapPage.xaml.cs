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
                    "Henüz açılmadı", MusteriHesapErisim.GorunenMesaj, Bekleme: true));
            return;
        }

        CariAramaKutusu.Focus(FocusState.Programmatic);
    }

    // ---------------------------------------------------------------- sekmeler

    private void Sekme_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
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
        // GR müşterisi (kova) aranıp seçilir, kovanın sorumluluk merkezlerinden biri hesaba yazılır.
        var durum = new GrDialogDurumu
        {
            sayfa = this,
            satir = satir,
            ekleme = ekleme,
            hataMetni = new TextBlock
            {
                FontSize = 12,
                TextWrapping = TextWrapping.Wrap,
                Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
                Visibility = Visibility.Collapsed,
            },
        };
        var kovaKutusu = new AutoSuggestBox { PlaceholderText = "GR müşterisi ara (kod / unvan)", DisplayMemberPath = "Unvan" };
        var merkezListesi = new ListView { SelectionMode = ListViewSelectionMode.Single, MaxHeight = 260, DisplayMemberPath = "SrmrkKodu" };
        kovaKutusu.TextChanged += async (kutu, a) =>
        {
            if (a.Reason != AutoSuggestionBoxTextChangeReason.UserInput) return;
            var metin = kutu.Text?.Trim() ?? string.Empty;
            kutu.ItemsSource = metin.Length < 2 ? null : await ViewModel.GrKovaAraAsync(metin);
        };
        kovaKutusu.SuggestionChosen += async (kutu, a) =>
        {
            if (a.SelectedItem is not CariDto kova) return;
            durum.kovaKodu = kova.Kod;
            var (merkezler, hata) = await ViewModel.KovaMerkezleriAsync(kova.Kod);
            merkezListesi.ItemsSource = merkezler;
            durum.hataMetni.Text = hata ?? string.Empty;
            durum.hataMetni.Visibility = hata is null ? Visibility.Collapsed : Visibility.Visible;
        };

        var icerik = new StackPanel { Spacing = 10, MinWidth = 420 };
        icerik.Children.Add(new TextBlock { Text = $"{satir.GorunenAd} ({satir.KullaniciAdi})", FontSize = 12, Opacity = 0.7 });
        icerik.Children.Add(kovaKutusu);
        icerik.Children.Add(merkezListesi);
        icerik.Children.Add(durum.hataMetni);

        durum.dialog = new ContentDialog
        {
            Title = ekleme ? "GR merkezi ekle" : "GR müşteri değiştir",
            Content = icerik,
            PrimaryButtonText = "Kaydet",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };
        DiyalogStili.ButonDili(durum.dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        durum.dialog.PrimaryButtonClick += async (_, a) =>
        {
            // Kayıt bitene dek diyalog açık kalır; başarıda KaydetAsync kapatır.
            a.Cancel = true;
            if (durum.kovaKodu is null || merkezListesi.SelectedItem is not SorumlulukMerkezi merkez)
            {
                durum.hataMetni.Text = "Önce GR müşterisini ve sorumluluk merkezini seçin.";
                durum.hataMetni.Visibility = Visibility.Visible;
                return;
            }
            var erteleme = a.GetDeferral();
            try { await durum.KaydetAsync(merkez.SrmrkKodu, ragmen: durum.cakisanMerkez == merkez.SrmrkKodu); }
            finally { erteleme.Complete(); }
        };
        await durum.dialog.ShowAsync();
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
        // With no back entry, for example after the locked-page redirect cleared the stack, the
        // user goes home and the stack is cleared.
        if (!navigationService.GoBack())
        {
            navigationService.NavigateAndClearStack<HomePage>();
        }
    }
}
