/*
 * Turns the typed net price, discount rate, tax choice and profit rate into display strings for a
 * sale price, leaving the arithmetic to IskontoHesap.Hesapla. Each input change calls
 * HesaplananlariBildir, which raises notifications for every derived string so the view reads them
 * again. Results are not cached: they are recomputed on every read. Only the profit-mode flag is
 * persisted through ISettingsStore, and the _kurulum flag keeps the constructor's load from
 * writing that value straight back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// Satış fiyatı hesabı ("iskonto hesaplama"): net fiyat + iskonto + vergi + kâr
/// → satış fiyatı.
public sealed partial class IskontoHesaplamaViewModel : ObservableObject
{
    /// <summary>
    /// The stored value "1" means margin mode; any other stored value, including a missing one,
    /// means the classic mode.
    /// </summary>
    private const string KarMarjAnahtari = "iskonto.kar_marj_modu";

    // Üst sınırlar: kâr oranı ≤ 1000, iskonto ≤ 100.
    public const double KarOraniTavani = 1000;
    public const double IskontoOraniTavani = 100;

    private readonly ISettingsStore _ayarlar;
    /// <summary>
    /// True only while the constructor applies the saved mode, so OnKarMarjModuChanged skips
    /// writing it back to the store.
    /// </summary>
    private bool _kurulum;

    public IskontoHesaplamaViewModel(ISettingsStore ayarlar)
    {
        _ayarlar = ayarlar;
        _kurulum = true;
        KarMarjModu = ayarlar.Get(KarMarjAnahtari) == "1";
        _kurulum = false;
    }

    [ObservableProperty] private string listeFiyati = string.Empty;  // net fiyat
    [ObservableProperty] private string iskontoOrani = string.Empty;
    [ObservableProperty] private string karOrani = string.Empty;
    [ObservableProperty] private int vergiSecimi = 1;                // 0 = %10, diğerleri %20

    /// Kâr formülünün yorumu. Kalıcıdır (ayarlara yazılır).
    [ObservableProperty] private bool karMarjModu;

    /// <summary>
    /// An empty or unparseable price falls back to 0 through the null-coalescing, so the results
    /// show zero amounts rather than failing.
    /// </summary>
    private double ListeFiyatiDeger => (double)(TutarGirdi.Ayristir(ListeFiyati) ?? 0);
    private double IskontoOraniDeger => OranGirdi.Ayristir(IskontoOrani);
    private double KarOraniDeger => OranGirdi.Ayristir(KarOrani);

    public double VergiOrani => VergiSecimi != 0 ? 20 : 10;

    /// <summary>
    /// Recomputed on every access; KarTutariMetin copies it into a local once so both of its values
    /// come from the same calculation.
    /// </summary>
    private IskontoHesap.Sonuc Sonuc => IskontoHesap.Hesapla(ListeFiyatiDeger, IskontoOraniDeger, VergiOrani, KarOraniDeger, KarMarjModu);

    public string OzetMetin
    {
        get
        {
            // Only the displayed discount is clamped to 0–100; Sonuc passes the raw parsed rate to
            // the calculation.
            var iskonto = $"İsk %{Oran(Math.Clamp(IskontoOraniDeger, 0, IskontoOraniTavani))}";
            var vergi = $"Vergi %{Oran(VergiOrani)}";
            var temel = $"{iskonto}  •  {vergi}";
            // The profit part is added only when KarVar is true. For example, discount 10, the
            // default tax choice and profit 20 give "İsk %10  •  Vergi %20  •  Kâr %20".
            return KarVar ? $"{temel}  •  Kâr %{Oran(KarOraniDeger)}" : temel;
        }
    }

    // Ana metin KDV dahil tutardır; alt satır "KDV hariç + KDV" biçimindedir.
    public string VergiDahilTutar => Para(Sonuc.VergiDahilTutar);
    public string IskontoluTutarAlt => Sayi(Sonuc.IskontoluTutar) + " + KDV";
    public string KarliVergiDahilTutar => Para(Sonuc.KarliVergiDahilTutar);
    public string KarliTutarAlt => Sayi(Sonuc.KarliTutar) + " + KDV";

    public string KarTutariMetin
    {
        get
        {
            var s = Sonuc;
            return $"{Para(s.KarTutariVergiDahil)}  ({Sayi(s.KarTutari)} + KDV)";
        }
    }

    /// Kâr satırı şartlı: kâr 0 iken "Kâr ₺0" satırı sonuçları gereksizce doldurur.
    public bool KarVar => KarOraniDeger > 0;

    public string KarModuAciklama => KarMarjModu
        ? "Marj: fiyat = net ÷ (1 − kâr%). Kâr, SATIŞ fiyatının yüzdesidir."
        : "Klasik: fiyat = net × (1 + kâr%). Kâr, MALİYETİN yüzdesidir.";

    private void HesaplananlariBildir()
    {
        OnPropertyChanged(nameof(OzetMetin));
        OnPropertyChanged(nameof(VergiOrani));
        OnPropertyChanged(nameof(VergiDahilTutar));
        OnPropertyChanged(nameof(IskontoluTutarAlt));
        OnPropertyChanged(nameof(KarliVergiDahilTutar));
        OnPropertyChanged(nameof(KarliTutarAlt));
        OnPropertyChanged(nameof(KarTutariMetin));
        OnPropertyChanged(nameof(KarVar));
        OnPropertyChanged(nameof(KarModuAciklama));
    }

    private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    private static string Para(double d) => "₺" + Sayi(d);
    /// <summary>
    /// Sayi always shows two decimals with Turkish grouping, so 1234.5 becomes "1.234,50". Oran
    /// drops trailing zeros, so 12.50 becomes "12,5".
    /// </summary>
    private static string Sayi(double d) => d.ToString("#,##0.00", Tr);
    private static string Oran(double d) => d.ToString("#,##0.##", Tr);

    partial void OnListeFiyatiChanged(string value) => HesaplananlariBildir();
    partial void OnIskontoOraniChanged(string value) => HesaplananlariBildir();
    partial void OnKarOraniChanged(string value) => HesaplananlariBildir();
    partial void OnVergiSecimiChanged(int value) => HesaplananlariBildir();

    partial void OnKarMarjModuChanged(bool value)
    {
        // Writes "1" or "0", the same form the constructor reads, but skips the write during
        // construction.
        if (!_kurulum) _ayarlar.Set(KarMarjAnahtari, value ? "1" : "0");
        HesaplananlariBildir();
    }
}
