/*
 * Formats report values for Turkish display and drives a screen that loads plasiyer names, tracks
 * which rows are checked for batch printing, and passes per-name PDF or Excel bytes through from
 * the service. YukleAsync replaces the name list and rebuilds the checkbox rows, carrying earlier
 * checks over by exact name match. Each row calls SecimDegisti when its Secili flag changes, and
 * that re-raises every derived selection property. The only-debtors filter has no field of its
 * own: every read and write goes straight to the settings store.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

internal static class RaporBicim
{
    /// <summary>
    /// A fixed tr-TR culture makes the output independent of the machine culture: Tl(1234567.8m)
    /// gives "₺1.234.568" because N0 rounds away the fraction, and Miktar(2.5) gives "2,5".
    /// </summary>
    static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
    public const string Yesil = "#1F9D3A", Amber = "#F59E0B", Kirmizi = "#EF4444", Gri = "#64748B";
    public static string Tl(decimal v) => "₺" + v.ToString("N0", Tr);
    public static string Miktar(double v) => v.ToString("0.##", Tr);

    /// <summary>ISO tarih → dd.MM.yyyy (geçersizse ham değer).</summary>
    public static string IsoTr(string? iso) =>
        string.IsNullOrWhiteSpace(iso) ? "—"
        : DateTime.TryParseExact(iso, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("dd.MM.yyyy", Tr) : iso;

    /// <summary>Dönem anahtarı "2026-07" → "07.2026". "GECMIS" → "Vadesi Geçmiş".</summary>
    public static string Donem(string? donem)
    {
        // Blank or null keys show a dash rather than an empty cell.
        if (string.IsNullOrWhiteSpace(donem)) return "—";
        if (donem.Equals("GECMIS", StringComparison.OrdinalIgnoreCase)) return "Vadesi Geçmiş";
        // Appending "-01" turns a month key such as "2026-07" into a full date that parses, which
        // then prints as "07.2026". Keys that do not parse are returned unchanged.
        return DateTime.TryParseExact(donem + "-01", "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
            ? d.ToString("MM.yyyy", Tr) : donem;
    }

    /// <summary>
    /// The sign of the day difference picks the wording: 3 gives "3 gün sonra", 0 gives "Bugün",
    /// and -2 is negated to give "2 gün gecikmiş".
    /// </summary>
    public static string GunFarkText(int gun) => gun > 0 ? $"{gun} gün sonra" : gun == 0 ? "Bugün" : $"{-gun} gün gecikmiş";

    /// <summary>
    /// Both the ASCII and the Turkish-lettered spellings of each code are matched. Null, empty or
    /// unknown codes fall through to gray.
    /// </summary>
    public static string GrupHex(string? grupKodu) => (grupKodu ?? "").ToUpperInvariant() switch
    {
        "PESIN" or "PEŞİN" => Yesil,
        "VADELI" or "VADELİ" => Amber,
        "SUPHELI" or "ŞÜPHELİ" => Kirmizi,
        _ => Gri,
    };

    /// <summary>
    /// Uses the same sign rule as GunFarkText: future is green, today is gray and overdue is red.
    /// </summary>
    public static string GunFarkHex(int gun) => gun > 0 ? Yesil : gun == 0 ? Gri : Kirmizi;
}

/// <summary>"Cari Rapor" — plasiyer (müşteri temsilcisi) listesi, sadece-borçlular filtresi,
/// toplu seçim ve plasiyer başına PDF/Excel indirme.</summary>
public sealed partial class CariRaporPlasiyerViewModel : ObservableObject
{
    readonly IGelistiriciService _service;
    readonly ISettingsStore _settings;
    const string SadeceBorcAnahtari = "cari_rapor_sadece_borc";

    public CariRaporPlasiyerViewModel(IGelistiriciService service, ISettingsStore settings)
    {
        _service = service;
        _settings = settings;
        Plasiyerler = new BulkObservableCollection<string>();
        Secimler = new BulkObservableCollection<CariRaporPlasiyerSecim>();
    }

    public BulkObservableCollection<string> Plasiyerler { get; }

    public bool SadeceBorc
    {
        // The filter counts as on only when the stored value is exactly "1". A missing or removed
        // key reads as false.
        get => _settings.Get(SadeceBorcAnahtari) == "1";
        set
        {
            // The guard skips the settings write and the change notification when the value is
            // unchanged. Turning the filter off stores null instead of a "0".
            if (SadeceBorc == value) return;
            _settings.Set(SadeceBorcAnahtari, value ? "1" : null);
            OnPropertyChanged();
        }
    }

    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }

    [ObservableProperty]
    public partial bool PdfYukleniyor { get; set; }

    /// <summary>
    /// This has no backing field, so it is not raised automatically; YukleAsync raises it in its
    /// finally block.
    /// </summary>
    public bool BosListe => Plasiyerler.Count == 0 && !IsLoading && ErrorMessage is null;

    /// <summary>İlk yükleme başarısızsa tam-ekran ErrorMessage kullanılır; sonraki yenilemeler
    /// başarısız olursa önceki liste ekranda kalır ve bu mesaj uyarı olarak gösterilir.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    public partial string? YenilemeHatasi { get; set; }

    /// <summary>
    /// The stale warning is shown only when a refresh error exists and an earlier list is still on
    /// screen.
    /// </summary>
    public bool BayatUyari => YenilemeHatasi is { Length: > 0 } && Plasiyerler.Count > 0;

    /// <summary>Checkbox'lı satır listesi — `Seçilenleri Yazdır (N)` + tümünü seç.</summary>
    public BulkObservableCollection<CariRaporPlasiyerSecim> Secimler { get; }

    public int SeciliSayisi => Secimler.Count(s => s.Secili);
    public bool SecimVar => SeciliSayisi > 0;
    public bool SecimSatiriGorunur => Secimler.Count > 0;
    public string SeciliYazdirMetni => SecimVar ? $"Seçilenleri Yazdır ({SeciliSayisi})" : "Seçilenleri Yazdır";
    /// <summary>
    /// This is a three-state value for the select-all checkbox: false when nothing is checked or
    /// the list is empty, true when every row is checked, and null when only some rows are.
    /// </summary>
    public bool? TumuSecili => SeciliSayisi == 0 ? false : (SeciliSayisi == Secimler.Count ? true : null);

    /// <summary>Seçili plasiyerler, listedeki sırası korunarak.</summary>
    public IReadOnlyList<string> SeciliPlasiyerler =>
        Secimler.Where(s => s.Secili).Select(s => s.Ad).ToList();

    public void TumunuSecDegistir()
    {
        // Treating null as false means a partial selection checks everything, while a full
        // selection clears everything. Each row that changes fires its own callback.
        var hepsi = !TumuSecili.GetValueOrDefault();
        foreach (var s in Secimler) s.Secili = hepsi;
    }

    /// <summary>
    /// All selection properties are computed from Secimler, so they are raised by hand whenever any
    /// row changes.
    /// </summary>
    void SecimDegisti()
    {
        OnPropertyChanged(nameof(SeciliSayisi));
        OnPropertyChanged(nameof(SecimVar));
        OnPropertyChanged(nameof(SecimSatiriGorunur));
        OnPropertyChanged(nameof(SeciliYazdirMetni));
        OnPropertyChanged(nameof(TumuSecili));
    }

    /// <summary>null = toplu yazdırma yok; dolu = ilerleme metni ve overlay gösterilir.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TopluYazdiriliyor))]
    [NotifyPropertyChangedFor(nameof(OverlayBaslik))]
    public partial string? TopluIlerleme { get; set; }

    public bool TopluYazdiriliyor => TopluIlerleme is not null;

    public string OverlayBaslik => TopluYazdiriliyor ? "Yazdırılıyor…" : "Rapor hazırlanıyor…";

    [RelayCommand]
    async Task YukleAsync(CancellationToken ct = default)
    {
        // İlk yükleme: IsLoading aktif → uyarı yerine tam-ekran hata gösterilir.
        IsLoading = Plasiyerler.Count == 0;
        ErrorMessage = null;
        YenilemeHatasi = null;
        try
        {
            var liste = await _service.GetCariRaporPlasiyerlerAsync(ct).ConfigureAwait(true);
            // This check stops a call that was cancelled after the await from replacing the lists.
            ct.ThrowIfCancellationRequested();
            Plasiyerler.ReplaceAll(liste);
            // Önceki seçimi (varsa) yeni listeyle eşleştir.
            var onceki = Secimler.Where(s => s.Secili).Select(s => s.Ad)
                .ToHashSet(StringComparer.Ordinal);
            // Rows are created with this model's callback so that later checkbox changes update
            // the counters.
            Secimler.ReplaceAll(liste.Select(p => new CariRaporPlasiyerSecim(p, onceki.Contains(p), SecimDegisti)));
            SecimDegisti();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // sessizce iptal
        }
        catch (Exception ex)
        {
            // Whether a list already exists decides between the full-screen error and the warning.
            if (Plasiyerler.Count == 0)
                ErrorMessage = "Plasiyerler yüklenemedi: " + HataBildir.Mesaj(ex);
            else
                YenilemeHatasi = "Liste yenilenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
            OnPropertyChanged(nameof(BosListe));
            OnPropertyChanged(nameof(BayatUyari));
        }
    }

    /// <summary>Tek bir plasiyerin cari raporunu PDF olarak indirir.</summary>
    public Task<byte[]> PdfIndirAsync(string plasiyer, bool sadeceBorc, CancellationToken ct = default) =>
        _service.GetCariRaporPdfAsync(plasiyer, sadeceBorc, ct);

    /// <summary>Tek bir plasiyerin cari raporunu Excel olarak indirir.</summary>
    public Task<byte[]> ExcelIndirAsync(string plasiyer, bool sadeceBorc, CancellationToken ct = default) =>
        _service.GetCariRaporExcelAsync(plasiyer, sadeceBorc, ct);

    /// <summary>Örn: "Cari Plasiyer Adi 19072026 Borc.pdf" — plasiyer adındaki Türkçe karakterler
    /// ASCII'ye indirgenir, tarih bugünün tarihidir, sadece borçlular için " Borc" eklenir.</summary>
    public static string DosyaAdi(string plasiyer, string uzanti, bool sadeceBorc = false)
    {
        // For example, "Şahin Öz " becomes "Sahin Oz", giving "Cari Sahin Oz ddMMyyyy.xlsx" with
        // today's date. Other non-ASCII letters pass through unchanged.
        var ascii = TurkceAsciiye(plasiyer).Trim();
        var tarih = DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        return $"Cari {ascii} {tarih}{(sadeceBorc ? " Borc" : "")}.{uzanti}";
    }

    static string TurkceAsciiye(string s)
    {
        var sb = new System.Text.StringBuilder(s.Length);
        foreach (var ch in s)
        {
            sb.Append(ch switch
            {
                'ç' => 'c', 'Ç' => 'C',
                'ş' => 's', 'Ş' => 'S',
                'ü' => 'u', 'Ü' => 'U',
                'ğ' => 'g', 'Ğ' => 'G',
                'ı' => 'i', 'İ' => 'I',
                'ö' => 'o', 'Ö' => 'O',
                _ => ch,
            });
        }
        return sb.ToString();
    }
}

/// <summary>"Seçilenleri Yazdır (N)" listesinin tek satırı; seçim değişince üst modele haber verir.</summary>
public sealed partial class CariRaporPlasiyerSecim : ObservableObject
{
    readonly Action _degisti;

    public CariRaporPlasiyerSecim(string ad, bool secili, Action degisti)
    {
        Ad = ad;
        // Secili is set before _degisti is assigned, so the change hook finds no callback during
        // construction. YukleAsync raises SecimDegisti once after all the rows are built.
        Secili = secili;
        _degisti = degisti;
    }
    public string Ad { get; }

    [ObservableProperty]
    public partial bool Secili { get; set; }

    /// <summary>
    /// The toolkit calls this only when Secili actually changes value, so setting a row to its
    /// current state does not notify the parent model.
    /// </summary>
    partial void OnSeciliChanged(bool value) => _degisti?.Invoke();
}
