/*
 * Hosts the muavin screen. On arrival it builds a PatronMuavinViewModel from the navigation
 * parameter, loads it, and disposes it on leaving. Preset period keys and the custom date range
 * both go to the view model as a new selection. Every async action runs through GuvenliAsync, so a
 * thrown exception becomes an error message on the view model instead of escaping an async void
 * handler. The custom panel's two date pickers are filled from the current selection while a flag
 * is set, so their change events do not start another selection.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

using MineDor.Core.Abstractions;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// PATRON · Muavin ekranı.
/// Seçilen dönem ya da tarih aralığı için borç, alacak ve bakiye satırları.
/// </summary>
public sealed partial class PatronMuavinPage : Page
{
    private readonly INavigationService _gezinme;
    /// <summary>
    /// Recreated on each arrival and disposed on leaving, so it holds only the current visit's
    /// state.
    /// </summary>
    private PatronMuavinViewModel? _mod;
    /// <summary>
    /// True only while PanelDoldur writes the pickers; Tarih_Degisti checks it to ignore those
    /// programmatic changes.
    /// </summary>
    private bool _dolduruluyor;

    public PatronMuavinPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    public PatronMuavinViewModel? ViewModel => _mod;

    // ---------------- Gezinme ----------------

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // When this returns true, the method stops before any view model is built, so _mod keeps
        // its previous value or stays null.
        if (RolGuard.PatronPanoYoksaYonlendir())
        {
            return;
        }

        // A missing or wrongly typed parameter falls back to empty key, no company and empty
        // account.
        var girdi = e?.Parameter as Girdi ?? new Girdi(string.Empty, null, string.Empty);

        _mod = new PatronMuavinViewModel(
            App.Services.GetRequiredService<IPatronRepository>(),
            girdi.Anahtar,
            girdi.Firma,
            girdi.Hesap,
            girdi.Baslik)
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(girdi.Firma)
        };

        // x:Bind does not see the new _mod on its own, so bindings are refreshed before loading
        // starts.
        Bindings.Update();
        // Fire-and-forget: navigation is not blocked, and GuvenliAsync reports any load failure.
        _ = GuvenliAsync(() => _mod.YukleAsync());
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        _mod?.Dispose();
    }

    private async Task GuvenliAsync(Func<Task> gorev)
    {
        try
        {
            await gorev();
        }
        catch (Exception exc)
        {
            _mod!.HataBildir(exc.Message);
        }
    }

    // ---------------- Olaylar ----------------

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => _mod?.HatayiKapat();

    private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await GuvenliAsync(() => _mod!.YukleAsync());

    private async void Secim_Secildi(object? sender, string anahtar) =>
        await GuvenliAsync(() =>
        {
            // "ozel" only toggles the custom panel. It is filled each time it opens and starts no
            // load itself.
            if (anahtar == "ozel")
            {
                var ac = OzelPanel.Visibility != Visibility.Visible;
                OzelPanel.Visibility = ac ? Visibility.Visible : Visibility.Collapsed;
                if (ac)
                {
                    PanelDoldur();
                }

                return Task.CompletedTask;
            }

            // Keys that do not parse as a RaporDonemi are ignored with no change.
            if (!Enum.TryParse<RaporDonemi>(anahtar, out var donem))
            {
                return Task.CompletedTask;
            }

            OzelPanel.Visibility = Visibility.Collapsed;
            return _mod!.SecimYapAsync(new MuavinSecimi.Hazir(donem));
        });

    private void PanelDoldur()
    {
        _dolduruluyor = true;
        try
        {
            // Only an existing custom selection pre-fills the pickers; a preset selection leaves
            // their dates as they are.
            if (_mod!.Secim is MuavinSecimi.Ozel ozel)
            {
                BaslangicSecici.Date = Tarih(ozel.Baslangic);
                BitisSecici.Date = Tarih(ozel.Bitis);
            }
            SinirlariKur();
        }
        finally
        {
            _dolduruluyor = false;
        }
    }

    private async void Tarih_Degisti(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args) =>
        await GuvenliAsync(() =>
        {
            // Skips events raised by PanelDoldur's own assignments.
            if (_dolduruluyor)
            {
                return Task.CompletedTask;
            }

            SinirlariKur();

            // Unset pickers pass null. A null result means no usable range yet, so the panel stays
            // open and nothing reloads.
            var ozel = PatronHesapKurallari.OzelMuavinSecimi(
                Gun(BaslangicSecici.Date),
                Gun(BitisSecici.Date));

            if (ozel is null)
            {
                return Task.CompletedTask;
            }

            OzelPanel.Visibility = Visibility.Collapsed;
            return _mod!.SecimYapAsync(ozel);
        });

    /// <summary>Bitişin en geriye gidebileceği gün başlangıç'tır; gelecek günler seçilemez.</summary>
    private void SinirlariKur()
    {
        // Today is the upper bound for the end date, and the start date cannot pass the chosen end
        // (or today when no end is set). A chosen start becomes the end's lower bound.
        var bugun = Tarih(RaporDonemleri.Bugun());
        BitisSecici.MaxDate = bugun;
        BaslangicSecici.MaxDate = BitisSecici.Date ?? bugun;

        if (BaslangicSecici.Date is { } baslangic)
        {
            BitisSecici.MinDate = baslangic;
        }
    }

    // ---------------- Dönüşüm ----------------

    private static string? Gun(DateTimeOffset? tarih) => tarih is null ? null : RaporDonemleri.Gun(DateOnly.FromDateTime(tarih.Value.Date));

    /// <summary>
    /// Local midnight, so the picker shows the same calendar day that the string holds.
    /// </summary>
    private static DateTimeOffset Tarih(DateOnly gun) => new(gun.ToDateTime(TimeOnly.MinValue));

    /// <summary>
    /// Accepts only yyyy-MM-dd in the invariant culture; null or any other shape yields null.
    /// </summary>
    private static DateTimeOffset? Tarih(string? iso) =>
        DateOnly.TryParseExact(iso, "yyyy-MM-dd", global::System.Globalization.CultureInfo.InvariantCulture, global::System.Globalization.DateTimeStyles.None, out var gun)
            ? Tarih(gun)
            : null;

    /// <summary>Muavin sayfasına geçilen bilgiler.</summary>
    /// <param name="Anahtar">Başlangıç seçiminin anahtarı.</param>
    /// <param name="Firma">Seçili firma; yoksa boş.</param>
    /// <param name="Hesap">Gösterilecek hesap.</param>
    /// <param name="Baslik">Ekranın adı; isteğe bağlı.</param>
    public sealed record Girdi(string Anahtar, string? Firma, string Hesap, string? Baslik = null);
}
