using System.Globalization;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>API üzerinden POS (banka + 3D Secure ödeme) işlemleri. Dtos ↔ domain eşlemesi DtoMapping'dedir.</summary>
public sealed class PosService : IPosService
{
    private readonly ILorrelinApi api;
    private readonly ILorrelinPosApi posApi; // 3D ödeme başlatma bu arayüz üzerinden yapılır
    /// <summary>
    /// Null means not loaded yet or invalidated. Only the list from the non-tumu call is ever
    /// stored here.
    /// </summary>
    private IReadOnlyList<PosBanka>? _cachedAktifBankalar;

    public PosService(ILorrelinApi api, ILorrelinPosApi posApi, IAuthService auth)
    {
        this.api = api;
        this.posApi = posApi;
        // Clears the cache on logout, so the next user reloads the bank list. Auth changes that
        // still leave a user signed in keep the cached list.
        auth.AuthStateChanged += (_, _) =>
        {
            if (auth.CurrentUser == null)
                _cachedAktifBankalar = null;
        };
    }

    // ---- Bankalar ----
    public async Task<IReadOnlyList<PosBanka>> BankalariYukleAsync(bool tumu = false, CancellationToken ct = default)
    {
        // With tumu true the cache is neither read nor written. With tumu false, the first call
        // queries GetPosBankalarAsync and later calls return the same list instance without a
        // request until something clears it.
        if (!tumu && _cachedAktifBankalar is not null) return _cachedAktifBankalar;
        var liste = tumu
            ? await api.GetPosBankalarTumAsync(ct).ConfigureAwait(false)
            : await api.GetPosBankalarAsync(ct).ConfigureAwait(false);
        // The result is materialized into a List, so the cached value is a fixed snapshot rather
        // than a query that runs again.
        var cevrilmis = liste.Select(d => d.ToDomain()).ToList();
        if (!tumu) _cachedAktifBankalar = cevrilmis;
        return cevrilmis;
    }

    public async Task<PosBanka> BankaUpsertAsync(PosBankaUpsert istek, CancellationToken ct = default)
    {
        var d = await api.PosBankaUpsertAsync(istek.ToDto(), ct).ConfigureAwait(false);
        // The cache is cleared only after the upsert call returns. If the call throws, the
        // previous list stays cached.
        _cachedAktifBankalar = null;
        return d.ToDomain();
    }

    public Task BankaSilAsync(int id, CancellationToken ct = default)
    {
        // The cache is cleared before the delete request is sent, so the next load refetches even
        // if the delete fails.
        _cachedAktifBankalar = null;
        return api.PosBankaSilAsync(id, ct);
    }

    // ---- Ödeme / 3D ----
    public async Task<PosOdeme3dBaslatYaniti> OdemeBaslat3dAsync(int bankaPosAyarId, string cariKod, string? cariUnvan,
        string plasiyerKod, decimal tutar, int taksit, string? pan = null, string? expiry = null, string? cvv2 = null,
        string? srmrkKodu = null, string? kartSahibi = null, bool uc3dKullan = true, CancellationToken ct = default)
    {
        // The DTO is positional: the amount goes third, ahead of cariUnvan, unlike the method's
        // parameter order. The card fields are passed as given and may be null.
        var istek = new PosOdemeBaslatIstekDto(bankaPosAyarId, cariKod, (double)tutar, cariUnvan, plasiyerKod, taksit,
            pan, expiry, cvv2, srmrkKodu, kartSahibi, uc3dKullan);
        // Starting a 3D payment is the only call that goes through posApi. Every other method uses
        // api.
        var d = await posApi.PosOdeme3dBaslatAsync(istek, ct).ConfigureAwait(false);
        return d.ToDomain();
    }

    public async Task<PosOdemeDurumSorgu> OdemeDurumSorgulaAsync(string orderId, CancellationToken ct = default)
        => (await api.GetPosOdemeDurumAsync(orderId, ct).ConfigureAwait(false)).ToDomain();

    public async Task<PosOdemeSonucu> OdemeIptalAsync(string orderId, CancellationToken ct = default)
        => (await api.PosOdemeIptalAsync(new PosOdemeIptalIstekDto(orderId), ct).ConfigureAwait(false)).ToDomain();

    public async Task<PosOdemeSonucu> OdemeIadeAsync(string orderId, decimal tutar, CancellationToken ct = default)
        => (await api.PosOdemeIadeAsync(new PosOdemeIadeIstekDto(orderId, (double)tutar), ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// Yönetici ödeme listesi. Boş metin filtreleri gönderilmez; tarihler yyyy-MM-dd biçiminde gider.
    /// </summary>
    public async Task<PosOdemeListesi> ListeAsync(string? cariKod = null, string? plasiyerKod = null,
        DateOnly? baslangic = null, DateOnly? bitis = null, string? durum = null,
        bool? sadeceMikroBekleyenler = null, int sayfa = 1,
        int sayfaBoyut = 20, CancellationToken ct = default)
    {
        // Empty or null text filters are sent as null, so the list is not narrowed by an empty
        // string. A null date is sent as null rather than as formatted text.
        var d = await api.GetPosOdemeListesiAsync(
            string.IsNullOrEmpty(cariKod) ? null : cariKod,
            string.IsNullOrEmpty(plasiyerKod) ? null : plasiyerKod,
            baslangic?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            bitis?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            string.IsNullOrEmpty(durum) ? null : durum,
            sadeceMikroBekleyenler,
            sayfa, sayfaBoyut, ct).ConfigureAwait(false);
        return d.ToDomain();
    }

    /// <summary>Tek ödemenin yönetici detayı.</summary>
    public async Task<PosOdemeDetay> DetayAsync(string orderId, CancellationToken ct = default)
    {
        var d = await api.GetPosOdemeDetayAsync(orderId, ct).ConfigureAwait(false);
        return d.ToDomain();
    }

    /// <summary>Ödemeyi verilen makbuz numarası ve serisiyle Mikro'ya aktarıldı olarak işaretler.</summary>
    public Task MikroAktarildiIsaretleAsync(string orderId, string makbuzNo, string? makbuzSeri = "MG", CancellationToken ct = default)
        => api.PosMikroAktarildiIsaretleAsync(orderId, new PosMikroAktarildiIstekDto(makbuzNo, makbuzSeri), ct);

    /// <summary>Yönetici ödeme özeti.</summary>
    public async Task<PosOzet> OzetAsync(DateOnly? baslangic = null, DateOnly? bitis = null, CancellationToken ct = default)
    {
        var d = await api.GetPosOzetAsync(
            baslangic?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            bitis?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            ct).ConfigureAwait(false);
        return d.ToDomain();
    }

    /// <summary>BIN sorgula — kart ön ekinden kart bilgisini bulur.</summary>
    public async Task<PosBinSonuc> BinSorgulaAsync(string prefix, CancellationToken ct = default)
        => (await api.GetPosBinAsync(prefix, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>Mikro cari arama — 2+ karakter girişinde sorgu; daha kısa metin → boş liste.</summary>
    public async Task<IReadOnlyList<PosCariArama>> CariAraAsync(string metin, int limit = 25, CancellationToken ct = default)
    {
        var m = (metin ?? string.Empty).Trim();
        // Input is trimmed before the length check, and null is treated as empty. For example, " a
        // " yields an empty array without any API call.
        if (m.Length < 2) return Array.Empty<PosCariArama>();
        var liste = await api.GetPosCariAraAsync(m, limit, ct).ConfigureAwait(false);
        return liste.Select(d => d.ToDomain()).ToList();
    }

    /// <summary>Verilen gün geçen POS kartları.</summary>
    public async Task<GecilenKartlarYanit> GecilenKartlarAsync(DateOnly? gun = null, CancellationToken ct = default)
    {
        // A null day is sent as null, so no day value is formatted.
        var yanit = await api.GetPosGecilenKartlarAsync(gun?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), ct).ConfigureAwait(false);
        return yanit.ToDomain();
    }

    /// <summary>Geçilen kartın makbuzunu PDF olarak indirir.</summary>
    public async Task<byte[]> MakbuzPdfIndirAsync(string cariKod, int sira, string? seri = null, CancellationToken ct = default)
    {
        // The response is disposed after its body is read. A non-success status throws
        // HttpRequestException, so an error body is never returned as PDF bytes.
        using var response = await api.GetPosGecilenMakbuzPdfAsync(cariKod, sira, seri, ct).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    public async Task<byte[]> SlipPdfIndirAsync(string orderId, CancellationToken ct = default)
    {
        // Follows the same rule as the receipt download: a non-success status throws instead of
        // returning bytes, and the response is disposed after the read.
        using var response = await api.GetPosSlipPdfAsync(orderId, ct).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    // ---- Komisyonu Dahil Ayarları ----
    public async Task<PosKomisyonDahilCozum> KomisyonDahilCozumAsync(string cariKod, int bankaPosAyarId, CancellationToken ct = default)
        => (await api.GetPosKomisyonDahilCozumAsync(cariKod, bankaPosAyarId, ct).ConfigureAwait(false)).ToDomain();

    public async Task<PosKomisyonDahilAyarlar> KomisyonDahilAyarlarAsync(CancellationToken ct = default)
        => (await api.GetPosKomisyonDahilAyarlarAsync(ct).ConfigureAwait(false)).ToDomain();

    public Task KaydetKomisyonDahilAsync(PosKomisyonDahilUpsert istek, CancellationToken ct = default)
        => api.KaydetPosKomisyonDahilAsync(istek.ToDto(), ct);

    // ---- POS Kullanıcıları ----
    public async Task<IReadOnlyList<PosKullanici>> PosKullanicilarAsync(CancellationToken ct = default)
    {
        var liste = await api.GetPosKullanicilarAsync(ct).ConfigureAwait(false);
        return liste.Select(d => d.ToDomain()).ToList();
    }
}
