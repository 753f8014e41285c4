/*
 * A WinUI page for the company cash ledger that shows movements and personnel cash accounts. On
 * load it subscribes to the view model, runs the first load, fills the category and person filter
 * boxes and loads the personnel list. Filter controls, period stepping and search hand their
 * choices to the view model. Changes to YuklemeNo, Hata and Bilgi scroll the list or show the
 * shared InfoBar. Edit and add actions first set the static SirketKasaSecim holder, then navigate
 * to the form or statement page. Right-click menus are built anew on each click and offer edit and
 * delete entries only while DuzenlemeAcik is true.
 */
using System.Runtime.InteropServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Şirket kasa defteri — hareketler listesi ve personel kasa hesapları.</summary>
public sealed partial class SirketKasaDefteriPage : Page
{
    /// <summary>
    /// Resolved from App.Services as the page is constructed, so the service container must be
    /// built before this page is first created.
    /// </summary>
    public SirketKasaDefteriViewModel ViewModel { get; } = App.Services.GetRequiredService<SirketKasaDefteriViewModel>();

    public SirketKasaDefteriPage() => InitializeComponent();

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (RolGuard.SirketKasaYoksaYonlendir()) return;   // yetkisizse yönlendirildi
        // Edit mode is refreshed before the switch reads it, so the switch shows the view model's
        // state each time the page is entered.
        ViewModel.DuzenlemeKipiniTazele();
        // Setting IsOn can raise Toggled, which writes the same value back into DuzenlemeAcik
        // through Duzenleme_Toggled.
        DuzenlemeAnahtari.IsOn = ViewModel.DuzenlemeAcik;
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Pairs with the subscription in Page_Loaded, so a view model that outlives the page does
        // not keep calling this page's handler.
        ViewModel.PropertyChanged -= VmDegisti;
        base.OnNavigatedFrom(e);
    }

    // ── Açılış ───────────────────────────────────────────────────────────────

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Subscribed before the first load is awaited, so the YuklemeNo change from that load
        // already scrolls the list to its end.
        ViewModel.PropertyChanged += VmDegisti;
        await ViewModel.IlkYuklemeAsync();

        // Süzgeçler yalnız etkin kategoriler ve kişilerle doldurulur.
        KategoriKutusu.ItemsSource = ViewModel.Kategoriler.Where(k => k.Aktif).ToList();
        // Both lists are read only after IlkYuklemeAsync has finished. ToList makes snapshots, so
        // later changes to Kategoriler or Personeller do not reach the boxes.
        KisiKutusu.ItemsSource = ViewModel.Tanimlar.Personeller.Where(p => p.Aktif).ToList();
        await ViewModel.PersonelleriYukleAsync();
    }

    private void VmDegisti(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Any property other than these three is ignored. Setting Hata or Bilgi to an empty value
        // closes the strip through SeritGoster.
        if (e.PropertyName == nameof(SirketKasaDefteriViewModel.YuklemeNo))
            SonaKaydir();
        else if (e.PropertyName == nameof(SirketKasaDefteriViewModel.Hata))
            SeritGoster(ViewModel.Hata, hata: true);
        else if (e.PropertyName == nameof(SirketKasaDefteriViewModel.Bilgi))
            SeritGoster(ViewModel.Bilgi, hata: false);
    }

    /// <summary>Yeni yükleme bitince defter listesinin son satırına kaydırır —
    /// defterin doğası bu: satırlar zaman sırasında birikir, güncel olan dipte.</summary>
    private void SonaKaydir()
    {
        if (ViewModel.Satirlar.Count == 0) return;
        // Deferred through the dispatcher queue, so the scroll runs after the property-change
        // notification has returned rather than inside it.
        DispatcherQueue.TryEnqueue(() =>
        {
            if (ViewModel.Satirlar.Count == 0) return;   // kuyruğa girerken boşaldıysa
            // [^1] is the last row, the newest one in ledger order.
            DefterListesi.ScrollIntoView(ViewModel.Satirlar[^1]);
        });
    }

    private void SeritGoster(string? mesaj, bool hata)
    {
        // A single InfoBar serves both errors and information, so the latest message replaces the
        // previous one. A blank message only closes it.
        if (string.IsNullOrWhiteSpace(mesaj)) { HataBar.IsOpen = false; return; }
        HataBar.Severity = hata ? InfoBarSeverity.Error : InfoBarSeverity.Success;
        HataBar.Message = mesaj;
        HataBar.IsOpen = true;
    }

    // ── Gezinme ──────────────────────────────────────────────────────────────

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack reports false, HomePage is opened with the back stack cleared instead.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>(null);
    }

    // ── Düzenleme kilidi ─────────────────────────────────────────────────────

    private void Duzenleme_Toggled(object sender, RoutedEventArgs e)
    {
        // Only the flag is written here. The double-tap and right-click handlers read it at the
        // moment of use, so a change takes effect on the next click.
        if (sender is ToggleSwitch t) ViewModel.DuzenlemeAcik = t.IsOn;
    }

    // ── Üst filtre çubuğu ────────────────────────────────────────────────────

    private void Periyot_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (sender is not ComboBox c) return;
        // Index 3, and -1 when nothing is selected, fall to the default arm and select Tumu.
        // SuzgecSifirla relies on index 3 for this.
        ViewModel.PeriyotSec(c.SelectedIndex switch
        {
            0 => SirketKasaPeriyot.Gun,
            1 => SirketKasaPeriyot.Ay,
            2 => SirketKasaPeriyot.Yil,
            _ => SirketKasaPeriyot.Tumu,
        });
    }

    private void DonemGeri_Click(object sender, RoutedEventArgs e) => DonemKaydir(-1);
    private void DonemIleri_Click(object sender, RoutedEventArgs e) => DonemKaydir(1);

    private async void DonemKaydir(int adim)
    {
        // With Tumu there is no period to shift. Otherwise the period moves by adim (-1 back, +1
        // forward) and the ledger is reloaded.
        if (ViewModel.Periyot == SirketKasaPeriyot.Tumu) return;
        ViewModel.DonemKaydir(adim);
        await ViewModel.YukleAsync();
    }

    /// <summary>
    /// The query text in args is not passed on, so the reload uses whatever search value the view
    /// model already holds.
    /// </summary>
    private async void Arama_Submitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
        => await ViewModel.YukleAsync();

    // ── Süzgeçler ────────────────────────────────────────────────────────────

    private void Kategori_Changed(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection yields a null SelectedItem, which fails this pattern. So resetting
        // the box from code does not call KategoriSec.
        if (sender is ComboBox c && c.SelectedItem is SirketKasaKategori k)
        {
            ViewModel.KategoriSec(k.Id);
            BelirsizCip.IsChecked = false;   // kategori seçilince "yalnız belirsiz" bırakılır
        }
    }

    private void Kisi_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (sender is ComboBox c && c.SelectedItem is SirketKasaPersonelKisa p)
            ViewModel.PersonelSec(p.Id);
    }

    private void Belirsiz_Click(object sender, RoutedEventArgs e)
    {
        var belirsiz = sender is ToggleButton t && t.IsChecked == true;
        // Clearing the box raises Kategori_Changed, but that handler ignores null, so only the
        // visible category is dropped here.
        if (belirsiz) KategoriKutusu.SelectedItem = null;
        ViewModel.BelirsizDegistir(belirsiz);
    }

    private void Supheli_Click(object sender, RoutedEventArgs e)
        => ViewModel.SupheliDegistir(sender is ToggleButton t && t.IsChecked == true);

    private void SuzgecSifirla_Click(object sender, RoutedEventArgs e)
    {
        // Changing the index raises Periyot_Changed, which passes Tumu to PeriyotSec. The null
        // selections are ignored by their handlers, and setting IsChecked does not raise Click.
        PeriyotKutusu.SelectedIndex = 3;    // Tümü
        KategoriKutusu.SelectedItem = null;
        KisiKutusu.SelectedItem = null;
        BelirsizCip.IsChecked = false;
        SupheliCip.IsChecked = false;
        // The view model's own filter state is reset last, after the controls have been brought
        // back to their defaults.
        ViewModel.SuzgecleriSifirla();
    }

    // ── Excel ────────────────────────────────────────────────────────────────

    private async void DefterExcel_Click(object sender, RoutedEventArgs e)
    {
        var sonuc = await ViewModel.DefterExcelAsync();
        await ExcelSonucuIsleAsync(sonuc, "Kasa defteri");
    }

    private async void KisiExcel_Click(object sender, RoutedEventArgs e)
    {
        var sonuc = await ViewModel.KisiExcelAsync();
        await ExcelSonucuIsleAsync(sonuc, "Kişi hesapları");
    }

    /// <summary>
    /// A null result means the export failed, and the reason is read from ViewModel.Hata. The
    /// labelled message replaces the plain one that the Hata change has already shown. If Hata is
    /// empty, nothing is shown.
    /// </summary>
    private async Task ExcelSonucuIsleAsync((byte[] Dosya, string Ad)? sonuc, string etiket)
    {
        if (sonuc is not { } s)
        {
            var mesaj = ViewModel.Hata;
            if (!string.IsNullOrEmpty(mesaj)) SeritGoster($"{etiket} Excel'i alınamadı: " + mesaj, hata: true);
            return;
        }
        try
        {
            // A null path produces no message. Any exception from saving or opening the file is
            // turned into an error strip instead of escaping the async void caller.
            var yol = await ExcelKaydet.KaydetVeAcAsync(s.Dosya, s.Ad);
            if (yol != null) SeritGoster($"{etiket} kaydedildi: {yol}", hata: false);
        }
        catch (Exception ex) { SeritGoster($"Dosya kaydedilemedi: {HataBildir.Mesaj(ex)}", hata: true); }
    }

    // ── Hareketler ───────────────────────────────────────────────────────────

    private async void Satir_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        // Double-tap works on the selected row, while right-tap takes its row from OriginalSource.
        if (DefterListesi.SelectedItem is not SirketKasaHareket h) return;
        // Kilitliyken çift tık = detay; düzenleme açıkken = formda düzelt.
        if (!ViewModel.DuzenlemeAcik) await DetayGosterAsync(h);
        else FormaGit(h);
    }

    /// <summary>Sağ tık menüsü — seçili satır üzerinde: Detay; Düzelt; Bu satırın ardına ekle; Sil.</summary>
    private void Satir_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // Sağ tık satırı SEÇMEZ; menü istenen satırı e.OriginalSource'tan alır.
        // Detay her zaman; Düzelt/ardına ekle/Sil yalnız düzenleme açıkken sunulur.
        if ((e.OriginalSource as FrameworkElement)?.DataContext is not SirketKasaHareket h) return;
        // Selecting the right-tapped row makes the highlighted row match the one the menu acts on.
        DefterListesi.SelectedItem = h;
        var menu = new MenuFlyout();

        var detay = new MenuFlyoutItem { Text = "Detay" };
        // The lambdas capture h, so each menu item acts on the clicked row even if the selection
        // changes before it is chosen.
        detay.Click += async (_, _) => await DetayGosterAsync(h);
        menu.Items.Add(detay);

        if (ViewModel.DuzenlemeAcik)
        {
            var duzelt = new MenuFlyoutItem { Text = "Düzelt" };
            duzelt.Click += (_, _) => FormaGit(h);
            menu.Items.Add(duzelt);

            var ekle = new MenuFlyoutItem { Text = "Bu satırın ardına ekle" };
            // Opens a new-movement form: SirketKasaSecim.Hareket is null, and the clicked row's Id
            // goes as the navigation parameter.
            ekle.Click += (_, _) => FormaGit(null, h.Id);
            menu.Items.Add(ekle);

            menu.Items.Add(new MenuFlyoutSeparator());
            var sil = new MenuFlyoutItem { Text = "Sil" };
            sil.Click += async (_, _) => await SilOnayAsync(h);
            menu.Items.Add(sil);
        }
        // The menu is anchored to the tapped element, at the pointer position measured relative to
        // that element.
        menu.ShowAt((FrameworkElement)e.OriginalSource, e.GetPosition((FrameworkElement)e.OriginalSource));
    }

    private async Task DetayGosterAsync(SirketKasaHareket h)
    {
        var panel = new StackPanel { Spacing = 6, MinWidth = 380 };
        // Blank values are skipped, so the dialog lists only the fields this movement actually
        // has.
        void Satir(string ad, string? deger)
        {
            if (string.IsNullOrWhiteSpace(deger)) return;
            panel.Children.Add(new TextBlock { Text = $"{ad}: {deger}", TextWrapping = TextWrapping.Wrap });
        }
        Satir("Tarih", h.TarihGosterim);
        Satir("Kategori", h.KategoriGosterim);
        Satir("Açıklama", h.Aciklama);
        Satir("Kişi", h.KisiGosterim);
        Satir("Giren", h.GirenMetni);
        Satir("Çıkan", h.CikanMetni);
        Satir("Sıra bakiyesi", h.YuruyenBakiyeMetni);
        Satir("Kaynak", h.Kaynak);
        Satir("Göç notu", h.GocNotu);
        Satir("Kayıt", h.DenetimMetni);   // SirketKasaHareket.DenetimMetni

        // XamlRoot is required for a ContentDialog in WinUI 3 to know which window to appear in.
        var diyalog = new ContentDialog { Title = "Kasa hareketi", Content = new ScrollViewer { Content = panel, MaxHeight = 460 }, CloseButtonText = "Kapat", XamlRoot = XamlRoot };
        await MineDor.Desktop.Controls.DiyalogStili.ButonDili(diyalog).ShowAsync();
    }

    private async Task SilOnayAsync(SirketKasaHareket h)
    {
        var diyalog = new ContentDialog
        {
            Title = "Satırı sil",
            Content = $"{h.TarihGosterim} · {h.KategoriGosterim} · {(h.Giren > 0 ? h.GirenMetni : h.CikanMetni)}\n\nSatır defterden düşer ve bakiye değişir. Silme GERİ ALINABİLİR.",
            PrimaryButtonText = "Sil", CloseButtonText = "Vazgeç", DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        // Every result other than Primary, including Escape, leaves the row untouched.
        if (await MineDor.Desktop.Controls.DiyalogStili.ButonDili(diyalog).ShowAsync() != ContentDialogResult.Primary) return;
        await ViewModel.SilAsync(h);
    }

    private void HareketYeni_Click(object sender, RoutedEventArgs e) => FormaGit(null);

    /// <summary>Form sayfasına, düzeltilecek HAREKET ya da ardına ekleme yapılacak hareketin kimliğiyle geç.
    /// Düzeltilecek hareket SirketKasaSecim'e konur.</summary>
    private void FormaGit(SirketKasaHareket? mevcut, long? oncekiHareketId = null)
    {
        // Also set when the value is null, so a movement chosen earlier does not carry over into a
        // new-entry form.
        SirketKasaSecim.Hareket = mevcut;
        // The parameter is the preceding movement's Id for "insert after", and null for a plain
        // new entry or an edit.
        App.Services.GetRequiredService<INavigationService>().Navigate<SirketKasaHareketFormPage>(oncekiHareketId);
    }

    // ── Personeller ──────────────────────────────────────────────────────────

    private async void PersonelArama_Submitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
        => await ViewModel.PersonelleriYukleAsync();

    private async void Silinmis_Click(object sender, RoutedEventArgs e)
    {
        // The chip state decides both which personnel list is loaded and whether the right-click
        // menu offers delete or restore.
        ViewModel.SilinmisleriGoster = sender is ToggleButton t && t.IsChecked == true;
        await ViewModel.PersonelleriYukleAsync();
    }

    /// <summary>Ekstre düğmesi — kişiyi SirketKasaSecim'e koyup ekstre sayfasını açar.</summary>
    private void Ekstre_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag carries the person. A button without a SirketKasaPersonel Tag does
        // nothing.
        if ((sender as FrameworkElement)?.Tag is not SirketKasaPersonel p) return;
        SirketKasaSecim.Personel = p;
        App.Services.GetRequiredService<INavigationService>().Navigate<SirketKasaEkstrePage>(p.Id);
    }

    private void PersonelYeni_Click(object sender, RoutedEventArgs e)
    {
        // Cleared so the form opens empty rather than with a previously chosen person.
        SirketKasaSecim.Personel = null;
        App.Services.GetRequiredService<INavigationService>().Navigate<SirketKasaPersonelFormPage>(null);
    }

    private void Personel_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // Satır şablonunun DataContext'i SirketKasaPersonel; kişi tıklanan öğeden alınır.
        if ((e.OriginalSource as FrameworkElement)?.DataContext is not SirketKasaPersonel p) return;
        var menu = new MenuFlyout();

        var ekstre = new MenuFlyoutItem { Text = "Ekstre" };
        ekstre.Click += (_, _) =>
        {
            SirketKasaSecim.Personel = p;
            App.Services.GetRequiredService<INavigationService>().Navigate<SirketKasaEkstrePage>(p.Id);
        };
        menu.Items.Add(ekstre);

        if (ViewModel.DuzenlemeAcik)
        {
            var duzelt = new MenuFlyoutItem { Text = "Kartı düzelt" };
            duzelt.Click += (_, _) =>
            {
                SirketKasaSecim.Personel = p;
                // Editing passes null like PersonelYeni_Click. The person reaches the form only
                // through SirketKasaSecim.Personel.
                App.Services.GetRequiredService<INavigationService>().Navigate<SirketKasaPersonelFormPage>(null);
            };
            menu.Items.Add(duzelt);
            menu.Items.Add(new MenuFlyoutSeparator());

            // Silinmişler gösteriliyorsa silme yerine geri alma sunulur.
            if (ViewModel.SilinmisleriGoster)
            {
                var geriAl = new MenuFlyoutItem { Text = "Silmeyi geri al" };
                geriAl.Click += async (_, _) => await ViewModel.PersonelGeriAlAsync(p);
                menu.Items.Add(geriAl);
            }
            else
            {
                var sil = new MenuFlyoutItem { Text = "Sil" };
                sil.Click += async (_, _) => await ViewModel.PersonelSilAsync(p);
                menu.Items.Add(sil);
            }
        }
        menu.ShowAt((FrameworkElement)e.OriginalSource, e.GetPosition((FrameworkElement)e.OriginalSource));
    }
}
