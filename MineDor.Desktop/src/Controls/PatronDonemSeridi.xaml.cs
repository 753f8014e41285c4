using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media.Animation;
using MineDor.Core.Patron;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>Patron rapor sayfasının dönem şeridi: hazır dönem çipleri ve seçildiğinde
/// açılan özel tarih aralığı paneli. Hazır dönemler <see cref="PatronRaporKurallari"/>'ndan gelir.</summary>
public sealed partial class PatronDonemSeridi : UserControl
{
    private const string OzelAnahtar = "ozel";
    /// <summary>
    /// While this is true, the pickers are being filled from code, so Tarih_Degisti must not treat
    /// their changes as a user selection.
    /// </summary>
    private bool _dolduruluyor;

    public PatronDonemSeridi()
    {
        InitializeComponent();
        CipleriKur();
    }

    /// <summary>Seçili rapor dönemi.</summary>
    public PatronDonemi Donem
    {
        get => (PatronDonemi)GetValue(DonemProperty);
        set => SetValue(DonemProperty, value);
    }

    public static readonly DependencyProperty DonemProperty = DependencyProperty.Register(
        nameof(Donem), typeof(PatronDonemi), typeof(PatronDonemSeridi),
        new PropertyMetadata(PatronDonemi.Pano, DonemDegisti));

    /// <summary>Bir dönem seçildiğinde (özel aralıkta geçerli aralık oluştuğunda).</summary>
    public event EventHandler<PatronDonemi>? DonemSecildi;

    /// <summary>
    /// Every change to Donem rebuilds the chips, whether it comes from outside or from a binding.
    /// </summary>
    private static void DonemDegisti(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
        (d as PatronDonemSeridi)?.CipleriKur();

    private void CipleriKur()
    {
        var secili = Donem;
        // The key of a preset chip is its index in HazirDonemler, so that list's order must match
        // what Cip_Secildi looks up.
        var liste = PatronRaporKurallari.HazirDonemler
            .Select((donem, i) => new CipGorunumu(i.ToString(CultureInfo.InvariantCulture), donem.Etiket, donem == secili))
            .ToList();
        // Özel aralık çipi: seçiliyse aralığın etiketi, değilse çağrı metni.
        liste.Add(new CipGorunumu(OzelAnahtar, secili is PatronDonemi.Ozel o ? o.Etiket : "Tarih seç…", secili is PatronDonemi.Ozel));
        Cipler!.Cipler = liste;
    }

    private void Cip_Secildi(object sender, string anahtar)
    {
        if (anahtar == OzelAnahtar)
        {
            // Clicking the custom chip toggles the panel, and the pickers are filled only when it
            // opens.
            var acilir = OzelPanel!.Visibility != Visibility.Visible;
            OzelPanel.Visibility = acilir ? Visibility.Visible : Visibility.Collapsed;
            if (acilir) PanelDoldur();
            return;
        }
        // Keys that do not parse or are out of range are ignored.
        if (int.TryParse(anahtar, NumberStyles.Integer, CultureInfo.InvariantCulture, out var sira)
            && sira >= 0 && sira < PatronRaporKurallari.HazirDonemler.Count)
        {
            OzelPanel!.Visibility = Visibility.Collapsed;
            DonemSecildi?.Invoke(this, PatronRaporKurallari.HazirDonemler[sira]);
        }
    }

    private void PanelDoldur()
    {
        // If the current period is not a custom one, the pickers keep whatever dates they already
        // had.
        if (Donem is not PatronDonemi.Ozel ozel) return;
        _dolduruluyor = true;
        try { BaslangicSecici!.Date = Tarih(ozel.Baslangic); BitisSecici!.Date = Tarih(ozel.Bitis); }
        finally { _dolduruluyor = false; }
    }

    private void Tarih_Degisti(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        if (_dolduruluyor) return;
        try
        {
            // Bitiş başlangıçtan önceye, başlangıç bitişten sonraya seçilemez; aynı gün seçilebilir.
            if (BaslangicSecici!.Date is { } baslangicTarih) BitisSecici!.MinDate = baslangicTarih;
            if (BitisSecici!.Date is { } bitisTarih) BaslangicSecici!.MaxDate = bitisTarih;
            if (BaslangicSecici.Date is not { } b || BitisSecici.Date is not { } s) return;
            // An inverted range produces no event and leaves the panel open.
            if (b.Date > s.Date) return;
            var ozel = new PatronDonemi.Ozel(Gun(b), Gun(s));
            OzelPanel!.Visibility = Visibility.Collapsed;
            // If the range equals the current period, the event is suppressed and the panel just
            // closes.
            if (ozel != Donem) DonemSecildi?.Invoke(this, ozel);
        }
        catch (Exception)
        {
        }
    }

    private static string Gun(DateTimeOffset tarih) => RaporDonemleri.Gun(DateOnly.FromDateTime(tarih.Date));

    /// <summary>
    /// Returns null for text that is not in yyyy-MM-dd form, which clears the picker. The date is
    /// taken as local midnight, so the picker shows the same day.
    /// </summary>
    private static DateTimeOffset? Tarih(string iso) =>
        DateOnly.TryParseExact(iso, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var g)
            ? new DateTimeOffset(g.ToDateTime(TimeOnly.MinValue)) : null;
}
