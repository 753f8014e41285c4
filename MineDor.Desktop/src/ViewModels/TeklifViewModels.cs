/*
 * Drives one Teklif's line window. Initialize stores Seri, Sira, the highlight row number, the PDF
 * flag and the incoming payment text, and every load or save returns early until it has run.
 * LoadAsync fetches the header and rows through ITeklifService, swaps Satirlar in one batch,
 * starts background price-list fetching and raises SatirlarYuklendi. Setting Baslik fills the PDF
 * fields once and starts a one-time Baglanti lookup through ICariService. Row close and reopen
 * share SatirAksiyonAsync, which confirms, calls ISiparisService and reloads; previous prices and
 * the PDF are fetched on demand.
 */
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// PDF pencerelerindeki ödeme şekli seçeneklerinin tek kaynağı.
///</summary>
public static class OdemeSekliSecenekleri
{
	/// <summary>
	/// Fixed payment choices, exposed to bindings through OdemeSekliOnerileri.
	/// </summary>
	public static IReadOnlyList<string> Hepsi { get; } =
	    [
	        "Peşin", "30 gün vadeli", "45 gün vadeli", "60 gün vadeli",
	        "90 gün vadeli", "120 gün vadeli", "Çek", "Havale / EFT", "Kredi kartı",
	    ];
}

public sealed partial class TeklifKalemleriViewModel : ObservableObject
{
    /// <summary>
    /// Only stores the services; nothing loads until Initialize and then LoadAsync run.
    /// </summary>
    public TeklifKalemleriViewModel(
        ITeklifService service, ISiparisService siparisService, ICariService cariService, ILorrelinApi api)
    {
        _service = service;
        _siparisService = siparisService;
        _cariService = cariService;
        _api = api;
    }

    private readonly ITeklifService _service;
    private readonly ISiparisService _siparisService;
    private readonly ICariService _cariService;
    private readonly ILorrelinApi _api;

    public string? Seri { get; private set; }
    public int Sira { get; private set; }

    /// <summary>
    /// After each load this number is matched against SatirNo to pick VurguSatir; null means no
    /// highlight.
    /// </summary>
    public int? VurguSatirNo { get; private set; }

    public bool PdfOtomatik { get; private set; }

    public TeklifKalemRowViewModel? VurguSatir { get; private set; }

    /// <summary>Kalem satırları (BulkObservableCollection'a toplu yazılır — tek Reset) yüklendikten sonra tetiklenir —
    /// vurgu satırına kaydırma/focus gibi view tarafı işler için kullanılır.</summary>
    public event EventHandler? SatirlarYuklendi;

    [ObservableProperty] private Teklif? _baslik;

    public BulkObservableCollection<TeklifKalemRowViewModel> Satirlar { get; } = new();

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _pdfYukleniyor;
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty] private string? _statusMessage;

    /// <summary>
    /// Free text; PdfOdemeSekliDeger turns it into the value sent, so "  Peşin " gives "Peşin" and
    /// a blank string gives null.
    /// </summary>
    [ObservableProperty] private string _pdfOdemeSekli = string.Empty;

    public IReadOnlyList<string> OdemeSekliOnerileri => OdemeSekliSecenekleri.Hepsi;

    public string? PdfOdemeSekliDeger => string.IsNullOrWhiteSpace(PdfOdemeSekli) ? null : PdfOdemeSekli.Trim();

    /// <summary>Yalnızca ilk değerden farklıysa PDF'e ek not olarak gider.</summary>
    public string? PdfEkNotu => string.IsNullOrWhiteSpace(EvrakNotu)
        ? null
        : string.Equals(EvrakNotu.Trim(), _evrakNotuIlk.Trim(), StringComparison.Ordinal) ? null : EvrakNotu.Trim();

    /// <summary>
    /// Compared with _evrakNotuIlk after trimming both sides with an ordinal comparison, both here
    /// and in EvrakNotuKaydetAsync.
    /// </summary>
    [ObservableProperty]
    private string _evrakNotu = string.Empty;

    /// <summary>Yüklenen ya da son kaydedilen değer — değişmemişse kaydetmeden çıkılıyor.</summary>
    private string _evrakNotuIlk = string.Empty;

    /// <summary>
    /// Sends the trimmed note only when it differs from the baseline; an empty result is sent too
    /// and reported as deleted. On success the baseline moves, so PdfEkNotu becomes null for that
    /// text; on failure it stays, so a later call sends again.
    /// </summary>
    public async Task EvrakNotuKaydetAsync()
    {
        if (Seri is null) return;
        var yeni = EvrakNotu.Trim();
        if (string.Equals(yeni, _evrakNotuIlk.Trim(), StringComparison.Ordinal)) return;
        try
        {
            await _service.TeklifEvrakNotuKaydetAsync(Seri, Sira, yeni);
            _evrakNotuIlk = yeni;
            StatusMessage = yeni.Length == 0 ? "Açıklama silindi." : "Açıklama kaydedildi.";
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Açıklama kaydedilemedi: {Services.HataBildir.Mesaj(ex)}";
        }
    }

    /// <summary>PDF alanları yalnızca ilk başlık yüklemesinde doldurulur.</summary>
    private bool _pdfAlanlariDolduruldu;
    /// <summary>
    /// Set by Initialize and read only during the first header fill in OnBaslikChanged.
    /// </summary>
    private string? _gelenOdemeSekli;
    /// <summary>
    /// Guards BaglantiYukleAsync so the lookup runs once per instance unless it throws.
    /// </summary>
    private bool _baglantiIstendi;

    public string? BaslikAd => Baslik?.GosterilenCari;

    public bool GrMu => Baslik?.GrMu ?? false;

    /// <summary>
    /// False with no header, a completed header, manual closing (a null ManuelKapatma counts as not
    /// closed) or when all rows are approved.
    /// </summary>
    public bool Duzenlenebilir => Baslik is not null
        && !Baslik.Tamamlandi
        && !Baslik.ManuelKapatma.GetValueOrDefault()
        && !Baslik.TumSatirlarOnayli;

    /// <summary>
    /// With 5 rows, 2 delivered and 1 partial this yields "2/5 satır teslim edildi, 1 kısmi"; with
    /// neither delivered nor partial rows it is empty. Change notification is raised by LoadAsync.
    /// </summary>
    public string TeslimOzeti
    {
        get
        {
            if (Satirlar.Count == 0) return "";
            var teslim = Satirlar.Count(s => s.Satir.TeslimDurum == TeslimDurumu.TeslimEdildi);
            var kismi = Satirlar.Count(s => s.Satir.TeslimDurum == TeslimDurumu.Kismi);
            if (teslim == 0 && kismi == 0) return "";
            var kismiEk = kismi > 0 ? $", {kismi} kısmi" : "";
            return $"{teslim}/{Satirlar.Count} satır teslim edildi{kismiEk}";
        }
    }

    /// <summary>
    /// Green only when the list is non-empty and every row is delivered; an empty list gives the
    /// amber value.
    /// </summary>
    public string TeslimOzetRenkHex =>
        Satirlar.Count > 0 && Satirlar.All(s => s.Satir.TeslimDurum == TeslimDurumu.TeslimEdildi)
            ? "1F9D3A"
            : "F59E0B";

    public BaglantiNotuGorunum Baglanti { get; } = new();

    /// <summary>
    /// CommunityToolkit hook run after Baslik changes; the derived properties have no backing
    /// field, so they are raised here.
    /// </summary>
    partial void OnBaslikChanged(Teklif? value)
    {
        OnPropertyChanged(nameof(BaslikAd));
        OnPropertyChanged(nameof(GrMu));
        OnPropertyChanged(nameof(Duzenlenebilir));

        // Only the first non-null header fills these, so later reloads do not overwrite what the
        // user typed.
        if (value is not null && !_pdfAlanlariDolduruldu)
        {
            _pdfAlanlariDolduruldu = true;
            PdfOdemeSekli = MineDor.Core.Util.TeklifOdemeSekli.OnDolum(_gelenOdemeSekli, value.Vade);
            EvrakNotu = value.EvrakNotu?.Trim() ?? string.Empty;
            // Baseline equals the loaded note, so PdfEkNotu stays null until the user edits it.
            _evrakNotuIlk = EvrakNotu;
        }

        var cariKod = value?.CariKodu?.Trim();
        // Not awaited; it starts on each header change with a non-blank code, and the flag inside
        // lets only one lookup through.
        if (cariKod is { Length: > 0 }) _ = BaglantiYukleAsync(cariKod, value!.GrMu);
    }

    private async Task BaglantiYukleAsync(string cariKod, bool grMu)
    {
        // Bir kez istenir; arama başarısız olursa sonraki başlık değişiminde yeniden denenir.
        if (grMu || _baglantiIstendi) return;
        // Set before any await so a second header change during the search does not start another.
        // GR headers return before this, leaving the flag unset.
        _baglantiIstendi = true;
        var cari = _cariService.CachedCariler?.FirstOrDefault(c =>
                       string.Equals(c.Kod, cariKod, StringComparison.OrdinalIgnoreCase));
        if (cari is null)
        {
            try
            {
                // Searched with a limit of 30 and then matched on the exact code,
                // case-insensitively. A search that succeeds without a match keeps the flag set,
                // so no retry follows.
                cari = (await _cariService.AraCarilerAsync(cariKod, 30))
                    .FirstOrDefault(c => string.Equals(c.Kod, cariKod, StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                _baglantiIstendi = false;
                return;
            }
        }
        // When no match is found Baglanti keeps its earlier value.
        if (cari is not null) Baglanti.Ham = cari.CariDetay;
    }

    /// <summary>
    /// Only records parameters and clears VurguSatir; it does not load.
    /// </summary>
    public void Initialize(string seri, int sira, int? vurguSatirNo = null, bool pdfOtomatik = false, string? odemeSekli = null)
    {
        Seri = seri;
        Sira = sira;
        VurguSatirNo = vurguSatirNo;
        PdfOtomatik = pdfOtomatik;
        VurguSatir = null;
        _gelenOdemeSekli = odemeSekli;
    }

    /// <summary>
    /// The generated LoadCommand passes its cancellation token into this method.
    /// </summary>
    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        if (Seri is null) return;
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            try
            {
                var result = await _service.GetTeklifKalemleriAsync(Seri, Sira, ct);
                // Stops a cancelled load before it overwrites the header and rows.
                ct.ThrowIfCancellationRequested();

                // Assigned before the rows, so OnBaslikChanged runs first.
                Baslik = result.Baslik;
                var rows = result.Satirlar.Select(s => new TeklifKalemRowViewModel(s)).ToList();
                Satirlar.ReplaceAll(rows);

                // Fiyat listelerini arka planda yükle.
                _ = FiyatListeleriYukleAsync(rows, ct);

                OnPropertyChanged(nameof(TeslimOzeti));
                OnPropertyChanged(nameof(TeslimOzetRenkHex));

                VurguSatir = VurguSatirNo.HasValue
                    ? Satirlar.FirstOrDefault(s => s.Satir.SatirNo == VurguSatirNo.Value)
                    : null;
                SatirlarYuklendi?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                return;
            }
            catch (Exception ex)
            {
                ErrorMessage = $"Kalemler yüklenemedi: {Services.HataBildir.Mesaj(ex)}";
                return;
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Keyed by trimmed stock code, case-insensitive, and kept for this instance's life, so
    /// repeated loads reuse fetched lists.
    /// </summary>
    private readonly Dictionary<string, IReadOnlyList<StokFiyatListe>> _fiyatListeCache = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Lets at most four price-list requests run at once.
    /// </summary>
    private readonly SemaphoreSlim _fiyatListeKapisi = new(4);
    private readonly Dictionary<string, IReadOnlyList<OncekiFiyatDto>> _oncekiFiyatCache = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Aynı stok birden fazla satırda geçiyorsa liste stok başına bir kez çekiliyor — önbellekten
    /// paylaşılıyor. Eşzamanlı istek sayısı sınırlı tutuluyor.</summary>
    private async Task FiyatListeleriYukleAsync(IReadOnlyList<TeklifKalemRowViewModel> satirlar, CancellationToken ct)
    {
        try
        {
            // Rows with "abc" and "ABC " fall into one group, so they share a single request.
            var gruplar = satirlar
                .Where(r => !string.IsNullOrWhiteSpace(r.Satir.StokKodu))
                .GroupBy(r => r.Satir.StokKodu.Trim(), StringComparer.OrdinalIgnoreCase)
                .ToList();
            await Task.WhenAll(gruplar.Select(async g =>
            {
                if (!_fiyatListeCache.TryGetValue(g.Key, out var listeler))
                {
                    await _fiyatListeKapisi.WaitAsync(ct);
                    try
                    {
                        listeler = await _service.GetStokFiyatListeleriAsync(g.Key, null, ct);
                    }
                    finally
                    {
                        _fiyatListeKapisi.Release();
                    }
                    // Empty results are not cached and rows are left untouched, so that stock is
                    // asked again on the next load.
                    if (listeler.Count == 0) return;
                    _fiyatListeCache[g.Key] = listeler;
                }
                foreach (var row in g) row.ListeleriAyarla(listeler);
            }));
        }
        catch
        {
            // En iyi çaba: fiyat listesi alınamazsa satırlar yüklü kalır.
        }
    }

    /// <summary>
    /// Receives a title and message and returns true to continue; when unset, row actions run
    /// without confirmation.
    /// </summary>
    public Func<string, string, Task<bool>>? OnayIsteyici { get; set; }

    /// <summary>
    /// Allows one row action at a time; a call made while one runs returns silently.
    /// </summary>
    private bool _satirIsleniyor;

    public Task SatirKapatAsync(TeklifSatir satir, CancellationToken ct = default) => SatirAksiyonAsync(
        satir,
        onayBaslik: "Satırı kapat",
        onayMesaj: $"{satir.SatirNo}. satır ({satir.StokKodu}) manuel olarak KAPATILACAK — bekleyen sipariş listesinden düşer. Teklifin diğer satırları etkilenmez.",
        sonucFiili: "kapatıldı",
        action: refs => _siparisService.SiparisKapatAsync(refs, ct),
        ct);

    public Task SatirGeriAcAsync(TeklifSatir satir, CancellationToken ct = default) => SatirAksiyonAsync(
        satir,
        onayBaslik: "Satırı geri aç",
        onayMesaj: $"{satir.SatirNo}. satır ({satir.StokKodu}) tekrar AÇILACAK — bekleyen sipariş listesine geri döner.",
        sonucFiili: "geri açıldı",
        action: refs => _siparisService.SiparisGeriAcAsync(refs, ct),
        ct);

    private async Task SatirAksiyonAsync(
        TeklifSatir satir, string onayBaslik, string onayMesaj, string sonucFiili,
        Func<IReadOnlyList<SiparisSatirRef>, Task<int>> action, CancellationToken ct)
    {
        if (Seri is null || _satirIsleniyor) return;
        if (OnayIsteyici is not null && !await OnayIsteyici(onayBaslik, $"{onayMesaj}\n\nDevam edilsin mi?"))
            return;

        _satirIsleniyor = true;
        StatusMessage = null;
        ErrorMessage = null;
        try
        {
            // Uid is sent only when it parses to a non-empty Guid; otherwise the reference carries
            // null there.
            Guid? uid = Guid.TryParse(satir.Uid, out var g) && g != Guid.Empty ? g : null;
            var refs = new[] { new SiparisSatirRef(Seri, Sira, satir.SatirNo, uid) };
            var sonuc = await action(refs);
            ct.ThrowIfCancellationRequested();
            // A count of 0 means the service changed nothing.
            StatusMessage = sonuc == 0
                ? $"{satir.SatirNo}. satır değişmedi — zaten o durumdaydı."
                : $"{satir.SatirNo}. satır {sonucFiili}.";
            // Reloads so the rows show the new state; errors from this load are written by
            // LoadAsync itself.
            await LoadAsync(ct);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            ErrorMessage = $"İşlem başarısız: {Services.HataBildir.Mesaj(ex)}";
        }
        finally
        {
            _satirIsleniyor = false;
        }
    }

    /// <summary>
    /// Loads once per row and needs both a stock code and the header's CariKodu. The row flag is
    /// set before the await to block duplicate requests; GR headers get a message with no call, and
    /// results are cached by stock code.
    /// </summary>
    public async Task OncekiFiyatYukleAsync(TeklifKalemRowViewModel row, CancellationToken ct = default)
    {
        if (row.OncekiFiyatIstendi) return;
        string? stok = row.Satir.StokKodu?.Trim();
        if (string.IsNullOrEmpty(stok)) return;
        string? cariKod = Baslik?.CariKodu?.Trim();
        if (string.IsNullOrEmpty(cariKod))
            return;
        row.OncekiFiyatIstendi = true;
        if (GrMu)
        {
            row.OncekiFiyatDurum = "GR teklifinde önceki fiyatlar gösterilmiyor (sorumluluk merkezi belge anahtarından çözülüyor, teklifte o anahtar yok).";
            return;
        }

        if (_oncekiFiyatCache.TryGetValue(stok, out var cached))
        {
            row.OncekiFiyatlariAyarla(cached);
            return;
        }

        row.OncekiFiyatDurum = "Önceki fiyatlar yükleniyor…";
        List<OncekiFiyatDto>? geldi;
        try
        {
            geldi = await _api.GetFiyatlandirmaOncekiFiyatAsync(cariKod, stok, null, null, null, 6, ct);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Cancellation clears the flag without a message so the row can ask again; other
            // failures also clear it and show a message.
            row.OncekiFiyatIstendi = false;
            return;
        }
        catch
        {
            row.OncekiFiyatIstendi = false;
            row.OncekiFiyatDurum = "Önceki fiyatlar alınamadı.";
            return;
        }

        // A null response is treated and cached as an empty list.
        var k = geldi ?? new List<OncekiFiyatDto>();
        _oncekiFiyatCache[stok] = k;
        row.OncekiFiyatlariAyarla(k);
    }

    /// <summary>
    /// Returns the PDF bytes, or null when Seri is unset, the call is cancelled, the server answers
    /// 404 (with a "not found" message) or any other error occurs; PdfYukleniyor stays true while
    /// it runs.
    /// </summary>
    public async Task<byte[]?> PdfIndirAsync(string? aciklama = null, string? odemeSekli = null, bool resimli = false, CancellationToken ct = default)
    {
        if (Seri is null) return null;
        PdfYukleniyor = true;
        ErrorMessage = null;
        try
        {
            return await _service.GetTeklifPdfAsync(Seri, Sira, aciklama, odemeSekli, resimli, ct);
        }
        catch (Exception) when (ct.IsCancellationRequested) { return null; }
        catch (Exception ex) when (Services.ApiHata.Kod(ex) == System.Net.HttpStatusCode.NotFound)
        {
            ErrorMessage = "Teklif bulunamadı.";
            return null;
        }
        catch (Exception ex)
        {
            ErrorMessage = $"PDF yüklenemedi: {Services.HataBildir.Mesaj(ex)}";
            return null;
        }
        finally
        {
            PdfYukleniyor = false;
        }
    }
}
