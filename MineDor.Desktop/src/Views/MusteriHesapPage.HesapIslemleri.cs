/*
 * Code-behind for the customer-account page's account actions, opened from buttons whose Tag
 * carries the row data: copy a login name, delete a login after confirmation, reset a password,
 * and pick a GR customer for an account. The reset and GR flows build their ContentDialogs in code
 * and hand the final decision to the ViewModel, which does the server work and sets the page's
 * Bilgi status text. GrSecAsync is a two-layer dialog. It first searches GR customers, then lists
 * the responsibility centres under the chosen one, and it keeps its state in local variables
 * shared by nested handlers. Each handler changes that state and then calls KatmaniDuzenle to
 * redraw the texts, lists and buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    /// <summary>
    /// Always true, so the IGeriIsteyenSayfa contract treats this page as one to be called on back
    /// requests.
    /// </summary>
    public bool GeriIstegindeCagrilir => true;

    /// <summary>
    /// Handlers in this file do nothing unless the clicked Button's Tag holds the expected row
    /// type, so a button bound to another object is ignored. Here the login name goes to the
    /// clipboard and is echoed in the status line.
    /// </summary>
    private void HesapKopyalaAc(object sender, RoutedEventArgs e)
    {
        if (sender is Button b && b.Tag is MineDor.Api.Client.Dtos.PortalHesapOzetDto h)
        {
            DataPackage paket = new();
            paket.SetText(h.KullaniciAdi);
            Clipboard.SetContent(paket);
            ViewModel.Bilgi = $"'{h.KullaniciAdi}' kopyalandı.";
        }
    }

    /// <summary>
    /// Deletion runs only after an explicit confirmation, because deleting also ends any session
    /// opened with that login.
    /// </summary>
    private async void Sil(object sender, RoutedEventArgs e)
    {
        if (sender is Button b && b.Tag is MineDor.Api.Client.Dtos.PortalHesapOzetDto h)
        {
            if (await Onayla("Hesabı sil", $"'{h.KullaniciAdi}' girişi silinsin mi? Bu hesaptan giriş yapıldıysa oturumu hemen kapanır."))
            {
                await ViewModel.SilAsync(h);
            }
        }
    }

    /// <summary>
    /// A null result from the dialog covers cancel, an unchanged password and a refused ERP
    /// confirmation, so the ViewModel is called only with a validated new password.
    /// </summary>
    private async void Sifirla(object sender, RoutedEventArgs e)
    {
        if (sender is Button b && b.Tag is MineDor.Api.Client.Dtos.PortalHesapOzetDto h)
        {
            (string yeni, bool olustur)? sonuc = await ShowResetDialogAsync(h);
            if (sonuc is { } s)
            {
                await ViewModel.SifreSifirlaAsync(h, s.yeni, s.olustur);
            }
        }
    }

    /// <summary>
    /// Returns the trimmed new password plus a flag asking the ViewModel to create the password on
    /// the ERP side, or null when nothing should be saved. The text box is prefilled only for a
    /// temporary password whose plain text is known, so the operator can save it again unchanged.
    /// </summary>
    private async System.Threading.Tasks.Task<(string yeni, bool olustur)?> ShowResetDialogAsync(MineDor.Api.Client.Dtos.PortalHesapOzetDto hesap)
    {
        TextBox kutu = new()
        {
            PlaceholderText = "Boş = şimdiki şifre geçerli kalır · 4+ hane = yeni şifre",
            Text = hesap.GecicilikDurumu == "gecici" ? (hesap.DuzMetin ?? string.Empty) : string.Empty
        };

        Grid icerik = new() { RowSpacing = 10, Width = 360 };
        icerik.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        icerik.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        icerik.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        TextBlock baslik = new()
        {
            Text = hesap.GorunenAd + " (" + hesap.KullaniciAdi + ")",
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.Wrap
        };
        icerik.Children.Add(baslik);

        TextBlock mevcut = new()
        {
            Text = hesap.GecicilikDurumu == "gecici"
                ? "Şu an: geçici şifre — " + (hesap.DuzMetin ?? "—")
                : "Şu an: kendi seçtiği şifre — sıfırlarsanız geçici şifreye döner.",
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap
        };
        Grid.SetRow(mevcut, 1);
        icerik.Children.Add(mevcut);

        Grid.SetRow(kutu, 2);
        icerik.Children.Add(kutu);

        ContentDialog dialog = new()
        {
            Title = "Şifre / giriş",
            Content = icerik,
            PrimaryButtonText = "Kaydet",
            CloseButtonText = "İptal",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };

        // The same dialog is shown again after a validation error; ShowAsync can be awaited
        // repeatedly on one ContentDialog once it has closed.
        while (true)
        {
            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            {
                return null;
            }

            string yeni = kutu.Text.Trim();
            // An empty box means keep the current password; the status text confirms nothing was
            // touched and no save happens.
            if (yeni.Length == 0)
            {
                ViewModel.Bilgi = $"'{hesap.KullaniciAdi}' aynen geçerli — poliçe kesimi ve günlük işleme dokunulmadı.";
                return null;
            }

            // A too-short password replaces the header text with the error and loops back to show
            // the dialog again, keeping the typed text. The header is not restored afterwards.
            if (yeni.Length < MineDor.Core.Models.PortalHesapGirisi.MinSifreUzunlugu)
            {
                baslik.Text = "Yeni şifre en az " + MineDor.Core.Models.PortalHesapGirisi.MinSifreUzunlugu + " hane olmalı.";
                continue;
            }

            // The second confirmation opens only after the first dialog has closed, because WinUI
            // allows one open ContentDialog at a time. A null match from ErpEslesenAsync becomes
            // an empty string, which selects the wording and button without an existing GR.
            if (!hesap.ErpSifreli && (hesap.ErpMevcut != true || hesap.ErpYonetilemiyor))
            {
                string cakisan = await ViewModel.ErpEslesenAsync(hesap.SrmrkKodu) ?? string.Empty;
                bool cakisanVar = cakisan.Length > 0;
                ContentDialog onay = new()
                {
                    Title = "ERP'de şifre oluşturulsun mu?",
                    Content =
                        "Bu cariye portal şifresi yetmez: uygulama müşterinin Net teraz:Mobil ile girdiği ŞİFREYİ " +
                        "oradan previousoptions.Value olarak okuyor. Bu kayıt MİKRO TARAFINDA YOK (" +
                        (hesap.ErpMevcut == true ? "kod mikroda var ama CARIMOB satırı diskten görünmüyor; ERP erişimi yok" : "CARIMOB satırı orada yok") +
                        ") — ne portal ekranından ne ERP'den girebilir.\n\n" +
                        "Oluşturursanız geçici şifresi bu yazdığınız olur ve yalnız CARIMOB'a EKLENİR; başka hiçbir alana " +
                        "dokunulmaz. Cari '" + hesap.KullaniciAdi + "' SrmrkKodu olarak yazılır — Mikro'da bir cari/GR varsa " +
                        "o normal GR girişiyle girer; cari/GR YOKSA bu cariye ait yepyeni bir HESAP oluşur.\n" +
                        (cakisanVar ? "\n⚠️ '" + cakisan + "' adlı bir GR ZATEN var. ÖNCE o Mikro'da GR girişi olsun diye denenecek: olursa şifre oraya yazılır ve hesap GERÇEK GR olarak kalır; olmazsa YENİ ile oluşturulur. Yeni ve daha önceki geçici girişlerin hiçbiri silinmez." : "\nBu Mikro'da da oluşacak GEÇİCİ bir alt GR'dir — kod daha sonra gerçek Mikro GR'sine BAĞLANIRSA altındaki kayıtlar müşterinize geçer. Portaldaki müşteriniz: '" + hesap.KullaniciAdi + "' (bakiye/ekstre/fatura)."),
                    PrimaryButtonText = cakisanVar ? "Önce VAR OLAN GR'ye yaz, olmazsa YENİ oluştur" : "ERP'ye yaz",
                    CloseButtonText = "Vazgeç",
                    DefaultButton = ContentDialogButton.Primary,
                    XamlRoot = XamlRoot
                };
                if (await onay.ShowAsync() != ContentDialogResult.Primary)
                {
                    return null;
                }
            }

            // The flag repeats the confirmation condition. For example, ErpSifreli false and
            // ErpMevcut null give true; ErpSifreli false, ErpMevcut true and ErpYonetilemiyor
            // false give false; ErpSifreli true always gives false.
            return (yeni, hesap.ErpSifreli ? false : hesap.ErpMevcut != true || hesap.ErpYonetilemiyor);
        }
    }

    /// <summary>
    /// The default button is Close, so pressing Enter cancels rather than confirms a destructive
    /// action.
    /// </summary>
    private async System.Threading.Tasks.Task<bool> Onayla(string baslik, string metin, string evet = "Evet")
    {
        ContentDialog dialog = new()
        {
            Title = baslik,
            Content = metin,
            PrimaryButtonText = evet,
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };

        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>GR carisi seçer; carinin altındaki her sorumluluk merkezi ayrı bir müşterisidir.
    /// Merkez değişirse hesabın ASIL müşterisi değişir — ana sayfanın tüm büyük verisi o merkezin,
    /// müşterinin açık oturumu kapanır. Hesap KENDİ GR'ını da (kendi merkeziyle) seçebilir.</summary>
    private async void GrSec(object sender, RoutedEventArgs e)
    {
        if (sender is not Button b || b.Tag is not MineDor.Desktop.ViewModels.PortalHesapSatiri satir)
        {
            return;
        }

        // A CommandParameter of "Ekle" opens the dialog in add mode, which attaches a customer on
        // top of the existing ones; any other value replaces the account's main customer.
        await GrSecAsync(satir, b.CommandParameter is "Ekle");
    }

    /// <summary>GR diyaloğunu açar; bir merkez kaydedildiyse true döner. Çağıranın başlığı ve notu
    /// (verildiyse) diyaloğun en üstünde durur.</summary>
    private async System.Threading.Tasks.Task<bool> GrSecAsync(MineDor.Desktop.ViewModels.PortalHesapSatiri satir, bool ekleme,
        string? cagiranBaslik = null, string? cagiranNotu = null)
    {
        // While kovaKodu is null the dialog is in the GR-search layer; once a GR customer is
        // clicked it holds that code and the dialog switches to the centre layer.
        string? kovaKodu = null;
        string kovaUnvan = string.Empty;
        // kendiKovasi is fixed for the whole dialog, so for GR accounts the Back button never
        // appears.
        bool kendiKovasi = satir.GrHesabiMi;
        bool kaydedildi = false;

        TextBox aramaKutusu = new();
        TextBlock baslik = new()
        {
            Text = $"{satir.GorunenAd} ({satir.CariKod})",
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.Wrap
        };
        TextBlock durum = new()
        {
            Text = "Aramak için en az 2 karakter yazın. Yalnız GR carileri listelenir.",
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap
        };
        TextBlock aciklama = new()
        {
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap
        };

        // kovaSonuclari holds server search results. merkezHam holds every centre of the opened
        // GR, and merkezler is the filtered subset bound to the list.
        ObservableCollection<MineDor.Api.Client.Dtos.CariDto> kovaSonuclari = [];
        ObservableCollection<SorumlulukMerkezi> merkezler = [];
        List<SorumlulukMerkezi> merkezHam = [];

        ListView kovaListesi = new() { ItemsSource = kovaSonuclari, MaxHeight = 260, SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true };
        kovaListesi.Visibility = Visibility.Collapsed;
        ListView merkezListesi = new() { ItemsSource = merkezler, MaxHeight = 260, SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true, Visibility = Visibility.Collapsed };

        TextBlock uyari = new()
        {
            Opacity = 0.85,
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed
        };

        // An empty PrimaryButtonText hides the primary button; it appears only when a save hits a
        // conflict that can be overridden.
        ContentDialog dialog = new()
        {
            Title = "GR carisi seçin",
            PrimaryButtonText = string.Empty,
            CloseButtonText = "İptal",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        void GeriDugmesiniAyarla()
        {
            dialog.SecondaryButtonText = kovaKodu is not null && !kendiKovasi ? "Geri" : string.Empty;
        }
        // Rebuilds every layer-dependent text and visibility from the current state, so handlers
        // only change state and then call this. A list is shown only in its own layer and only
        // when it has items.
        void KatmaniDuzenle()
        {
            bool kovaKatmani = kovaKodu is null;
            dialog.Title = kovaKatmani ? "GR carisi seçin" : "Müşteri seçin";
            baslik.Text = $"{satir.GorunenAd} ({satir.CariKod})";
            aramaKutusu.PlaceholderText = kovaKatmani ? "GR carisi ara (ünvan veya kod)" : "Müşteri ara";
            string hesabinKendiGrIpucu = satir.GrHesabiMi
                ? "\nHesabın kendi GR carisini de seçebilirsiniz: aynı kovada ikinci bir müşteri varsa o da bu hesaba eklenir, mevcut müşterisi DEĞİŞMEZ."
                : string.Empty;
            // In the centre layer the text depends on the mode. For example, a replace on an
            // account with EkMerkezSayisi 2 says the new main customer is chosen and the 2 added
            // GR customers stay visible.
            aciklama.Text = kovaKatmani
                ? "Bu hesaba bir GR müşterisi eklersiniz. Hesap KENDİ carilerini görmeye devam eder; seçtiğiniz GR müşterisi ÜSTÜNE eklenir."
                    + hesabinKendiGrIpucu
                : ekleme
                    ? "Seçtiğiniz müşteri bu hesaba EKLENİR; hesabın kendi carileri kalır.\n"
                        + $"GR carisi: {(string.IsNullOrWhiteSpace(kovaUnvan) ? kovaKodu : kovaUnvan)} ({kovaKodu})"
                        + (string.Equals(kovaKodu?.Trim(), satir.CariKod.Trim(), StringComparison.OrdinalIgnoreCase)
                            ? " · hesabın kendi GR carisi"
                            : string.Empty)
                    : satir.EkMerkezSayisi > 0
                        ? "Bu GR carisinin altındaki her sorumluluk merkezi ayrı bir müşteridir. Hesabın ASIL müşterisi seçtiğiniz olur; sonradan eklenmiş "
                            + $"{satir.EkMerkezSayisi} GR müşterisini görmeye DEVAM eder."
                        : "Bu GR carisinin altındaki her sorumluluk merkezi ayrı bir müşteridir. Hesap yalnız seçtiğiniz müşteriyi görür.";
            uyari.Text = kovaKatmani
                ? string.Empty
                : ekleme
                    ? "⚠ Seçtiğiniz müşterinin bakiyesi, ekstresi, faturaları ve BİRİM FİYATLARI bu hesaba açılır."
                    : satir.GrMi
                        ? "⚠ Merkez değiştirmek hesabın ASIL müşterisini değiştirir. Müşterinin açık oturumu kapanır, yeniden giriş yapması gerekir."
                            + (satir.EkMerkezSayisi > 0 ? $" Sonradan eklenmiş {satir.EkMerkezSayisi} GR müşterisi KALDIRILMAZ." : " Hesap yalnız yeni müşteriyi görür.")
                        : string.Empty;
            // The warning is collapsed whenever no warning text applies, such as in the search
            // layer or when replacing on a non-GR row.
            uyari.Visibility = uyari.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
            kovaListesi.Visibility = kovaKatmani && kovaSonuclari.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            merkezListesi.Visibility = !kovaKatmani && merkezler.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            GeriDugmesiniAyarla();
        }
        System.Threading.CancellationTokenSource? kovaCts = null;
        TextBlock hataMetni = new()
        {
            Foreground = (Brush)Application.Current.Resources["DangerForegroundBrush"],
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed,
            Margin = new Thickness(2, 0, 2, 10)
        };
        // Layout and focus are applied on Opened, once the dialog is in the visual tree.
        dialog.Opened += (_, _) =>
        {
            KatmaniDuzenle();
            aramaKutusu.Focus(FocusState.Programmatic);
        };

        // Both centre lists are cleared before loading, so centres of a previously opened GR never
        // show while the new list loads or after an error.
        async System.Threading.Tasks.Task KovayiAcAsync(string kova)
        {
            merkezler.Clear();
            merkezHam.Clear();

            durum.Text = "Yükleniyor…";
            KatmaniDuzenle();

            (System.Collections.Generic.IReadOnlyList<SorumlulukMerkezi> liste, string? hata) = await ViewModel.KovaMerkezleriAsync(kova);
            // On error the message goes into durum and the centre list stays empty and collapsed.
            if (hata is { Length: > 0 } h)
            {
                durum.Text = h;
                KatmaniDuzenle();
                return;
            }

            merkezHam.AddRange(liste);
            MerkezleriGoster();
        }

        // Filters in memory: every token of the search text must occur in the normalized centre
        // code, and an empty search keeps all. For example, 3 matches out of 10 shows "3 / 10
        // müşteri".
        void MerkezleriGoster()
        {
            string[] parcalar = TurkceArama.Tokenize(aramaKutusu.Text);
            merkezler.Clear();
            foreach (MineDor.Core.Models.SorumlulukMerkezi m in merkezHam)
            {
                if (parcalar.Length == 0 || TurkceArama.IcerirHepsi(TurkceArama.Normalize(m.SrmrkKodu), parcalar))
                {
                    merkezler.Add(m);
                }
            }

            durum.Text = merkezHam.Count == 0
                ? "Bu GR carisinde sorumluluk merkezi bulunamadı. Müşteri Mikro'da bu hesap altında henüz tanımlanmamış olabilir."
                : merkezler.Count == 0
                    ? "Aramanızla eşleşen müşteri yok."
                    : $"{merkezler.Count} / {merkezHam.Count} müşteri";
            KatmaniDuzenle();
        }

        // In the centre layer typing only refilters locally. In the search layer each keystroke
        // cancels the previous pending search and waits 300 ms, so only the last text in a typing
        // burst reaches the server.
        async void AramaDegisti(object? _, TextChangedEventArgs _args)
        {
            if (kovaKodu is not null)
            {
                MerkezleriGoster();
                return;
            }
            kovaCts?.Cancel();
            System.Threading.CancellationTokenSource cts = new();
            kovaCts = cts;
            string aranan = aramaKutusu.Text;
            try
            {
                await System.Threading.Tasks.Task.Delay(300, cts.Token);
                System.Collections.Generic.IReadOnlyList<MineDor.Api.Client.Dtos.CariDto> sonuc = await ViewModel.GrKovaAraAsync(aranan);
                // GrKovaAraAsync does not take the token, so results that arrive after a newer
                // keystroke are dropped here.
                if (cts.IsCancellationRequested) return;
                kovaSonuclari.Clear();
                foreach (MineDor.Api.Client.Dtos.CariDto c in sonuc) kovaSonuclari.Add(c);
                durum.Text = aranan.Trim().Length < 2 ? "Aramak için en az 2 karakter yazın. Yalnız GR carileri listelenir." : kovaSonuclari.Count == 0 ? "Eşleşen GR carisi yok." : string.Empty;
                KatmaniDuzenle();
            }
            catch (System.Exception) when (cts.IsCancellationRequested)
            {
            }
        }
        aramaKutusu.TextChanged += AramaDegisti;

        // The handler is detached while the box is cleared. Otherwise the change would run
        // MerkezleriGoster on an empty list and show the "no centre found" text before loading
        // starts.
        async void KovaTiklandi(object _, ItemClickEventArgs args)
        {
            if (args.ClickedItem is not MineDor.Api.Client.Dtos.CariDto grCari || string.IsNullOrWhiteSpace(grCari.Kod))
            {
                return;
            }

            kovaKodu = grCari.Kod;
            kovaUnvan = grCari.Unvan ?? string.Empty;
            aramaKutusu.TextChanged -= AramaDegisti;
            aramaKutusu.Text = string.Empty;
            aramaKutusu.TextChanged += AramaDegisti;
            hataMetni.Visibility = Visibility.Collapsed;
            await KovayiAcAsync(kovaKodu);
        }
        kovaListesi.ItemClick += KovaTiklandi;

        async void MerkezTiklandi(object _, ItemClickEventArgs args)
        {
            if (args.ClickedItem is not SorumlulukMerkezi secilen)
            {
                return;
            }

            await MerkeziSecAsync(secilen.SrmrkKodu, false);
        }
        merkezListesi.ItemClick += MerkezTiklandi;

        string? cakisanMerkez = null;

        // ragmen true retries the save while accepting a reported conflict. The conflict case is
        // recognised only by the "çakışmayı onayla" phrase in the error text.
        async System.Threading.Tasks.Task MerkeziSecAsync(string srmrkKodu, bool ragmen)
        {
            hataMetni.Visibility = Visibility.Collapsed;
            MusteriHesapViewModel.GrYazmaSonucu sonuc = await ViewModel.GrDialogKaydetAsync(satir, kovaKodu, srmrkKodu, ekleme, ragmen);
            (bool ok, string hata) = (sonuc.Basarili, sonuc.Hata ?? string.Empty);
            if (!ok)
            {
                if (!ragmen && hata.Contains("çakışmayı onayla", StringComparison.OrdinalIgnoreCase))
                {
                    // The conflicting centre is kept so the primary button can retry it; any other
                    // failure clears it and hides the button again.
                    cakisanMerkez = srmrkKodu;
                    dialog.PrimaryButtonText = "Çakışmaya rağmen ekle (2. müşteri olur)";
                    hataMetni.Text = hata;
                    hataMetni.Visibility = Visibility.Visible;
                    return;
                }
                cakisanMerkez = null;
                dialog.PrimaryButtonText = string.Empty;

                hataMetni.Text = hata;
                hataMetni.Visibility = Visibility.Visible;
                return;
            }

            // Success is recorded before Hide, because the awaited ShowAsync returns once the
            // dialog closes and the method then returns kaydedildi.
            kaydedildi = true;
            dialog.Hide();
        }

        // With no pending conflict the click is not handled here. Otherwise the deferral holds the
        // click until the save finishes, and Cancel keeps the dialog open so a failed retry can
        // show its error; a successful retry closes it through Hide.
        async void PrimaryOnce(ContentDialog _, ContentDialogButtonClickEventArgs args)
        {
            if (string.IsNullOrEmpty(cakisanMerkez))
            {
                return;
            }

            Microsoft.UI.Xaml.Controls.ContentDialogButtonClickDeferral deferral = args.GetDeferral();
            args.Cancel = true;
            await MerkeziSecAsync(cakisanMerkez, true);
            deferral.Complete();
        }

        // The Back button returns to the search layer. Cancel keeps the dialog open, and all layer
        // state is reset, with the search handler detached so clearing the box starts no search.
        void Sifirla(ContentDialog _, ContentDialogButtonClickEventArgs args)
        {
            args.Cancel = true;
            kovaKodu = null;
            kovaUnvan = string.Empty;
            merkezHam.Clear();
            merkezler.Clear();
            kovaSonuclari.Clear();
            cakisanMerkez = null;
            dialog.PrimaryButtonText = string.Empty;
            hataMetni.Visibility = Visibility.Collapsed;
            aramaKutusu.TextChanged -= AramaDegisti;
            aramaKutusu.Text = string.Empty;
            aramaKutusu.TextChanged += AramaDegisti;
            durum.Text = "Aramak için en az 2 karakter yazın. Yalnız GR carileri listelenir.";
            KatmaniDuzenle();
        }

        dialog.Content = new StackPanel
        {
            Spacing = 8,
            Width = 420,
            Children =
            {
                new TextBlock
                {
                    // A note without a title still starts with a line break, because a null title
                    // interpolates as empty; the block is hidden only when both are null.
                    Text = cagiranNotu is null ? cagiranBaslik ?? string.Empty : $"{cagiranBaslik}\n{cagiranNotu}",
                    Opacity = 0.7,
                    TextWrapping = TextWrapping.Wrap,
                    Visibility = cagiranBaslik is null && cagiranNotu is null ? Visibility.Collapsed : Visibility.Visible,
                },
                baslik,
                aciklama,
                hataMetni,
                aramaKutusu,
                kovaListesi,
                merkezListesi,
                uyari,
                durum,
            },
        };

        dialog.PrimaryButtonClick += PrimaryOnce;
        dialog.SecondaryButtonClick += Sifirla;

        // The dialog closes through Cancel, Escape or Hide after a successful save, and only the
        // last of these sets the returned true.
        await dialog.ShowAsync();
        return kaydedildi;
    }
}
