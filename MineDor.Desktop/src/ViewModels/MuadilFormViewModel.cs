/*
 * Edits or creates a group of interchangeable stock items, for example one for which a name, an
 * optional unit and two or more members are saved together. Initialize sets the group id, then
 * YukleAsync loads all stock and, for an existing group, its name, unit and members. In the
 * picker, StokSeciciAc resets the ticked codes, GeciciTogle ticks and unticks results, and
 * SecimleriEkle copies ticked stock into the member list and closes the picker. KaydetAsync checks
 * the form and sends the trimmed values to the service. Computed properties do not raise change
 * events themselves, so the partial change handlers and NotifySeciliChange raise them by hand.
 */
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class MuadilFormViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;
    private readonly IStokService _stokService;
    /// <summary>
    /// Caps the picker results at 80, counted after current members are filtered out.
    /// </summary>
    private const int MaxSonuc = 80;

    [ObservableProperty]
    private string grupAd = string.Empty;

    [ObservableProperty]
    private string birim = string.Empty;

    /// <summary>
    /// Null means a new group; only Initialize sets it, so it must run before YukleAsync for an
    /// existing group to be loaded.
    /// </summary>
    public int? GrupId { get; private set; }

    [ObservableProperty]
    private bool isLoading;

    [ObservableProperty]
    private bool gonderiliyor;

    [ObservableProperty]
    private string? errorMessage;

    [ObservableProperty]
    private bool basarili;

    [ObservableProperty]
    private bool stokSeciciAcik;

    [ObservableProperty]
    private string aramaMetni = string.Empty;

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);
    public BulkObservableCollection<MuadilKalemGoruntu> SeciliStoklar { get; }
    public BulkObservableCollection<MuadilStokSecimGoruntu> AramaSonuc { get; }

    /// <summary>
    /// Filled by YukleAsync; search and SecimleriEkle read only this list, so until loading ends
    /// they find nothing.
    /// </summary>
    private List<Stok> _allStoklar = [];
    /// <summary>
    /// Codes ticked in the picker but not yet added; comparison ignores case, so "ab1" and "AB1"
    /// are one entry.
    /// </summary>
    private readonly HashSet<string> _geciciKodlar = new(StringComparer.OrdinalIgnoreCase);

    public MuadilFormViewModel(IGelistiriciService service, IStokService stokService)
    {
        _service = service;
        _stokService = stokService;
        SeciliStoklar = [];
        AramaSonuc = [];
    }

    public string Baslik => GrupId.HasValue ? "Grubu Düzenle" : "Yeni Muadil Grup";
    public bool SeciliBos => SeciliStoklar.Count == 0;
    public string UyelerBaslik => $"Üyeler ({SeciliStoklar.Count})";
    /// <summary>Seçili stoklar birden fazla birimde karışık mı? (1 ↔ 2,5 tl gibi)</summary>
    public bool BirimTutarsiz =>
        SeciliStoklar.Select(s => s.Birim).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1;

    /// <summary>
    /// Raised from the GrupAd and Gonderiliyor change handlers and from NotifySeciliChange, since
    /// it reads all three.
    /// </summary>
    public bool KaydetEnabled =>
        !Gonderiliyor &&
        !string.IsNullOrWhiteSpace(GrupAd) &&
        SeciliStoklar.Count >= 2;

    public string EkleText => $"Ekle ({_geciciKodlar.Count})";
    public bool EkleEnabled => _geciciKodlar.Count >= 1;

    public void Initialize(int? grupId)
    {
        GrupId = grupId;
        OnPropertyChanged(nameof(Baslik));
    }

    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // ConfigureAwait(true) resumes on the captured context, where the bound properties and
            // collections are then set.
            var stoklar = await _stokService.GetStoklarAsync(ct).ConfigureAwait(true);
            _allStoklar = stoklar.ToList();

            if (GrupId is int id)
            {
                // Reads every group and picks one by id; if none matches, the form keeps its
                // current values.
                var grup = (await _service.GetMuadilGruplarAsync(ct).ConfigureAwait(true))
                    .FirstOrDefault(g => g.GrupId == id);
                if (grup is not null)
                {
                    GrupAd = grup.GrupAd;
                    Birim = grup.Birim ?? string.Empty;
                    SeciliStoklar.ReplaceAll(grup.Kalemler.Select(k => new MuadilKalemGoruntu(k.StoKod, k.StoIsim, k.Birim)));
                    NotifySeciliChange();
                }
            }
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* no-op */ }
        catch (Exception ex) { ErrorMessage = "Yüklenemedi: " + HataBildir.Mesaj(ex); }
        finally { IsLoading = false; }
    }

    [RelayCommand]
    private void StokSeciciAc()
    {
        // Clearing first means ticks from an earlier opening are dropped and AramaYenile builds
        // results with none marked.
        _geciciKodlar.Clear();
        AramaMetni = string.Empty;
        AramaYenile();
        StokSeciciAcik = true;
        OnPropertyChanged(nameof(EkleText));
        OnPropertyChanged(nameof(EkleEnabled));
    }

    [RelayCommand]
    private void StokSeciciKapat() => StokSeciciAcik = false;

    [RelayCommand]
    private void GeciciTogle(MuadilStokSecimGoruntu? item)
    {
        if (item is null) return;
        // The set and the item's Secili flag are flipped together so the row shows what
        // SecimleriEkle will add.
        if (_geciciKodlar.Contains(item.StoKod))
        {
            _geciciKodlar.Remove(item.StoKod);
            item.Secili = false;
        }
        else
        {
            _geciciKodlar.Add(item.StoKod);
            item.Secili = true;
        }
        OnPropertyChanged(nameof(EkleText));
        OnPropertyChanged(nameof(EkleEnabled));
    }

    [RelayCommand]
    private void SecimleriEkle()
    {
        // Taken before adding, so the name and unit are only filled in when the list started out
        // empty.
        var ilkEklenecek = SeciliStoklar.Count == 0;
        foreach (var kod in _geciciKodlar)
        {
            // Skips codes that are already members; a code with no match in _allStoklar is dropped
            // without a message.
            if (SeciliStoklar.Any(s => string.Equals(s.StoKod, kod, StringComparison.OrdinalIgnoreCase)))
                continue;
            var kaynak = _allStoklar.FirstOrDefault(s => string.Equals(s.Kod, kod, StringComparison.OrdinalIgnoreCase));
            if (kaynak is not null)
                SeciliStoklar.Add(new MuadilKalemGoruntu(kaynak.Kod, kaynak.Isim, kaynak.Birim));
        }

        // İlk ürün(ler) eklenince boş grup adı/birimi ilk ürüne göre otomatik dolar.
        if (ilkEklenecek && SeciliStoklar.Count > 0)
        {
            if (string.IsNullOrWhiteSpace(GrupAd))
                GrupAd = OnerilenGrupAdi(SeciliStoklar[0].StoIsim);
            if (string.IsNullOrWhiteSpace(Birim))
                Birim = SeciliStoklar[0].Birim;
        }

        _geciciKodlar.Clear();
        StokSeciciAcik = false;
        NotifySeciliChange();
    }

    /// <summary>Grup adı önerilirken ürün isminden ayıklanan marka tokenları.</summary>
    private static readonly string[] MarkaTokenlari =
    ["FORMÜL", "FORMUL", "KUZEY", "KALDE", "KALE", "VİTRA", "VITRA", "ARTEMA"];

    /// <summary>
    /// Removes brand words, ignoring case: "KALE Lavabo 60" gives "Lavabo 60"; if every word is a
    /// brand, such as "VITRA", the trimmed original is returned.
    /// </summary>
    private static string OnerilenGrupAdi(string isim)
    {
        var kelimeler = isim.Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Where(k => !MarkaTokenlari.Contains(k, StringComparer.OrdinalIgnoreCase));
        var birlesik = string.Join(' ', kelimeler).Trim();
        return string.IsNullOrWhiteSpace(birlesik) ? isim.Trim() : birlesik;
    }

    [RelayCommand]
    private void StokCikar(MuadilKalemGoruntu? kalem)
    {
        if (kalem is null) return;
        // The removed item is not put back into the search results until the next search refresh.
        SeciliStoklar.Remove(kalem);
        NotifySeciliChange();
    }

    [RelayCommand]
    private async Task KaydetAsync(CancellationToken ct = default)
    {
        // Repeats the KaydetEnabled checks so a call made anyway still tells the user why it
        // stops.
        if (string.IsNullOrWhiteSpace(GrupAd)) { ErrorMessage = "Grup adı gerekli."; return; }
        if (SeciliStoklar.Count < 2) { ErrorMessage = "En az 2 ürün seçilmeli."; return; }
        Gonderiliyor = true;
        ErrorMessage = null;
        try
        {
            var kodlar = SeciliStoklar.Select(s => s.StoKod).ToList();
            // A blank unit is sent as null. Basarili turns true only on success; a cancelled save
            // sets neither it nor a message.
            await _service.UpsertMuadilGrupAsync(GrupId, GrupAd.Trim(),
                string.IsNullOrWhiteSpace(Birim) ? null : Birim.Trim(),
                null, kodlar, ct).ConfigureAwait(true);
            Basarili = true;
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* no-op */ }
        catch (Exception ex) { ErrorMessage = "Kaydedilemedi: " + HataBildir.Mesaj(ex); }
        finally { Gonderiliyor = false; }
    }

    partial void OnGrupAdChanged(string value) => OnPropertyChanged(nameof(KaydetEnabled));
    partial void OnGonderiliyorChanged(bool value) => OnPropertyChanged(nameof(KaydetEnabled));
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));
    /// <summary>
    /// Each change to the search text filters the whole stock list again.
    /// </summary>
    partial void OnAramaMetniChanged(string value) => AramaYenile();

    private void AramaYenile()
    {
        // Boşluklarla ayrılan tokenların hepsi geçsin — marka/model/kod sırasından bağımsız.
        var tokenlar = TurkceArama.Tokenize(AramaMetni);
        IEnumerable<Stok> filtreli = _allStoklar;
        if (tokenlar.Length > 0)
            filtreli = _allStoklar.Where(s => TurkceArama.IcerirHepsi(s.AramaIndeksiIsim, tokenlar));

        // Members are removed before Take, so up to 80 non-members are shown; the Secili flag is
        // rebuilt from _geciciKodlar, so ticks last across searches.
        var sonuc = filtreli
            .Where(s => !SeciliStoklar.Any(x => string.Equals(x.StoKod, s.Kod, StringComparison.OrdinalIgnoreCase)))
            .Take(MaxSonuc)
            .Select(s => new MuadilStokSecimGoruntu(s.Kod, s.Isim, s.Birim, _geciciKodlar.Contains(s.Kod)))
            .ToList();
        AramaSonuc.ReplaceAll(sonuc);
    }

    /// <summary>
    /// Called after every change to SeciliStoklar, because these properties read the collection
    /// directly.
    /// </summary>
    private void NotifySeciliChange()
    {
        OnPropertyChanged(nameof(SeciliBos));
        OnPropertyChanged(nameof(UyelerBaslik));
        OnPropertyChanged(nameof(BirimTutarsiz));
        OnPropertyChanged(nameof(KaydetEnabled));
    }
}
