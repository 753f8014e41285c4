using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>Tek plasiyerin mutabakat ekranı: bakiyeli cariler + toplu/cari-bazlı PDF.</summary>
public sealed partial class MutabakatViewModel : ObservableObject
{
    private readonly MineDor.Core.Abstractions.IGelistiriciService _service;

    public MutabakatViewModel(MineDor.Core.Abstractions.IGelistiriciService service)
    {
        _service = service;
    }

    /// <summary>Ekranda görünen plasiyer (başlık + PDF filtresi). Boş ise
    /// YukleAsync sessizce yok sayılır.</summary>
    public string Plasiyer { get; private set; } = "";

    public BulkObservableCollection<MutabakatCari> Cariler { get; } = new();

    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }
    [ObservableProperty] public partial bool PdfYukleniyor { get; set; }

    /// <summary>TopBar başlığı: plasiyer adı.</summary>
    public string Baslik => string.IsNullOrWhiteSpace(Plasiyer) ? "Mütabakat" : Plasiyer;

    /// <summary>Mutlak bakiyesi 2000 TL'yi aşan cari sayısı.</summary>
    public int Esik2000Adet { get; private set; }
    public bool Esik2000Var => Esik2000Adet > 0;
    public string Esik2000AltMetin => $"{Esik2000Adet} cari • tek PDF";

    public int ToplamAdet => Cariler.Count;
    public string ToplamAltMetin => $"{ToplamAdet} cari • tek PDF";

    /// <summary>Liste boş, hata yok ve yükleme bitmişse.</summary>
    public bool CarilerBos => Cariler.Count == 0 && !IsLoading && ErrorMessage == null;

    /// <summary>Yenileme hatası (mevcut liste korunur, banner gösterilir).</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(BayatUyari))]
    public partial string? YenilemeHatasi { get; set; }
    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Cariler.Count > 0;

    public void Initialize(string plasiyer)
    {
        Plasiyer = plasiyer;
        OnPropertyChanged(nameof(Baslik));
    }

    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        // Loading needs Initialize to have set a plasiyer first; otherwise the command returns
        // before touching any state, so IsLoading never turns on.
        if (string.IsNullOrWhiteSpace(Plasiyer)) return;
        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        try
        {
            // ConfigureAwait(true) resumes on the captured context, which matters because the
            // bound Cariler collection and observable properties are changed after this await.
            var liste = await _service.GetMutabakatCarilerAsync(Plasiyer, ct).ConfigureAwait(true);
            // A result that arrives after cancellation is dropped through the catch filter below,
            // so the current list is not replaced.
            ct.ThrowIfCancellationRequested();
            // Defansif filtre: sıfır bakiyeli cariler listeye alınmaz.
            var statikOlarak = liste.Where(c => c.Bakiye != 0).ToList();
            // Math.Abs makes large negative balances count too, so a balance below minus the
            // threshold is included just like one above it.
            Esik2000Adet = statikOlarak.Count(c => Math.Abs(c.Bakiye) > MutabakatCari.Esik2000);
            // Esik2000Adet is set before the list is swapped, and both come from the same filtered
            // snapshot, so the count always matches the rows shown.
            Cariler.ReplaceAll(statikOlarak);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            // Ilk yükleme basarisiz: tüm sayfa hata ekranına düser.
            if (Cariler.Count == 0)
                ErrorMessage = "Cariler yüklenemedi: " + Services.HataBildir.Mesaj(ex);
            // Yenileme (liste dolu) basarisiz: eski veri kalir, banner gösterilir.
            else
                YenilemeHatasi = "Liste yenilenemedi: " + Services.HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
            // These computed properties have no automatic change notification, so they are raised
            // here in finally; bindings then refresh after success, failure or cancellation alike,
            // including CarilerBos, which also depends on IsLoading.
            OnPropertyChanged(nameof(Esik2000Adet));
            OnPropertyChanged(nameof(Esik2000Var));
            OnPropertyChanged(nameof(Esik2000AltMetin));
            OnPropertyChanged(nameof(ToplamAdet));
            OnPropertyChanged(nameof(ToplamAltMetin));
            OnPropertyChanged(nameof(CarilerBos));
            OnPropertyChanged(nameof(BayatUyari));
        }
    }

    /// <summary>
    /// The bulk PDF is scoped by plasiyer with a caller-chosen threshold and no cari code, the
    /// reverse of CariPdfAsync below.
    /// </summary>
    public Task<byte[]> TopluPdfAsync(int esik, CancellationToken ct = default)
        => _service.GetMutabakatPdfAsync(plasiyer: Plasiyer, cari: null, esik: esik, ct: ct);

    /// <summary>
    /// The single-cari PDF passes only the cari code and a zero threshold, leaving plasiyer null.
    /// </summary>
    public Task<byte[]> CariPdfAsync(string cariKod, CancellationToken ct = default)
        => _service.GetMutabakatPdfAsync(plasiyer: null, cari: cariKod, esik: 0, ct: ct);

    /// <summary>Önerilen PDF dosya adı (ASCII, baş harfleri büyük).</summary>
    public static string DosyaAdi(string ad)
    {
        var ascii = TurkceAsciiTitle(ad);
        // Invariant culture keeps the date as eight digits, day-month-year, with no separators
        // regardless of the machine locale.
        var tarih = DateTime.Today.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
        return $"Mutabakat {ascii} {tarih}.pdf";
    }

    private static string TurkceAsciiTitle(string s)
    {
        var sb = new System.Text.StringBuilder(s.Length);
        foreach (var ch in s)
        {
            // Turkish letters map to ASCII, other letters and digits pass through, and anything
            // else becomes a space; for example "ÖZ-GÜÇ a.ş." becomes "OZ GUC a s".
            sb.Append(ch switch
            {
                'ç' => 'c', 'Ç' => 'C', 'ş' => 's', 'Ş' => 'S',
                'ü' => 'u', 'Ü' => 'U', 'ğ' => 'g', 'Ğ' => 'G',
                'ı' => 'i', 'İ' => 'I', 'ö' => 'o', 'Ö' => 'O',
                _ => char.IsLetterOrDigit(ch) ? ch : ' ',
            });
        }
        // Splitting on spaces with empty entries removed collapses runs of replaced characters, so
        // no double spaces reach the file name.
        var parcalar = sb.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var ti = System.Globalization.CultureInfo.InvariantCulture.TextInfo;
        // Each word is lowered before ToTitleCase, because all-caps words would otherwise stay
        // upper; the example above ends as "Oz Guc A S".
        return string.Join(' ', parcalar.Select(k => ti.ToTitleCase(k.ToLowerInvariant())));
    }
}
