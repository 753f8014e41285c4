/*
 * Shows a modal dialog for entering the number and date of the invoice being returned, helped by a
 * searchable list of the account's invoices that comes through the view model. GosterAsync repeats
 * GosterBirKezAsync, and each pass builds a new set of controls whose local functions share
 * closure state: flags, the latest list response, cancellation sources and the loaded price plan.
 * Typing or picking a row revalidates the input. Picking a row also starts loading a price plan
 * for that invoice. Save writes the reference first and then, if chosen, applies the plan's
 * prices. A pass that returns true runs CariDegistirAsync and then reopens the dialog.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Core.Zaman;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.System;
using BelgeCariTur = MineDor.Core.Models.BelgeCariTuru;
using BelgeTasimaHedefi = MineDor.Core.Models.BelgeTasimaHedefi;

namespace MineDor.Desktop.Controls;

/// <summary>
/// İade e-faturasında iade edilen faturanın numarası ve tarihi. Bilgi Mikro'nun e-Belge kaydına
/// yazılır. Carinin faturalarından aranabilir bir liste sunar; listeden seçilen faturanın kalem
/// fiyatları istenirse kalemlere uygulanır.
/// </summary>
internal static class IadeReferansDialog
{
    /// <summary>Yazarken gelen istek için bekleme; her tuş vuruşu için sorgu gitmesin diye.</summary>
    private const int AramaGecikmesiMs = 350;
    /// <summary>
    /// Upper bound for the search box's MaxLength.
    /// </summary>
    private const int AraAzami = 40;
    /// <summary>
    /// Maximum height of the invoice list; longer lists scroll inside it.
    /// </summary>
    private const double ListeYuksekligi = 232;

    /// <summary>
    /// Diyalogu gösterir. "Cariyi değiştir…" seçildiyse cari taşıma akışı çalışır ve diyalog
    /// yeniden açılır.
    /// </summary>
    public static async Task GosterAsync(XamlRoot xamlRoot, FiyatlandirmaViewModel vm)
    {
        // Each pass builds a brand-new dialog. The loop ends on save or cancel, because
        // GosterBirKezAsync returns true only when the account-change link closed the dialog.
        while (await GosterBirKezAsync(xamlRoot, vm))
        {
            // Runs while no dialog from this class is open, so the move flow can show its own
            // dialogs. Its exceptions are caught inside, so the loop always goes on to reopen.
            await CariDegistirAsync(xamlRoot, vm);
        }
    }

    /// <summary>
    /// Belgeyi başka bir cariye taşıma akışı; sonuç bilgi mesajına yazılır.
    /// </summary>
    private static async Task CariDegistirAsync(XamlRoot xamlRoot, FiyatlandirmaViewModel vm)
    {
        try
        {
            // The resolved target may be null. The flow then ends without a message, the same as
            // when the view model has no account code.
            BelgeTasimaHedefi? hedef = BelgeCariTur.Coz(63);
            string? kaynakCari = vm.CariKod;
            if (hedef is null || string.IsNullOrEmpty(kaynakCari))
            {
                return;
            }

            // A null notice means the move flow produced nothing to report, and the info message
            // is left unchanged.
            BelgeCariTasimaBildirim? bildirim = await BelgeCariTasimaDialog.AkisAsync(
                xamlRoot, hedef, vm.BelgeSeri, vm.BelgeSira, kaynakCari, vm.KartUnvan);
            if (bildirim is null)
            {
                return;
            }

            // The document is reloaded only after a real move with a new code. The view model's
            // bool says whether reloading under the new account worked, and a hint is appended
            // when it did not.
            if (bildirim.Tasindi && !string.IsNullOrEmpty(bildirim.YeniCariKod))
            {
                bool acildi = await vm.CariTasindiAsync(bildirim.YeniCariKod);
                vm.BilgiMesaji = acildi
                    ? bildirim.Mesaj
                    : bildirim.Mesaj + " Kağıt yeni cariyle yeniden yüklenemedi — listeye dönüp açın.";
            }
            else
            {
                // No move happened, so the notice's title and message are shown together.
                vm.BilgiMesaji = bildirim.Baslik + ": " + bildirim.Mesaj;
            }
        }
        catch (Exception ex)
        {
            // Any failure in the flow or the reload is logged and turned into an info message
            // instead of propagating to GosterAsync.
            HataBildir.Sessiz(ex, "CariDegistirAsync");
            vm.BilgiMesaji = "Cari değiştirilemedi: " + HataBildir.Mesaj(ex, "CariDegistirAsync");
        }
    }

    /// <summary>
    /// Builds and shows one dialog. It returns true only when the account-change link hid the
    /// dialog, and false after save or cancel.
    /// </summary>
    private static async Task<bool> GosterBirKezAsync(XamlRoot xamlRoot, FiyatlandirmaViewModel vm)
    {
        // Read once per pass. It is the default year for dates typed without a year and the
        // reference day for validation.
        DateOnly bugun = TrZaman.Bugun();
        // Values saved on the document when the pass starts. Dogrula and KaydetTiklandi compare
        // the boxes against these to decide whether the reference changed.
        string? kayitliNo = vm.IadeReferansNo;
        DateOnly? kayitliTarih = vm.IadeReferansTarihi;

        TextBox noKutu = new()
        {
            Header = "Fatura numarası",
            PlaceholderText = "Örn. MET2026000007762",
            MaxLength = 25,
            IsSpellCheckEnabled = false,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Text = kayitliNo ?? "",
        };
        // Selecting everything on focus lets a newly typed value replace the old one in one go.
        noKutu.GotFocus += static (s, _) => ((TextBox)s).SelectAll();

        // The saved date, if any, is shown in the same text form that VadeTarihGirdi.Yaz produces
        // and that Secilen later compares against.
        TextBox tarihKutu = new()
        {
            Header = "Fatura tarihi",
            PlaceholderText = "gg.aa.yyyy",
            MaxLength = 10,
            IsSpellCheckEnabled = false,
            Width = 140,
            HorizontalAlignment = HorizontalAlignment.Left,
            Text = kayitliTarih.HasValue ? VadeTarihGirdi.Yaz(kayitliTarih.Value) : "",
        };
        tarihKutu.GotFocus += static (s, _) => ((TextBox)s).SelectAll();

        // The number box takes the remaining width and the date box keeps its fixed width in the
        // auto column.
        Grid satir = new() { ColumnSpacing = 12 };
        satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        satir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(tarihKutu, 1);
        satir.Children.Add(noKutu);
        satir.Children.Add(tarihKutu);

        TextBlock aciklama = new()
        {
            Text = "İADE tipli e-faturada iade edilen faturanın numarası ve tarihi zorunludur; bilgi Mikro'nun e-Belge kaydına yazılır. Listeden bir fatura seçince numara ve tarih kendiliğinden dolar; kalem fiyatları da o faturadaki gibi yapılabilir (Mikro'ya Yeniden Yaz ile gider). Yıl yazılmazsa bu yıl alınır. İki alanı da boşaltıp kaydederseniz kayıtlı bilgi silinir.",
            TextWrapping = TextWrapping.Wrap,
            FontSize = 11,
            Foreground = TemaFircalari.YaziIkincil,
        };

        // Filled by Dogrula with validation text. It is shown only once either box has content.
        TextBlock uyari = new()
        {
            TextWrapping = TextWrapping.Wrap,
            FontSize = 12,
            Visibility = Visibility.Collapsed,
            Foreground = (Brush)Application.Current.Resources["SystemFillColorCautionBrush"],
        };

        // Shows save errors from KaydetTiklandi. It is selectable so the message can be copied,
        // and any edit or list pick hides it again.
        TextBlock hata = new()
        {
            TextWrapping = TextWrapping.Wrap,
            IsTextSelectionEnabled = true,
            Visibility = Visibility.Collapsed,
            Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
        };

        // ——— Liste (öneri): carinin faturaları ———
        TextBlock baslik = new()
        {
            Text = "Carinin faturalarından seç",
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
        };

        // Each text change here starts a delayed reload of the candidate list with the typed text
        // as the search.
        TextBox araKutu = new()
        {
            PlaceholderText = "Fatura no ara",
            Width = 190,
            HorizontalAlignment = HorizontalAlignment.Right,
            MaxLength = AraAzami,
            IsSpellCheckEnabled = false,
        };
        AutomationProperties.SetName(araKutu, "Faturalarda numara ara");

        Grid altSatir = new() { ColumnSpacing = 12 };
        altSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        altSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(araKutu, 1);
        altSatir.Children.Add(baslik);
        altSatir.Children.Add(araKutu);

        // Turned on and off only through Busy while a list request is running.
        ProgressRing halka = new()
        {
            Width = 16,
            Height = 16,
            IsActive = false,
            Visibility = Visibility.Collapsed,
        };
        TextBlock durum = new()
        {
            FontSize = 11,
            TextWrapping = TextWrapping.Wrap,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = TemaFircalari.YaziIkincil,
        };
        // Made visible only by Durum when a list load failed and can be retried.
        HyperlinkButton yenidenDene = new()
        {
            Content = "Yeniden dene",
            FontSize = 11,
            Padding = new Thickness(0),
            VerticalAlignment = VerticalAlignment.Center,
            Visibility = Visibility.Collapsed,
        };

        Grid durumSatiri = new() { ColumnSpacing = 8 };
        durumSatiri.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        durumSatiri.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        durumSatiri.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(durum, 1);
        Grid.SetColumn(yenidenDene, 2);
        durumSatiri.Children.Add(halka);
        durumSatiri.Children.Add(durum);
        durumSatiri.Children.Add(yenidenDene);

        // Stays collapsed until a response with at least one candidate arrives. The frame around
        // it follows its visibility.
        ListView liste = new()
        {
            SelectionMode = ListViewSelectionMode.Single,
            MaxHeight = ListeYuksekligi,
            Visibility = Visibility.Collapsed,
        };
        AutomationProperties.SetName(liste, "Carinin faturaları");
        Border listeCerceve = new()
        {
            BorderBrush = TemaFircalari.KartKenar,
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4),
            Visibility = Visibility.Collapsed,
            Child = liste,
        };

        // Checked by default. It is shown only when a loaded plan has at least one line whose
        // price differs.
        CheckBox fiyatKutusu = new()
        {
            Content = "Kalem fiyatını bu faturadaki gibi yap",
            IsChecked = true,
            Visibility = Visibility.Collapsed,
            Margin = new Thickness(0, 4, 0, 0),
        };
        AutomationProperties.SetName(fiyatKutusu, "Kalem fiyatını seçili faturadaki gibi yap");

        TextBlock fiyatOzet = new()
        {
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed,
        };
        TextBlock fiyatDurum = new()
        {
            FontSize = 11,
            TextWrapping = TextWrapping.Wrap,
            Foreground = TemaFircalari.YaziIkincil,
            Visibility = Visibility.Collapsed,
        };
        // Hidden unless FiyatPaneliniGuncelle has a checkbox to show or a status line to display.
        StackPanel fiyatPaneli = new()
        {
            Spacing = 4,
            Visibility = Visibility.Collapsed,
        };
        fiyatPaneli.Children.Add(fiyatKutusu);
        fiyatPaneli.Children.Add(fiyatOzet);
        fiyatPaneli.Children.Add(fiyatDurum);

        // "Cariyi değiştir…" diyalogu kapatır; GosterAsync bunu dönüş değerinden okur.
        bool cariIstendi = false;

        // Declared before it is assigned so the link's click handler and the local functions can
        // capture it. Every one of them runs only after the assignment below.
        ContentDialog dialog;

        Grid ustSatir = new() { ColumnSpacing = 12 };
        ustSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        ustSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        ustSatir.Children.Add(new TextBlock
        {
            Text = vm.KartSeriSira + " · " + vm.KartUnvan,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.Wrap,
            VerticalAlignment = VerticalAlignment.Center,
        });
        // Yalnız geliştirici rolünde.
        HyperlinkButton? cariDegistirdi = null;
        // Without the role the link is never built, cariDegistirdi stays null and no click handler
        // is attached, so this pass can only return false.
        if (RolGuard.IsGelistirici())
        {
            // Kağıtta yazılmamış fiyat değişikliği varken taşıma kapalı.
            bool bobinKilitli = vm.KullaniciDegisikligi;
            // The enabled state is decided once, when the dialog is built. A change in
            // vm.KullaniciDegisikligi while the dialog is open does not update it.
            cariDegistirdi = new HyperlinkButton
            {
                Content = "Cariyi değiştir…",
                FontSize = 12,
                Padding = new Thickness(4, 0, 4, 0),
                VerticalAlignment = VerticalAlignment.Center,
                IsEnabled = !bobinKilitli,
            };
            ToolTipService.SetToolTip(cariDegistirdi, bobinKilitli
                ? "Kağıtta yazılmamış fiyat değişikliği var: önce Yeniden Yaz'a basın ya da Geri Al ile geri alın."
                : "Belgeyi aynı muhasebe kodlu başka cariye taşır (iade yanlış karta kesildiyse).");
            AutomationProperties.SetName(cariDegistirdi, "Belgenin carisini değiştir");
            Grid.SetColumn(cariDegistirdi, 1);
            ustSatir.Children.Add(cariDegistirdi);
        }

        StackPanel panel = new()
        {
            Spacing = 10,
            MinWidth = 560,
        };
        panel.Children.Add(ustSatir);
        panel.Children.Add(satir);
        panel.Children.Add(uyari);
        panel.Children.Add(hata);
        // Iki blogu ayirir.
        panel.Children.Add(new Border { Height = 1, Background = TemaFircalari.KartKenar, Margin = new Thickness(0, 2, 0, 0) });
        panel.Children.Add(altSatir);
        panel.Children.Add(durumSatiri);
        panel.Children.Add(listeCerceve);
        panel.Children.Add(fiyatPaneli);
        panel.Children.Add(aciklama);

        // The dialog has a primary and a close button only. DiyalogStili.ButonDili gets three
        // DiyalogRol values for its button styling.
        dialog = DiyalogStili.ButonDili(new ContentDialog
        {
            Title = "İade edilen fatura",
            Content = panel,
            PrimaryButtonText = "Kaydet",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        }, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // Overrides the theme's maximum dialog width with 680 so the panel's 560 minimum width
        // fits inside it.
        dialog.Resources["ContentDialogMaxWidth"] = 680.0;

        if (cariDegistirdi is not null)
        {
            // The handler is a local function so it can set cariIstendi before hiding. Hiding ends
            // ShowAsync, and the pass then returns the flag.
            cariDegistirdi.Click += CariDegistirTiklandi;

            void CariDegistirTiklandi(object s, RoutedEventArgs e)
            {
                cariIstendi = true;
                dialog.Hide();
            }
        }

        // ——— Akış durumu ———
        bool mesgul = false;        // kaydetme boyunca girdi ve düğme kilitli
        // Guards only the two TextChanging handlers, so their own writes to Text do not run them
        // again.
        bool yaziliyor = false;     // kendi yazdığımız Text için döngü koruması
        bool dolduruluyor = false;  // listeden seçim kutuları doldururken girdi olayı atlanır
        // Set while code rebuilds the list or changes its selection, so ListeSecimiDegisti ignores
        // those SelectionChanged events and does not overwrite the boxes.
        bool secimUygulaniyor = false;
        // Set by the Closed handler. Async work that finishes later checks it and leaves the
        // controls alone.
        bool kapandi = false;
        // Latest successful candidate response. Secilen looks the number up in it, and a failed
        // load sets it back to null.
        IadeFaturaAdaylariYanitDto? yanit = null;
        // Source of the current list request. A new Yenile cancels the previous one, and identity
        // with this field decides which call may update the controls.
        CancellationTokenSource? istek = null;
        // Key of the invoice whose plan is loaded or loading. PlaniDenetle and FiyatDurumu compare
        // it with the key of the invoice the boxes currently match.
        string? planAnahtari = null;
        FiyatlandirmaViewModel.IadeFiyatPlaniSonucu? planSonucu = null;
        bool planYukleniyor = false;
        CancellationTokenSource? planIstek = null;

        // Tarih kutusunu okur: boşsa tarih yok, okunamıyorsa hata metni döner.
        (DateOnly? Tarih, string? TarihHatasi) Okunan()
        {
            // An empty box is not an error here. Whether a missing date is acceptable is left to
            // IadeReferansGirdisi.Degerlendir.
            string tarihMetni = tarihKutu.Text.Trim();
            if (tarihMetni.Length == 0)
            {
                return (null, null);
            }

            // The current year is passed so a date typed without a year can still be read, as the
            // help text says.
            DateOnly? okunan = VadeTarihGirdi.Coz(tarihMetni, bugun.Year);
            return okunan is { } t
                ? (t, null)
                : (null, "Tarih gg.aa.yyyy biçiminde ve geçerli olmalı.");
        }

        void Dogrula()
        {
            // Runs first so a changed selection drops the old plan before FiyatDurumu is read
            // further down.
            PlaniDenetle();

            (DateOnly? tarih, string? tarihHatasi) = Okunan();
            IadeReferansGirdisi.Sonuc tam = IadeReferansGirdisi.Degerlendir(noKutu.Text, tarih, bugun, vm.IadeBelgeTarihi);

            // Yarım yazılan alanlar kırmızı içeri uçmasın: kutu dolmaya başlayınca hata göster,
            // ikisi de boşken sus — etiketler zaten ne istendiğini söylüyor.
            bool dolumVar = noKutu.Text.Trim().Length > 0 || tarihKutu.Text.Trim().Length > 0;
            // A date that cannot be read takes priority over the evaluator's own message.
            string? hataMetni = tarihHatasi ?? (tam.Gecerli ? null : tam.Hata);
            uyari.Text = hataMetni ?? string.Empty;
            uyari.Visibility = dolumVar && hataMetni is not null ? Visibility.Visible : Visibility.Collapsed;

            // Compares the evaluated input with the values saved when the pass started. Clearing
            // both boxes counts as a change only when something was saved before.
            bool referansDegisti = IadeReferansGirdisi.DegistiMi(kayitliNo, kayitliTarih, tam);
            bool fiyatUygulanabilir = tam.Gecerli && FiyatDurumu();

            // Save is enabled only when nothing is being saved, the date can be read, and there is
            // work to do. For example, with an unchanged reference and a plan with three differing
            // lines the caption is "Fiyatı uygula". Unchecking the price box then disables the
            // button.
            dialog.IsPrimaryButtonEnabled = !mesgul && tarihHatasi is null && (referansDegisti || fiyatUygulanabilir);
            dialog.PrimaryButtonText = mesgul ? "Kaydediliyor…"
                : fiyatUygulanabilir ? (referansDegisti ? "Kaydet ve fiyatı uygula" : "Fiyatı uygula")
                : tam.Gecerli && tam.Temizle && kayitliNo is not null ? "Referansı Temizle"
                : "Kaydet";
        }

        // True only when the box is checked, the plan loaded with at least one differing line, and
        // its key still matches the invoice the boxes identify. Editing the number after picking a
        // row therefore stops the plan from being applied.
        bool FiyatDurumu() => fiyatKutusu.IsChecked == true && planSonucu is { Basarili: true, FarkliSayisi: > 0 }
            && planAnahtari is not null && planAnahtari == PlanAnahtari(Secilen());

        void FiyatPaneliniGuncelle()
        {
            // Copies the shared field into a local so every check below reads the same result.
            FiyatlandirmaViewModel.IadeFiyatPlaniSonucu? sonuc = planSonucu;
            // A loading plan counts as having no decisions, so the checkbox and preview hide while
            // a new plan is read.
            bool kararVar = !planYukleniyor && sonuc is not null && sonuc.Basarili && sonuc.Plan.Kararlar.Count > 0;
            bool uygulanabilir = kararVar && sonuc!.FarkliSayisi > 0;
            fiyatKutusu.Visibility = uygulanabilir ? Visibility.Visible : Visibility.Collapsed;
            fiyatOzet.Visibility = fiyatKutusu.Visibility;
            if (uygulanabilir)
            {
                // Each preview line of the plan goes on its own line under the checkbox.
                fiyatOzet.Text = string.Join("\n", sonuc!.Onizleme);
            }

            string? metin = null;
            bool sorun = false;
            if (planYukleniyor)
            {
                metin = "Faturadaki fiyatlar okunuyor…";
            }
            else if (sonuc is not null && !sonuc.Basarili)
            {
                metin = sonuc.Hata;
                sorun = true;
            }
            else if (sonuc is not null && sonuc.Basarili)
            {
                // There are at most two parts: the note that prices already match, and the text
                // about skipped lines.
                List<string> parcalar = new(2);
                if (kararVar && sonuc.FarkliSayisi == 0)
                {
                    parcalar.Add("Kalem fiyatları zaten bu faturadaki gibi.");
                }

                if (sonuc.AtlananMetni is not null)
                {
                    parcalar.Add(sonuc.AtlananMetni);
                }

                if (parcalar.Count > 0)
                {
                    metin = string.Join(" ", parcalar);
                    // Only skipped lines turn the status into caution colour. The "already the
                    // same" note alone stays in the secondary colour.
                    sorun = sonuc.AtlananMetni is not null;
                }
            }

            fiyatDurum.Text = metin ?? string.Empty;
            fiyatDurum.Foreground = sorun
                ? (Brush)Application.Current.Resources["SystemFillColorCautionBrush"]
                : TemaFircalari.YaziIkincil;
            fiyatDurum.Visibility = metin is null ? Visibility.Collapsed : Visibility.Visible;
            fiyatPaneli.Visibility = uygulanabilir || metin is not null ? Visibility.Visible : Visibility.Collapsed;
        }

        // Seçili fatura değiştiyse eski fiyat planı bırakılır, yenisi istenir.
        void PlaniDenetle()
        {
            // The key is taken from the boxes' current match, not from the list selection, because
            // the boxes can be typed by hand.
            IadeFaturaAdayiDto? aday = Secilen();
            string? anahtar = PlanAnahtari(aday);
            // The same key, including null on both sides, means the invoice has not changed, and a
            // load already running is kept.
            if (anahtar == planAnahtari)
            {
                return;
            }

            // The old load is cancelled and the state reset before any new load starts. PlaniYukle
            // also checks the key and the source, so an old result is never shown.
            planIstek?.Cancel();
            planIstek = null;
            planAnahtari = anahtar;
            planSonucu = null;
            planYukleniyor = false;
            FiyatPaneliniGuncelle();
            if (aday is not null)
            {
                // Started without awaiting. Its result reaches the UI only through the checks at
                // the end of PlaniYukle.
                _ = PlaniYukle(aday, anahtar!);
            }
        }

        async Task PlaniYukle(IadeFaturaAdayiDto aday, string anahtar)
        {
            // Each load has its own source. planIstek still pointing to it is what marks this load
            // as the current one.
            CancellationTokenSource bu = new();
            planIstek = bu;
            planYukleniyor = true;
            FiyatPaneliniGuncelle();
            FiyatlandirmaViewModel.IadeFiyatPlaniSonucu? sonuc = null;
            try
            {
                // Cancellation leaves sonuc null, and the check below then drops it.
                sonuc = await vm.IadeFaturaFiyatPlaniAsync(aday, bu.Token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                HataBildir.Sessiz(ex, "GosterBirKezAsync");
                // Other errors become a failed result with a message, so the panel tells the user
                // to enter prices by hand.
                sonuc = FiyatlandirmaViewModel.IadeFiyatPlaniSonucu.Basarisiz("Faturadaki fiyatlar okunamadı. Fiyatı elle girebilirsiniz.");
            }

            // The result is dropped if the dialog closed, this load was cancelled or replaced, or
            // the matched invoice changed. The newer load or reset owns the panel then.
            if (kapandi || sonuc is null || bu.IsCancellationRequested
                || !ReferenceEquals(planIstek, bu) || planAnahtari != anahtar)
            {
                return;
            }

            planIstek = null;
            planYukleniyor = false;
            planSonucu = sonuc;
            FiyatPaneliniGuncelle();
            // Revalidates because the arriving plan can enable the button or change its caption.
            Dogrula();
        }

        // Seçili fatura, numara ve tarih kutularının yanıttaki bir adayla eşleşmesinden okunur.
        IadeFaturaAdayiDto? Secilen()
        {
            // The candidate is found by number through NumaradanBul. Its ISO day must then format
            // exactly to the trimmed date box text. If the number matches but the typed date
            // differs, the result is null.
            IadeFaturaAdayiDto? oge = (yanit?.NumaradanBul(noKutu.Text));
            return oge is not null
                && IadeReferansGirdisi.IsoGun(oge.Tarih) is { } gun
                && VadeTarihGirdi.Yaz(gun) == tarihKutu.Text.Trim()
                ? oge
                : null;
        }

        void ListeyiGorunurYap()
        {
            // Mirrors the boxes into the list. It selects and scrolls to the row whose Tag is the
            // matched candidate, or clears the selection when nothing matches. Rows are matched by
            // reference, so only rows built from the current response can match.
            IadeFaturaAdayiDto? hedef = Secilen();
            ListViewItem? oge = hedef is null ? null
                : liste.Items.OfType<ListViewItem>().FirstOrDefault(i => ReferenceEquals(i.Tag, hedef));
            if (ReferenceEquals(liste.SelectedItem, oge))
            {
                return;
            }

            // The flag keeps this code-driven selection from running ListeSecimiDegisti, which
            // would write the boxes again.
            secimUygulaniyor = true;
            try
            {
                liste.SelectedItem = oge;
                if (oge is not null)
                {
                    liste.ScrollIntoView(oge);
                }
            }
            finally
            {
                secimUygulaniyor = false;
            }
        }

        void Busy(bool acik)
        {
            // Activity and visibility are switched together so a stopped ring takes no space.
            halka.IsActive = acik;
            halka.Visibility = acik ? Visibility.Visible : Visibility.Collapsed;
        }

        void Durum(string metin, bool sorun, bool tekrarDenenebilir)
        {
            // sorun picks caution colour over the secondary text colour. tekrarDenenebilir shows
            // or hides the retry link.
            durum.Text = metin;
            durum.Foreground = sorun
                ? (Brush)Application.Current.Resources["SystemFillColorCautionBrush"]
                : TemaFircalari.YaziIkincil;
            yenidenDene.Visibility = tekrarDenenebilir ? Visibility.Visible : Visibility.Collapsed;
        }

        void ListeyiDoldur(IadeFaturaAdaylariYanitDto y)
        {
            // Clearing and refilling the items changes the selection, so the flag keeps those
            // events from touching the boxes.
            secimUygulaniyor = true;
            try
            {
                liste.Items.Clear();
                foreach (IadeFaturaAdayiDto oge in y.Adaylar)
                {
                    // The response's return line count goes to every row so each one can build its
                    // shared-line badge.
                    liste.Items.Add(SatirKur(oge, y.IadeKalemSayisi));
                }
            }
            finally
            {
                secimUygulaniyor = false;
            }

            // An empty response hides the list and its frame. The status text from DurumMetni is
            // still shown.
            liste.Visibility = y.Adaylar.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            listeCerceve.Visibility = liste.Visibility;
            // The rebuilt rows are new objects, so the row that matches the boxes is found and
            // selected again before revalidating.
            ListeyiGorunurYap();
            Dogrula();
        }

        void ListeyiBosalt()
        {
            secimUygulaniyor = true;
            try
            {
                // The flag keeps the selection change caused by clearing the items from reaching
                // ListeSecimiDegisti.
                liste.Items.Clear();
            }
            finally
            {
                secimUygulaniyor = false;
            }

            liste.Visibility = Visibility.Collapsed;
            listeCerceve.Visibility = Visibility.Collapsed;
            Dogrula();
        }

        async Task Yenile(string? ara, bool gecikmeli)
        {
            // Loads candidates for a search text, with an optional wait first. Each call cancels
            // the one before it and becomes the current one through istek.
            CancellationTokenSource bu = new();
            istek?.Cancel();
            istek = bu;
            Busy(true);
            Durum("", false, false);

            try
            {
                if (gecikmeli)
                {
                    // The wait can be cancelled, so a keystroke within 350 ms cancels this call
                    // before any request is sent.
                    await Task.Delay(AramaGecikmesiMs, bu.Token);
                }

                FiyatlandirmaViewModel.IadeAdayListesi gelen = await vm.IadeFaturaAdaylariAsync(ara, bu.Token);
                // Checked again after the await, because closing or a newer call may have
                // cancelled this one while the view model call was finishing.
                if (kapandi || bu.IsCancellationRequested)
                {
                    return;
                }

                if (!gelen.Basarili || gelen.Yanit is null)
                {
                    yanit = null;
                    ListeyiBosalt();
                    // Failed loads empty the list and show the view model's message, or a general
                    // one, with the retry link.
                    Durum(string.IsNullOrWhiteSpace(gelen.Hata) ? "Fatura listesi alınamadı." : gelen.Hata, true, true);
                    return;
                }

                yanit = gelen.Yanit;
                ListeyiDoldur(yanit);
                Durum(yanit.DurumMetni(ara), false, false);
            }
            catch (OperationCanceledException)
            {
                // Yeni tuş vuruşu ya da kapanma: bakacak bir şey kalmadı.
            }
            catch (Exception ex)
            {
                HataBildir.Sessiz(ex, "GosterBirKezAsync");
                // Only the current call reports a failure. A call that was replaced stays silent.
                if (!kapandi && ReferenceEquals(istek, bu))
                {
                    yanit = null;
                    ListeyiBosalt();
                    // The status text is empty but shown in caution colour, and the retry link is
                    // offered.
                    Durum(string.Empty, true, true);
                }
            }
            finally
            {
                // Only the current call stops the ring. A cancelled older call leaves it running
                // for the newer one.
                if (!kapandi && ReferenceEquals(istek, bu))
                {
                    Busy(false);
                }
            }
        }

        void ListeSecimiDegisti(object sender, SelectionChangedEventArgs _)
        {
            // A user pick copies the row's number and date into the boxes. Code-driven selection
            // changes, picks made while saving, and deselection are ignored.
            if (secimUygulaniyor || mesgul || liste.SelectedItem is not ListViewItem secilen
                || secilen.Tag is not IadeFaturaAdayiDto aday)
            {
                return;
            }

            // Set while both boxes are written so GirdiDegisti skips validating a half-filled
            // state. Dogrula runs once after both writes.
            dolduruluyor = true;
            try
            {
                noKutu.Text = aday.BelgeNo;
                // If the candidate's date cannot be read as an ISO day, the date box is cleared.
                tarihKutu.Text = IadeReferansGirdisi.IsoGun(aday.Tarih) is { } t
                    ? VadeTarihGirdi.Yaz(t) : string.Empty;
            }
            finally
            {
                dolduruluyor = false;
            }

            // A new pick makes any earlier save error out of date.
            hata.Visibility = Visibility.Collapsed;
            Dogrula();
        }

        void AraDegisti(object sender, TextChangedEventArgs e)
        {
            // Waits before the request so fast typing sends only the last text.
            _ = Yenile(araKutu.Text, gecikmeli: true);
        }

        void AraTusBasildi(object _, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                // Arama kutusunda Enter diyalogun varsayılan düğmesini tetiklemesin.
                e.Handled = true;
            }
        }

        void Tekrarla(object sender, RoutedEventArgs e)
        {
            // A retry reuses the current search text and sends the request without waiting.
            _ = Yenile(araKutu.Text, gecikmeli: false);
        }

        // Uppercases the number while it is being typed and keeps the caret where it was.
        // Math.Clamp keeps the caret inside the new text.
        void NoBuyukHarf(TextBox sender, TextBoxTextChangingEventArgs _)
        {
            if (yaziliyor)
            {
                return;
            }

            string metin = noKutu.Text;
            string buyuk = metin.ToUpperInvariant();
            if (buyuk == metin)
            {
                return;
            }

            int imlec = noKutu.SelectionStart;
            yaziliyor = true;
            noKutu.Text = buyuk;
            noKutu.SelectionStart = Math.Clamp(imlec, 0, buyuk.Length);
            yaziliyor = false;
        }

        // Reformats the date text with VadeTarihGirdi.Bicimle. GirdiImleci.Tasi works out where
        // the caret goes in the reformatted text, using the dot as the separator.
        void TarihBicimle(TextBox sender, TextBoxTextChangingEventArgs _)
        {
            if (yaziliyor)
            {
                return;
            }

            string metin = tarihKutu.Text;
            string bicimli = VadeTarihGirdi.Bicimle(metin);
            if (bicimli == metin)
            {
                return;
            }

            int imlec = GirdiImleci.Tasi(metin, tarihKutu.SelectionStart, bicimli, '.');
            yaziliyor = true;
            tarihKutu.Text = bicimli;
            tarihKutu.SelectionStart = Math.Clamp(imlec, 0, bicimli.Length);
            yaziliyor = false;
        }

        void TarihTamamla(object sender, RoutedEventArgs _)
        {
            // When focus leaves the box, a partial date is completed with the current year.
            string tamam = VadeTarihGirdi.Tamamla(tarihKutu.Text, bugun.Year);
            if (tamam == tarihKutu.Text)
            {
                return;
            }

            yaziliyor = true;
            tarihKutu.Text = tamam;
            yaziliyor = false;
            // Runs Dogrula right away so the button reflects the completed date.
            Dogrula();
        }

        // Shared by both boxes. It hides any save error, revalidates, which may start a plan load,
        // and then syncs the list selection to the boxes.
        void GirdiDegisti(object sender, object e)
        {
            if (dolduruluyor)
            {
                return;
            }

            hata.Visibility = Visibility.Collapsed;
            Dogrula();
            ListeyiGorunurYap();
        }

        void DiyalogAcildi(ContentDialog sender, ContentDialogOpenedEventArgs args)
        {
            // Runs after the dialog opens, so focus can go to the number box and the first load
            // starts with no search text and no wait.
            noKutu.Focus(FocusState.Programmatic);
            _ = Yenile(null, gecikmeli: false);
        }

        void DiyalogKapandi(ContentDialog sender, ContentDialogClosedEventArgs _)
        {
            // Marks the dialog closed and cancels both requests so results that arrive later are
            // dropped.
            kapandi = true;
            istek?.Cancel();
            planIstek?.Cancel();
        }

        async void KaydetTiklandi(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // The dialog stays open unless every step below succeeds. The deferral keeps
            // ContentDialog waiting for that decision across the awaits.
            args.Cancel = true;
            if (mesgul)
            {
                return;
            }

            // Input is evaluated again here instead of trusting the last Dogrula. A date that
            // cannot be read becomes null.
            DateOnly? tarih = Okunan().Tarih;
            IadeReferansGirdisi.Sonuc tam = IadeReferansGirdisi.Degerlendir(noKutu.Text, tarih, bugun, vm.IadeBelgeTarihi);
            bool referansYaz = IadeReferansGirdisi.DegistiMi(kayitliNo, kayitliTarih, tam);
            IadeFaturaAdayiDto? aday = Secilen();
            // The plan is captured before the inputs are locked and is used only for valid input
            // while FiyatDurumu holds.
            IadeFiyatAktarimi.Plan? fiyatPlani = tam.Gecerli && FiyatDurumu() ? planSonucu?.Plan : null;
            ContentDialogButtonClickDeferral erteleme = args.GetDeferral();
            // mesgul together with the disabled inputs blocks a second save and list picks until
            // the finally block.
            mesgul = true;
            noKutu.IsEnabled = false;
            tarihKutu.IsEnabled = false;
            araKutu.IsEnabled = false;
            liste.IsEnabled = false;
            fiyatKutusu.IsEnabled = false;
            hata.Visibility = Visibility.Collapsed;
            Dogrula();
            try
            {
                // The reference is written first. If that fails, prices are not applied and the
                // dialog stays open showing the error.
                if (referansYaz)
                {
                    FiyatlandirmaViewModel.IadeReferansSonucu kayit = await vm.IadeReferansKaydetAsync(noKutu.Text, tarih);
                    if (!kayit.Basarili)
                    {
                        hata.Text = string.IsNullOrWhiteSpace(kayit.Hata) ? "İade edilen fatura kaydedilemedi." : kayit.Hata;
                        hata.Visibility = Visibility.Visible;
                        return;
                    }
                }

                if (fiyatPlani is not null && aday is not null)
                {
                    try
                    {
                        // The view model also receives the invoice number and whether the
                        // reference was written in this same save.
                        vm.IadeFaturaFiyatiniUygula(fiyatPlani, aday.BelgeNo, referansYaz);
                    }
                    catch (Exception ex)
                    {
                        HataBildir.Sessiz(ex, "GosterBirKezAsync");
                        hata.Text = "Fiyat uygulanamadı: " + HataBildir.Mesaj(ex, "GosterBirKezAsync");
                        hata.Visibility = Visibility.Visible;
                        return;
                    }
                }

                // Clearing Cancel is the only path that lets the dialog close after Save.
                args.Cancel = false;
            }
            finally
            {
                // Runs on success and failure alike. It unlocks the inputs, restores the caption
                // through Dogrula, and completes the deferral so the dialog acts on Cancel.
                mesgul = false;
                noKutu.IsEnabled = true;
                tarihKutu.IsEnabled = true;
                araKutu.IsEnabled = true;
                liste.IsEnabled = true;
                fiyatKutusu.IsEnabled = true;
                Dogrula();
                erteleme.Complete();
            }
        }

        // Handlers are attached only after every local function and the dialog exist.
        liste.SelectionChanged += ListeSecimiDegisti;
        araKutu.TextChanged += AraDegisti;
        araKutu.KeyDown += AraTusBasildi;
        yenidenDene.Click += Tekrarla;
        noKutu.TextChanging += NoBuyukHarf;
        tarihKutu.TextChanging += TarihBicimle;
        tarihKutu.LostFocus += TarihTamamla;
        // The lambdas fit TextChanged's signature to GirdiDegisti's object parameters.
        noKutu.TextChanged += (s, e) => GirdiDegisti(s, e);
        tarihKutu.TextChanged += (s, e) => GirdiDegisti(s, e);
        // Toggling the box changes FiyatDurumu, so the button and caption are recomputed.
        fiyatKutusu.Click += (_, _) => Dogrula();
        // Sets the first button state before the dialog is shown.
        Dogrula();
        dialog.Opened += DiyalogAcildi;
        dialog.Closed += DiyalogKapandi;
        dialog.PrimaryButtonClick += KaydetTiklandi;

        // Returns after a successful save, after cancel, or after Hide from the account link.
        // cariIstendi tells these apart.
        await dialog.ShowAsync();
        return cariIstendi;
    }

    // Satır: belge no + ortak kalem rozeti | (alt satır) önizleme | tarih + tutar sağda.
    private static ListViewItem SatirKur(IadeFaturaAdayiDto oge, int iadeKalemSayisi)
    {
        // Builds one list row and stores the candidate in its Tag. ListeSecimiDegisti and
        // ListeyiGorunurYap read it back from there, and ListeyiGorunurYap matches it by
        // reference.
        StackPanel ust = new()
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
        };
        ust.Children.Add(new TextBlock
        {
            Text = oge.BelgeNo,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
        });
        // An empty badge text means no badge. When the badge is shown, it is green if every line
        // is shared and grey otherwise.
        string rozet = oge.OrtakKalemRozeti(iadeKalemSayisi);
        if (rozet.Length > 0)
        {
            bool hepsiOrtak = oge.TumKalemlerOrtak(iadeKalemSayisi);
            ust.Children.Add(new Border
            {
                Background = TemaFircalari.Kendi(hepsiOrtak ? "RozetYesilArka" : "RozetGriArka"),
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(6, 1, 6, 1),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock
                {
                    Text = rozet,
                    FontSize = 11,
                    Foreground = TemaFircalari.Kendi(hepsiOrtak ? "RozetYesilYazi" : "RozetGriYazi"),
                },
            });
        }

        StackPanel orta = new() { Spacing = 1 };
        orta.Children.Add(ust);
        // The second line is added only when the candidate has text for it.
        if (oge.AltSatir.Length > 0)
        {
            orta.Children.Add(new TextBlock
            {
                Text = oge.AltSatir,
                FontSize = 11,
                Foreground = TemaFircalari.YaziIkincil,
            });
        }

        StackPanel sag = new()
        {
            Spacing = 1,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        sag.Children.Add(new TextBlock
        {
            Text = oge.TarihGun,
            FontWeight = FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Right,
        });
        sag.Children.Add(new TextBlock
        {
            Text = oge.TutarText,
            FontSize = 11,
            Foreground = TemaFircalari.YaziIkincil,
            HorizontalAlignment = HorizontalAlignment.Right,
        });

        Grid satirIcerik = new() { ColumnSpacing = 12 };
        satirIcerik.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        satirIcerik.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(sag, 1);
        satirIcerik.Children.Add(orta);
        satirIcerik.Children.Add(sag);

        ListViewItem satir = new()
        {
            Content = satirIcerik,
            Tag = oge,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(10, 6, 10, 6),
        };
        // The accessible name repeats the visible number, date and amount, and adds the badge text
        // when there is one.
        AutomationProperties.SetName(
            satir,
            $"{oge.BelgeNo}, {oge.TarihGun}, {oge.TutarText}{(rozet.Length > 0 ? ", " + rozet + " ortak" : string.Empty)}");
        return satir;
    }

    // Fiyat planının hangi faturaya ait olduğunu belirten anahtar.
    private static string? PlanAnahtari(IadeFaturaAdayiDto? aday) =>
        aday is null ? null : $"{aday.BelgeNo}|{aday.Evrak}|{aday.Tarih}";
}
