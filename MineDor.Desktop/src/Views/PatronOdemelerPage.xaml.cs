/*
 * Shows the owner's planned future payments and drives them through a per-page view model that
 * reads the payment plan repository. Navigating in loads the data. Every view model property
 * change then rebuilds the monthly summary grid, but only when the month list instance has
 * changed, and pushes any pending notification into the info bar. Clicking a month row in the grid
 * scrolls the list to that month. Clicking a list header opens or closes a month, and clicking an
 * item opens a detail dialog that can lead to a second dialog for removing the item as paid or
 * cancelled. Drawing and click handlers swallow exceptions so a rendering failure leaves the page
 * alive.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Controls.Grafik;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Patron modunun "plandaki vadeli ödemeler" sayfası.
/// </summary>
public sealed partial class PatronOdemelerPage : Page
{
    /// <summary>
    /// Resolved once in the constructor and used for going back, opening the new payment form and
    /// opening the removed-items page.
    /// </summary>
    private readonly INavigationService _gezinme;

    /// <summary>
    /// The month list the grid was last built from. It is compared by reference, so the grid is
    /// rebuilt only when the view model hands over a new list object, not when some other property
    /// changes.
    /// </summary>
    private IReadOnlyList<OdemeAyi>? _tablodakiAylar;
    /// <summary>
    /// Holds the message while it is being pushed into the info bar. If BildirimGosterildi raises
    /// PropertyChanged before Bildirim is cleared, the re-entrant call sees the same text and
    /// returns early.
    /// </summary>
    private string? _gosterilenBildirim;

    public PatronOdemelerPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
        // The subscription is made here, before any load, so changes raised during the first load
        // already reach the grid and the info bar.
        ViewModel = new PatronOdemelerViewModel(App.Services.GetRequiredService<IOdemePlaniRepository>());
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
    }

    public PatronOdemelerViewModel ViewModel
    {
        get;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the role guard has redirected elsewhere, nothing is loaded.
        if (RolGuard.PatronPanoYoksaYonlendir())
        {
            return;
        }

        // The task is discarded; YukleGuvenliAsync catches load exceptions itself and reports them
        // through ViewModel.Durum.
        _ = YukleGuvenliAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Unsubscribing before Dispose keeps the disposed view model from calling back into this
        // page.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ViewModel.Dispose();
    }

    /// <summary>
    /// yenile is true only from the refresh button and is passed straight to YukleAsync. A failure
    /// is turned into a message by ApiHata.Mesaj and reported as an error state instead of
    /// escaping.
    /// </summary>
    private async Task YukleGuvenliAsync(bool yenile = false)
    {
        try
        {
            await ViewModel.YukleAsync(yenile);
        }
        catch (Exception ex)
        {
            ViewModel.Durum.HataBildir(ApiHata.Mesaj(ex));
        }
    }

    /// <summary>
    /// The handler ignores the property name and runs both steps for every change. Each step
    /// returns early when nothing relevant changed, so unrelated properties cost only two
    /// comparisons.
    /// </summary>
    private void ViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            AylikTabloyuKur();
            BildirimiGoster();
        }
        catch (Exception)
        {
            // Çizim hatası sayfayı çökertmesin.
        }
    }

    /// <summary>
    /// Aylık tabloyu yalnız ay listesi GERÇEKTEN değişince kurar.
    /// </summary>
    private void AylikTabloyuKur()
    {
        IReadOnlyList<OdemeAyi> aylar = ViewModel.Aylar;
        if (ReferenceEquals(aylar, _tablodakiAylar))
        {
            return;
        }

        _tablodakiAylar = aylar;
        Grid tablo = AylikTablo;
        // Row and column definitions are cleared too, so an empty month list leaves a completely
        // empty grid, with no header and no total row.
        tablo.Children.Clear();
        tablo.RowDefinitions.Clear();
        tablo.ColumnDefinitions.Clear();
        if (aylar.Count == 0)
        {
            return;
        }

        // Ay / Çek-Senet / Taksit / Diğer / Toplam / Adet sütunları.
        tablo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 56 });
        // Columns 1 to 5 hold amounts and the count and size to their content; only the label
        // column stretches, with a 56-pixel minimum.
        for (int i = 1; i < 6; i++)
        {
            tablo.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        // The total is computed once, before any rows are added, and is used only for the last
        // row.
        OdemeAyi toplam = PatronOdemeKurallari.OdemeTabloToplami(aylar);
        // Next free row index, shared by both local helpers. Each helper adds its row definition
        // and then increments it, so the visual order is exactly the order of the calls.
        int r = 0;
        // Expects six cells matching the six columns. A non-null anahtar marks a month row: a
        // transparent button spanning all columns is added first, beneath the text. The text
        // blocks are not hit-test visible, so clicks anywhere on the row reach the button.
        void Satir(string[] hucreler, bool baslik, Brush? etiketRengi, string? anahtar)
        {
            tablo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            if (anahtar is not null)
            {
                // Aya tıklayınca o ayın ödemelerine kayar.
                Button tiklanan = new Button
                {
                    Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                    BorderThickness = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    Padding = new Thickness(0),
                    CornerRadius = new CornerRadius(0),
                };
                AutomationProperties_Ad(tiklanan, $"{hucreler[0]} ödemelerine git");
                // The lambda captures this row's own key, so each month button scrolls to its own
                // month.
                tiklanan.Click += (_, _) => AyaGit(anahtar);
                Grid.SetRow(tiklanan, r);
                Grid.SetColumnSpan(tiklanan, 6);
                tablo.Children.Add(tiklanan);
            }

            // Header cells, the label column (0) and the Toplam column (4) are semi-bold. Only the
            // first and last columns get the extra 12-pixel outer margin.
            for (int i = 0; i < hucreler.Length; i++)
            {
                // Etiket hücresindeki adlar uzun olabilir; en çok iki satıra sarılır.
                TextBlock hucre = new()
                {
                    Text = hucreler[i],
                    Style = (Style)Application.Current.Resources["CaptionTextBlockStyle"],
                    FontWeight = baslik || i == 0 || i == 4
                        ? Microsoft.UI.Text.FontWeights.SemiBold
                        : Microsoft.UI.Text.FontWeights.Normal,
                    Margin = new Thickness(i == 0 ? 12 : 10, 6, i == 5 ? 12 : 0, 6),
                    IsHitTestVisible = false,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                if (i == 0)
                {
                    hucre.TextWrapping = TextWrapping.Wrap;
                    hucre.MaxLines = 2;
                    hucre.TextTrimming = TextTrimming.CharacterEllipsis;
                    // A colour is passed only for the label cell; the amount cells keep the
                    // style's colour.
                    if (etiketRengi is not null)
                    {
                        hucre.Foreground = etiketRengi;
                    }
                }
                else
                {
                    // Amount and count columns are right-aligned so the digits line up.
                    hucre.TextAlignment = TextAlignment.Right;
                    hucre.HorizontalAlignment = HorizontalAlignment.Right;
                }

                Grid.SetRow(hucre, r);
                Grid.SetColumn(hucre, i);
                tablo.Children.Add(hucre);
            }
            r++;
        }

        // Adds a one-pixel line in its own auto-height row across all six columns.
        void AyrımCizgisi()
        {
            tablo.RowDefinitions.Add(new() { Height = GridLength.Auto });

            Border cizgi = new() { Height = 1, Background = TemaFircalari.DenetimKenar };
            Grid.SetRow(cizgi, r);
            Grid.SetColumnSpan(cizgi, 6);
            tablo.Children.Add(cizgi);
            r++;
        }

        // Rows come in this order: header, line, one row per month, line, total. For n months the
        // grid ends up with n + 4 rows.
        Satir(["Ay", "Çek/Senet", "Taksit", "Diğer", "Toplam", "Adet"], true, null, null);
        AyrımCizgisi();
        foreach (OdemeAyi ay in aylar)
        {
            // Only the entry whose key is "gecmis" gets a red label. Every month row passes its
            // key, so every month row is clickable.
            Satir(new[]
            {
                PatronOdemeKurallari.OdemeTabloEtiketi(ay.Anahtar),
                PatronOdemeKurallari.OdemeTabloTutari(ay.CekSenetTl),
                PatronOdemeKurallari.OdemeTabloTutari(ay.TaksitTl),
                PatronOdemeKurallari.OdemeTabloTutari(ay.DigerTl),
                PatronOdemeKurallari.OdemeTabloTutari(ay.ToplamTl),
                PatronBicim.AdetFormat(ay.Adet),
            }, false, ay.Anahtar == "gecmis"
                ? PatronFircalari.Kirmizi : null, ay.Anahtar);
        }

        AyrımCizgisi();
        // The total row reuses header styling and passes no key, so it cannot be clicked.
        Satir(new[]
        {
            "Toplam",
            PatronOdemeKurallari.OdemeTabloTutari(toplam.CekSenetTl),
            PatronOdemeKurallari.OdemeTabloTutari(toplam.TaksitTl),
            PatronOdemeKurallari.OdemeTabloTutari(toplam.DigerTl),
            PatronOdemeKurallari.OdemeTabloTutari(toplam.ToplamTl),
            PatronBicim.AdetFormat(toplam.Adet),
        }, true, null, null);
    }

    private static void AutomationProperties_Ad(UIElement e, string ad) =>
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(e, ad);

    /// <summary>
    /// Aya tıklandığında o ayın ilk kaydını listede görünür kılar.
    /// </summary>
    private void AyaGit(string? anahtar)
    {
        try
        {
            // The view model picks the first row of that month. On null nothing scrolls; otherwise
            // Leading puts the row at the top of the list.
            OdemeSatiriGorunumu? hedef = ViewModel.AyaGit(anahtar);
            if (hedef is not null)
            {
                Liste.ScrollIntoView(hedef, ScrollIntoViewAlignment.Leading);
            }
        }
        catch (Exception)
        {
            // Çizim hatası sayfayı çökertmesin.
        }
    }

    private void BildirimiGoster()
    {
        // Returns when Bildirim is null, is not a string, or matches the message currently being
        // shown.
        if (ViewModel.Bildirim is not string mesaj || mesaj == _gosterilenBildirim)
        {
            return;
        }

        _gosterilenBildirim = mesaj;
        // BildirimHata alone chooses between the red error and the green success style.
        BildirimSeridi.Severity = ViewModel.BildirimHata
            ? InfoBarSeverity.Error
            : InfoBarSeverity.Success;
        BildirimSeridi.Message = mesaj;
        BildirimSeridi.IsOpen = true;
        // Tells the view model the message was consumed. The field is then cleared, so a later
        // message with identical text is shown again.
        ViewModel.BildirimGosterildi();
        _gosterilenBildirim = null;
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();

    /// <summary>
    /// The async void handler is safe to await here because YukleGuvenliAsync catches load
    /// exceptions itself.
    /// </summary>
    private async void Yenile_Click(object sender, RoutedEventArgs e) =>
        await YukleGuvenliAsync(yenile: true);

    /// <summary>Hata ekranındaki "Tekrar dene": veriyi yeniden okur.</summary>
    private async void TekrarDene_Click(object sender, RoutedEventArgs e) =>
        await YukleGuvenliAsync();

    /// <summary>Yeni ödeme formunu önerilerle açar.</summary>
    private void YeniOdeme_Click(object sender, RoutedEventArgs e) =>
        _gezinme.Navigate<PatronOdemeFormPage>(ViewModel.Oneriler);

    /// <summary>
    /// Opens the page listing items already removed from the plan.
    /// </summary>
    private void Cikarilanlar_Click(object sender, RoutedEventArgs e) =>
        _gezinme.Navigate<PatronOdemeCikarilanlarPage>();

    // Firma ve tür çipleri.
    private void Firma_Secildi(object? sender, string anahtar) => ViewModel.FirmaSec(anahtar);

    /// <summary>
    /// A chip selection passes its key straight to the view model, which owns the filter.
    /// </summary>
    private void Tur_Secildi(object? sender, string anahtar) => ViewModel.TurSec(anahtar);

    /// <summary>
    /// Başlık satırına tıklandığında ay açılır/kapanır; kalem satırına tıklandığında
    /// ayrıntı gösterilir.
    /// </summary>
    private async void Satir_Click(object sender, ItemClickEventArgs e)
    {
        try
        {
            // A null argument or any item that is not a payment row is ignored.
            if (e?.ClickedItem is not OdemeSatiriGorunumu satir)
            {
                return;
            }

            // Header rows only toggle their month by key; returning here keeps them from opening a
            // dialog.
            if (satir.BaslikMi)
            {
                ViewModel.AyiAcKapa(satir.Anahtar);
                return;
            }

            // Item rows without a payment item do nothing.
            if (satir.Kalem is PatronOdemeKalemi kalem)
            {
                await AyrintiyiGosterAsync(kalem);
            }
        }
        catch (Exception)
        {
            // Çizim hatası sayfayı çökertmesin.
        }
    }

    /// <summary>
    /// Kalemin ayrıntısını gösterir; çıkarma mümkünse plandan çıkarma seçeneklerini sunar.
    /// </summary>
    private async Task AyrintiyiGosterAsync(PatronOdemeKalemi kalem)
    {
        // Vadesi bugünden önce olan kalem geçmiş sayılır.
        DateOnly? bugun = ViewModel.Durum.Gorunum?.Bugun;
        // Both sides are zero-padded yyyy-MM-dd strings, so ordinal order matches date order. A
        // due date equal to today is not overdue, and when Bugun is null nothing is treated as
        // overdue.
        bool vadesiGecti = bugun is { } b
            && string.CompareOrdinal(kalem.Vade, b.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)) < 0;

        // The local Satir helper below appends label/value rows to this panel, in call order.
        StackPanel govde = new() { Spacing = 4, MinWidth = 380 };
        govde.Children.Add(new TextBlock
        {
            Text = PatronOdemeKurallari.OdemeTutarMetni(kalem),
            Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"],
            Foreground = kalem.Tl ? PatronFircalari.Birincil : PatronFircalari.Amber,
        });
        if (!kalem.Tl)
        {
            // Dövizli kalem ₺ toplamlarına katılmaz.
            govde.Children.Add(SaltOkunurUyari(
                "Dövizli: ₺ toplamlarına katılmaz.", PatronFircalari.Amber));
        }

        // An overdue item gets a suffix and a red value; otherwise the default colour is used.
        Satir("Vade", PatronTarih.IsoToTrTarih(kalem.Vade) + (vadesiGecti ? " · vadesi geçmiş" : string.Empty),
            vadesiGecti ? PatronFircalari.Kirmizi : null);
        Satir("Evrak türü", PatronOdemeKodlari.Etiket(kalem.EvrakTuru));
        if (kalem.Banka is { } banka)
        {
            Satir("Banka", banka);
        }

        if (kalem.BelgeNo is { } belge)
        {
            // For credit instalments the document number is labelled as an instalment number.
            Satir(kalem.Kaynak == OdemeKaynagi.MikroKredi ? "Taksit no" : "Belge no", belge);
        }

        if (kalem.BorcluFirma is { } firma)
        {
            Satir("Borçlu firma", firma);
        }

        Satir("Kaynak", PatronOdemeKurallari.KaynakEtiketi(kalem.Kaynak));
        if (kalem.Aciklama is { } aciklama)
        {
            govde.Children.Add(SaltOkunurUyari("Açıklama", PatronFircalari.Ikincil));
            govde.Children.Add(new TextBlock { Text = aciklama, TextWrapping = TextWrapping.Wrap });
        }

        if (PatronOdemeKodlari.MikroMu(kalem.Kaynak))
        {
            // Mikro kaydına dokunulmaz; kalem yalnız plan görünümünden gizlenir.
            govde.Children.Add(SaltOkunurUyari(
                "Bu kalem Mikro'dan geliyor; tabloda karşılığı yok. "
                + "Çıkarırsanız yalnız planda gizlenir, Mikro'daki kayda dokunulmaz.",
                PatronFircalari.Ikincil));
        }

        // Removal is offered only when the plan is writable, the item has a non-blank key, and no
        // removal is already running. An empty SecondaryButtonText hides the ContentDialog button.
        bool cikarilabilir = ViewModel.Yazilabilir
            && !string.IsNullOrWhiteSpace(kalem.Anahtar)
            && !ViewModel.Cikariliyor;
        // Only the not-writable case explains itself; a blank key or a removal in progress simply
        // hides the button.
        if (!ViewModel.Yazilabilir)
        {
            govde.Children.Add(SaltOkunurUyari(
                "Ödeme tablosu kurulmadığı için plandan çıkarma yapılamıyor.", PatronFircalari.Ikincil));
        }

        ContentDialog diyalog = new()
        {
            XamlRoot = XamlRoot,
            Title = kalem.Alacakli,
            Content = new ScrollViewer { Content = govde },
            SecondaryButtonText = cikarilabilir ? "Çıkar…" : string.Empty,
            CloseButtonText = "Kapat",
            DefaultButton = ContentDialogButton.Close,
        };
        var sonuc = await DiyalogStili.ButonDili(
                diyalog,
                DiyalogRol.Onay,
                DiyalogRol.Yikici,
                DiyalogRol.Vazgec)
            .ShowAsync();

        // Closing, pressing Escape or choosing Kapat all end here without a second dialog.
        if (sonuc != ContentDialogResult.Secondary)
        {
            return;
        }

        // Primary means paid and secondary means cancelled, both labelled by PatronOdemeKodlari;
        // the close button backs out.
        ContentDialog secenekler = new()
        {
            XamlRoot = XamlRoot,
            Title = "Plandan çıkarılsın mı?",
            Content = new TextBlock
            {
                Text = PatronOdemelerDurumu.CikarmaOnayMetni(kalem),
                TextWrapping = TextWrapping.Wrap,
            },
            PrimaryButtonText = PatronOdemeKodlari.Etiket(OdemeCikarmaDurumu.Odendi),
            SecondaryButtonText = PatronOdemeKodlari.Etiket(OdemeCikarmaDurumu.Iptal),
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
        };
        var secim = await DiyalogStili.ButonDili(
                secenekler,
                DiyalogRol.Onay,
                DiyalogRol.Yikici,
                DiyalogRol.Vazgec)
            .ShowAsync();

        // Any answer other than the two removal buttons, including closing the dialog, maps to
        // Hicbiri and leaves the item untouched.
        OdemeCikarmaDurumu durum = secim switch
        {
            ContentDialogResult.Primary => OdemeCikarmaDurumu.Odendi,
            ContentDialogResult.Secondary => OdemeCikarmaDurumu.Iptal,
            _ => OdemeCikarmaDurumu.Hicbiri,
        };
        if (durum == OdemeCikarmaDurumu.Hicbiri)
        {
            return;
        }

        // Not wrapped here: an exception from removal rises to the catch in Satir_Click.
        await ViewModel.CikarAsync(kalem, durum);

        // A local function declared after its uses; it captures govde. The label sits in a fixed
        // 110-pixel column and the value wraps in the remaining width, using Birincil unless a
        // colour is given.
        void Satir(string etiket, string deger, Brush? renk = null)
        {
            Grid satir = new() { ColumnSpacing = 12 };
            satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
            satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            satir.Children.Add(new TextBlock { Text = etiket, Foreground = PatronFircalari.Ikincil });
            TextBlock degerMetni = new()
            {
                Text = deger,
                TextWrapping = TextWrapping.Wrap,
                Foreground = renk ?? PatronFircalari.Birincil,
            };
            Grid.SetColumn(degerMetni, 1);
            satir.Children.Add(degerMetni);
            govde.Children.Add(satir);
        }
    }

    /// <summary>Küçük, renkli ve sarılan bilgi metni.</summary>
    internal static TextBlock SaltOkunurUyari(string metin, Brush renk) => new()
    {
        Text = metin,
        Style = (Style)Application.Current.Resources["CaptionTextBlockStyle"],
        Foreground = renk,
        TextWrapping = TextWrapping.Wrap,
        Margin = new Thickness(0, 6, 0, 0),
    };
}
