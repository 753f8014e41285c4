/*
 * Loads the sales summary from the view model, renders it as a titled card of KPI rows, and runs a
 * switchable acceleration-comparison mode. The constructor starts a refresh without awaiting it.
 * The refresh loads the summary and rebuilds the card, then loads the group settings. Two fields
 * are shared state: the mode flag, and an index into a fixed list of comparison pairs. Turning the
 * mode on and changing the comparison pair both reload through the view model's YukleCommand. Left
 * and Right keys in a list open a detail page for the neighbouring row.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Data.Entities;
using MineDor.Core.Kurallar;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;
using MineDor.Data;

namespace MineDor.Desktop.Views;

public sealed partial class SatisAnaliziPage : Page
{
    private readonly SatisAnaliziViewModel _vm = App.Services.GetRequiredService<SatisAnaliziViewModel>();
    private readonly PatronGrupIciKartiGorunumu _patronGrupIciKartiGorunumu = new();
    private PatronGrupAyar? _patronGrupAyari;
    /// <summary>
    /// Each entry holds two integers and the label shown in the selection dialog. The list order is
    /// what _aktifIvmeKiyasIndeks indexes into.
    /// </summary>
    private readonly List<(int sol, int sag, string ad)> _ivmeKiyaslar = new()
    {
        (3, 7, "3s/7s"),
        (3, 30, "3s/30s"),
        (7, 30, "7s/30s"),
        (15, 30, "15s/30s"),
        (30, 90, "30s/90s"),
    };
    /// <summary>
    /// The default of 0 selects the first entry, "3s/7s".
    /// </summary>
    private int _aktifIvmeKiyasIndeks;
    private bool _ivmeAnalizGoruntuleniyor;

    public SatisAnaliziPage()
    {
        InitializeComponent();
        // The task is discarded, so the page appears before any data has loaded.
        _ = LayoutYenileAsync();
    }

    private async Task LayoutYenileAsync()
    {
        await YukleOzetAsync();
        await YuklePatronGrupAyari();
    }

    private async Task YuklePatronGrupAyari()
    {
        try
        {
            // A fresh scope is created for each call and disposed after GetAsync completes. Any
            // failure is swallowed, and _patronGrupAyari keeps its previous value, which starts as
            // null.
            using var scope = App.Host!.Services.CreateScope();
            var mgr = scope.ServiceProvider.GetRequiredService<PatronGrupIciKartiGorunumu>();
            _patronGrupAyari = await mgr.GetAsync();
        }
        catch { }
    }

    // ===== OZET =====

    private async Task YukleOzetAsync()
    {
        // This is a re-entry guard: a call made while a load is running returns without loading.
        // The finally block clears the flag even if the load throws.
        if (_vm.IsBusy) return;
        _vm.IsBusy = true;
        try
        {
            await _vm.YukleAsync();
            _patronGrupIciKartiGorunumu.Temizle();
            GrupNormalizeOlusturPanel.Children.Clear();
            // The card is built with the mode flag's old value, because the flag is reset only on
            // the next line.
            GrupNormalizeSatisOzetiOlustur();
            _ivmeAnalizGoruntuleniyor = false;
        }
        finally
        {
            _vm.IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task ToggleIvmeAnalizi()
    {
        _ivmeAnalizGoruntuleniyor = !_ivmeAnalizGoruntuleniyor;
        if (_ivmeAnalizGoruntuleniyor)
        {
            // Data is loaded only when the distribution is empty, so switching the mode back on
            // reuses what was loaded before.
            if (_vm.IvmeDagilimi.Count == 0)
                await _vm.YukleCommand.ExecuteAsync(null);
        }
        else
        {
            _patronGrupIciKartiGorunumu.Temizle();
        }
    }

    [RelayCommand]
    private async Task IvmeKiyasiDegistir()
    {
        // Ivme analizi modu aktif değilse çağrılmışsa, sessizce hiçbir şey yapma
        if (!_ivmeAnalizGoruntuleniyor) return;
        
        // Çifte tıklamayı önlemek için flag kullan
        if (Interlocked.CompareExchange(ref _ivmeKiyasLock, 1, 0) != 0) return;
        try
        {
            // The dialog opens with the current pair preselected. IndexOf finds it by tuple value
            // equality.
            var secili = await _patronGrupIciKartiGorunumu.SecimDialoguAsync(
                _ivmeKiyaslar.Select(k => k.ad).ToList(),
                _ivmeKiyaslar.IndexOf(GetAktifIvmeKiyas()),
                "Kıyas dönemi seçin");
            // A result outside the list, such as a negative one, leaves the selection unchanged.
            // The finally block still releases the lock.
            if (secili < 0 || secili >= _ivmeKiyaslar.Count) return;
            _aktifIvmeKiyasIndeks = secili;
            // The distribution is emptied before reloading so that entries from the old pair are
            // not mixed with the new ones.
            _vm.IvmeDagilimi.Clear();
            await _vm.YukleCommand.ExecuteAsync(null);
        }
        finally
        {
            Interlocked.Exchange(ref _ivmeKiyasLock, 0);
        }
    }
    /// <summary>
    /// 0 means free and 1 means a dialog is in progress.
    /// </summary>
    private int _ivmeKiyasLock;

    /// <summary>
    /// An index outside the list falls back to the first pair.
    /// </summary>
    private (int sol, int sag, string ad) GetAktifIvmeKiyas() =>
        _aktifIvmeKiyasIndeks >= 0 && _aktifIvmeKiyasIndeks < _ivmeKiyaslar.Count
            ? _ivmeKiyaslar[_aktifIvmeKiyasIndeks]
            : _ivmeKiyaslar[0];

    // ===== SATIŞ ÖZETİ =====

    private void GrupNormalizeSatisOzetiOlustur()
    {
        var ozetSatirlari = new List<OperasyonKpiGoruntu>();
        var container = GrupOzetOlusturPanel;
        if (_vm.Ozet is { } o && container != null)
        {
            ozetSatirlari.Add(new OperasyonKpiGoruntu
            {
                Baslik = "Toplam Satış",
                Deger = $"{o.BrutSatisTutari:N0} ₺",
                Aciklama = "Dönem toplamı (brüt)",
                VurguPaleti = "ciants",
                Simge = "📈"
            });
            ozetSatirlari.Add(new OperasyonKpiGoruntu
            {
                Baslik = "Para Girişi",
                Deger = $"{o.BrutSatisTutari:N0} ₺",
                Aciklama = "Satışlardan alınan nakit",
                VurguPaleti = "pending",
                Simge = "💰"
            });
            ozetSatirlari.Add(new OperasyonKpiGoruntu
            {
                Baslik = "Net Satış",
                Deger = $"{o.NetSatisTutari:N0} ₺",
                Aciklama = $"Alt sınır {o.EnAltSinir:N0} · Üst sınır {o.EnUstSinir:N0}",
                VurguPaleti = "ciants",
                Simge = "📊"
            });
        }
        // Rows exist only when Ozet and the panel are both non-null, so this check keeps the
        // container dereference below from running on null.
        if (ozetSatirlari.Count == 0) return;
        container.Children.Add(BaslikOlustur("Satış Özeti"));
        var ozGrup = new List<SatisGrupIciOgeGoruntu>();
        foreach (var item in ozetSatirlari)
        {
            ozGrup.Add(new SatisGrupIciOgeGoruntu
            {
                AktifIvme = _ivmeAnalizGoruntuleniyor,
                KiyasEtiketi = _ivmeAnalizGoruntuleniyor ? GetAktifIvmeKiyas().ad : "",
                KiyasDegeri = _ivmeAnalizGoruntuleniyor ? 0 : 0,
                UrunAdi = item.Baslik,
                AdetEtiketi = item.Aciklama,
                TutarMetni = item.Deger,
                Gradyan = SayiFormat.IvmeBarGradyani()
            });
        }
        // For example, three rows give "3 kalem".
        var ozGrupIstat = $"{ozetSatirlari.Count} kalem";
        var ozGrupListe = new ListView
        {
            SelectionMode = ListViewSelectionMode.None,
            Padding = new Thickness(0),
            ItemsSource = ozGrup,
            ItemTemplate = (DataTemplate)Resources["SatisAnaliziIciOgeSablonu"]
        };
        container.Children.Add(_patronGrupIciKartiGorunumu.Olustur("Özet", ozGrupListe, ozGrupIstat));
    }

    private static StackPanel BaslikOlustur(string metin)
    {
        return new StackPanel { Margin = new Thickness(4, 8, 4, 4), Children =
        {
            new TextBlock { Text = metin, FontSize = 13, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                Foreground = (Brush)Application.Current.Resources["TextPri"], VerticalAlignment = VerticalAlignment.Center }
        }};
    }

    /// <summary>
    /// The handler is async void, so an exception after the await is not returned to a caller.
    /// </summary>
    private async void ListeTusDown(object sender, KeyRoutedEventArgs e)
    {
        // Only Left and Right presses on a ListView are handled, and only when a row is selected.
        if ((e.Key is not (Windows.System.VirtualKey.Right or Windows.System.VirtualKey.Left)) || sender is not ListView g) return;
        var sel = g.SelectedItem as SatisGrupIciOgeGoruntu;
        var l = g.ItemsSource as IList<SatisGrupIciOgeGoruntu>;
        if (sel == null || l == null) return;
        var i = l.IndexOf(sel);
        var h = e.Key == Windows.System.VirtualKey.Right;
        // The index is clamped at both ends. With 3 rows, Right on index 2 stays at 2, so pressing
        // at an edge reopens the same row.
        i = h ? Math.Min(l.Count - 1, i + 1) : Math.Max(0, i - 1);
        if (i < 0 || i >= l.Count) return;
        var yeni = l[i];
        // A new view model and a new page are created on every key press.
        var vm = App.Services.GetRequiredService<UrunSatisDetayViewModel>();
        var page = new UrunSatisDetayPage(vm);
        _patronGrupIciKartiGorunumu.PatronGrupPaketiOlustur(yeni.UrunAdi, page);
        // The detail data covers only today, and the product is matched by its normalized name.
        await vm.YukleAsync(DateTime.Today, DateTime.Today, PatronGrupEslesmeKurallari.MetniNormalizeEt(yeni.UrunAdi));
        // Focus returns to the list so the next arrow press reaches it. Marking the event handled
        // stops further routing.
        g.Focus(Microsoft.UI.Xaml.FocusState.Keyboard);
        e.Handled = true;
    }
}
