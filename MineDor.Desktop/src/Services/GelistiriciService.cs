using System.Net;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using static MineDor.Api.Client.Dtos.DtoMapping;

namespace MineDor.Desktop.Services;

public sealed class GelistiriciService : IGelistiriciService
{
    /// <summary>
    /// General client used by most methods, including the reconciliation PDF download.
    /// </summary>
    private readonly ILorrelinApi api;
    /// <summary>
    /// Used only for the raw PDF and Excel downloads of the debt report.
    /// </summary>
    private readonly ILorrelinPdfApi pdfApi;
    /// <summary>
    /// Null means not loaded yet. It is set by GetCariRaporPlasiyerlerAsync and cleared only by the
    /// auth handler in the constructor.
    /// </summary>
    private IReadOnlyList<string>? _cachedPlasiyerler;
    /// <summary>
    /// Used only by IadeFiyatlamaSupurAsync.
    /// </summary>
    private readonly ILorrelinYazmaApi yazmaApi;

    public GelistiriciService(ILorrelinApi api, ILorrelinPdfApi pdfApi, ILorrelinYazmaApi yazmaApi, IAuthService auth)
    {
        this.api = api;
        this.pdfApi = pdfApi;
        this.yazmaApi = yazmaApi;
        // The handler captures this instance, so the auth service keeps it alive for as long as
        // the subscription lasts. Only a change that leaves CurrentUser null clears the cache, and
        // any other auth change keeps it.
        auth.AuthStateChanged += (_, _) =>
        {
            if (auth.CurrentUser is null) _cachedPlasiyerler = null;
        };
    }

    /// <summary>
    /// The literal false goes to the API as the first argument, and the caller cannot change it.
    /// </summary>
    public async Task<Nabiz> GetNabizAsync(CancellationToken ct = default) =>
        (await api.GetGelistiriciNabizAsync(false, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// Only the group's Anahtar value is sent, not the whole group object.
    /// </summary>
    public async Task<IReadOnlyList<NabizKullaniciCihazlari>> GetNabizCihazlariAsync(NabizCihazGrubu grup, CancellationToken ct = default) =>
        (await api.GetGelistiriciNabizCihazlariAsync(grup.Anahtar, ct).ConfigureAwait(false)).ToDomain();

    public async Task<string> IadeFiyatlamaSupurAsync(CancellationToken ct = default)
    {
        // The write client runs the sweep, and the raw result is not returned.
        var sonuc = await yazmaApi.IadeFiyatlamaSupurAsync(ct).ConfigureAwait(false);
        // The six result fields are turned into a single text summary by IadeSupurmeOzeti.Ozet, so
        // callers see only that string.
        return IadeSupurmeOzeti.Ozet(
            sonuc.Kosuldu,
            sonuc.AtlanmaNedeni,
            sonuc.Belge,
            sonuc.YazilanSatir,
            sonuc.EslesmeyenSatir,
            sonuc.Hata);
    }

    // Sipariş aksiyon logu; boş filtreler atlanır.
    public async Task<IReadOnlyList<SiparisAksiyonLog>> GetSiparisAksiyonLogAsync(
        string? aksiyon = null, string? kullaniciAdi = null, string? seri = null,
        int? sira = null, int? limit = null, CancellationToken ct = default)
    {
        // Trims each text filter and turns a blank one into null. For example, "  x " becomes "x"
        // and "   " becomes null. The numeric filters sira and limit are sent unchanged.
        static string? dsv(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

        var dto = await api.GetSiparisAksiyonLogAsync(
            dsv(aksiyon), dsv(kullaniciAdi), dsv(seri), sira, limit, ct).ConfigureAwait(false);
        // Each DTO row is mapped one by one into a new list.
        return dto.Select(d => d.ToDomain()).ToList();
    }

    // Geliştirici → Kullanıcılar & Cihazlar: hedef uygulamayı kullanan cihazlara toplu bildirim gönderir.
    public async Task<TopluBildirimSonucu> BildirimGonderAsync(
        string baslik, string mesaj, string hedefUygulama, CancellationToken ct = default)
    {
        // The title and message are trimmed, so a null value throws before any request is made.
        // hedefUygulama is sent untrimmed, and both user-target fields are always null, so the
        // notice is addressed by application alone.
        var istek = new TopluBildirimIstegiDto(
            Baslik: baslik.Trim(),
            Mesaj: mesaj.Trim(),
            HedefUygulama: hedefUygulama,
            HedefKullaniciIdleri: null,
            HedefKullaniciAdi: null);
        var dto = await api.GelistiriciBildirimGonderAsync(istek, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    // Cari Borç Raporu — plasiyer listesi, PDF ve Excel üretimi.
    public async Task<IReadOnlyList<string>> GetCariRaporPlasiyerlerAsync(CancellationToken ct = default)
    {
        // Later calls return the same list instance without a network call until logout clears it.
        // Two calls made before the first one finishes will each fetch.
        if (_cachedPlasiyerler is not null)
            return _cachedPlasiyerler;

        // Names are trimmed, and null or blank entries are dropped. For example, ["  X ", null, "
        // "] becomes ["X"].
        var dto = (await api.GetCariRaporPlasiyerlerAsync(ct).ConfigureAwait(false))
            .Select(d => d.Ad?.Trim())
            .Where(a => !string.IsNullOrWhiteSpace(a))
            .Select(a => a!)
            .ToList();
        // The cache is stored only after a successful fetch, so a failed call leaves it null and
        // the next call tries again.
        _cachedPlasiyerler = dto;
        return dto;
    }

    /// <summary>
    /// GetCariRaporExcelAsync follows the same steps, only the endpoint differs.
    /// </summary>
    public async Task<byte[]> GetCariRaporPdfAsync(string plasiyer, bool sadeceBorc = false, CancellationToken ct = default)
    {
        // sadeceBorc false becomes null, so the flag is sent only when it is set. The response is
        // disposed once the bytes have been read.
        using var response = await pdfApi.GetCariRaporPdfAsync(plasiyer, sadeceBorc ? true : null, ct).ConfigureAwait(false);
        // A non-success status throws HttpRequestException here, so an error body is never
        // returned as file bytes.
        response.EnsureSuccessStatusCode();
        // The whole file is buffered into memory.
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    public async Task<byte[]> GetCariRaporExcelAsync(string plasiyer, bool sadeceBorc = false, CancellationToken ct = default)
    {
        // The null-for-false and dispose rules are the same as for the PDF download.
        using var response = await pdfApi.GetCariRaporExcelAsync(plasiyer, sadeceBorc ? true : null, ct).ConfigureAwait(false);
        // A failed download throws here instead of returning an error page as a spreadsheet.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    // Vadesi Geçen Cariler.
    public async Task<IReadOnlyList<VadeOrtalamaCari>> GetVadeOrtalamaCarilerAsync(
        string? plasiyer, CancellationToken ct = default) =>
        (await api.GetVadeOrtalamaCarilerAsync(plasiyer, ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// The same optional salesperson filter is used as for the overdue accounts list.
    /// </summary>
    public async Task<IReadOnlyList<VadeTakvimSatiri>> GetVadeTakvimiAsync(
        string? plasiyer, CancellationToken ct = default) =>
        (await api.GetVadeTakvimiAsync(plasiyer, ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    // Geliştirici → Vade ve Risk Analizleri: cari vade detayı.
    public async Task<CariVadeDetay> GetCariVadeDetayAsync(string cari, CancellationToken ct = default) =>
        (await api.GetCariVadeDetayAsync(cari, ct).ConfigureAwait(false)).ToDomain();

    // Geliştirici → Mutabakat: cari bakiye mutabakat mektubu (PDF).
    public async Task<IReadOnlyList<MutabakatCari>> GetMutabakatCarilerAsync(
        string? plasiyer, CancellationToken ct = default) =>
        ServiceHelpers.MapNonNull(await api.GetMutabakatCarilerAsync(plasiyer, ct).ConfigureAwait(false), d => d.ToDomain());

    /// <summary>
    /// This download goes through the general client, not pdfApi. Blank salesperson or account
    /// values are sent as null.
    /// </summary>
    public async Task<byte[]> GetMutabakatPdfAsync(
        string? plasiyer, string? cari, int esik, CancellationToken ct = default)
    {
        // esik<=0 → eşik gönderilmez, API varsayılanı kullanılır.
        using var response = await api.GetMutabakatPdfAsync(
            string.IsNullOrWhiteSpace(plasiyer) ? null : plasiyer,
            string.IsNullOrWhiteSpace(cari) ? null : cari,
            esik <= 0 ? null : esik, ct).ConfigureAwait(false);
        // A failed response throws instead of yielding bytes.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    // Fabrika Sipariş Önerisi.
    public async Task<FabrikaSiparisOnerisiRapor> GetFabrikaSiparisOnerisiAsync(
        int hedefAy, CancellationToken ct = default) =>
        (await api.GetFabrikaSiparisOnerisiAsync(Math.Clamp(hedefAy, 1, 4), ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// Each DTO row is mapped one by one into a new list.
    /// </summary>
    public async Task<IReadOnlyList<FabrikaEngel>> GetFabrikaEngellilerAsync(CancellationToken ct = default) =>
        (await api.GetFabrikaEngellilerAsync(ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// grupAd may be null and is passed through as is.
    /// </summary>
    public Task FabrikaEngelleAsync(string grupAnahtari, string? grupAd, CancellationToken ct = default) =>
        api.FabrikaEngelleAsync(new FabrikaEngelleIstekDto(grupAnahtari, grupAd), ct);

    /// <summary>
    /// The block is removed using only the group key.
    /// </summary>
    public Task FabrikaEngelKaldirAsync(string grupAnahtari, CancellationToken ct = default) =>
        api.FabrikaEngelKaldirAsync(new FabrikaEngelKaldirIstekDto(grupAnahtari), ct);

    // Muâdil Ürünler.
    public async Task<IReadOnlyList<MuadilGrup>> GetMuadilGruplarAsync(CancellationToken ct = default) =>
        (await api.GetMuadilGruplarAsync(ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// onlyUnassigned defaults to true when the caller omits it.
    /// </summary>
    public async Task<IReadOnlyList<MuadilOneri>> GetMuadilOnerilerAsync(
        bool onlyUnassigned = true, CancellationToken ct = default) =>
        (await api.GetMuadilOnerilerAsync(onlyUnassigned, ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// The suggestion is rejected by its key alone.
    /// </summary>
    public Task ReddetMuadilOneriAsync(string anahtar, CancellationToken ct = default) =>
        api.ReddetMuadilOneriAsync(new MuadilOneriRedDto(anahtar), ct);

    /// <summary>
    /// Returns the group id taken from the server's reply, so a caller that passed a null grupId
    /// gets back whatever id the server reports.
    /// </summary>
    public async Task<int> UpsertMuadilGrupAsync(int? grupId, string grupAd, string? birim, string? notAciklama,
        IReadOnlyList<string> stoKodlar, CancellationToken ct = default)
    {
        // grupAd is trimmed without a null check. The optional text values are trimmed or become
        // null when blank. stoKodlar is copied into a new list.
        var body = new MuadilGrupUpsertDto(
            grupId,
            grupAd.Trim(),
            string.IsNullOrWhiteSpace(birim) ? null : birim.Trim(),
            string.IsNullOrWhiteSpace(notAciklama) ? null : notAciklama.Trim(),
            stoKodlar.ToList());
        var sonuc = await api.UpsertMuadilGrupAsync(body, ct).ConfigureAwait(false);
        return sonuc.GrupId;
    }

    public Task DeleteMuadilGrupAsync(int id, CancellationToken ct = default) =>
        api.DeleteMuadilGrupAsync(id, ct);

    /// <summary>
    /// The year is sent exactly as given.
    /// </summary>
    public async Task<KdvTakip> GetKdvTakipAsync(int yil, CancellationToken ct = default) =>
        (await api.GetKdvTakipAsync(yil, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// Returns null when the invoice is not found.
    /// </summary>
    public async Task<FaturaSubeDurum?> GetFaturaSubeDurumAsync(string seri, int sira, CancellationToken ct = default)
    {
        // 404 → null.
        try
        {
            // The series is passed through ServiceHelpers.SeriPathSegment because it goes into the
            // URL path.
            return (await api.GetFaturaSubeDurumAsync(ServiceHelpers.SeriPathSegment(seri), sira, ct).ConfigureAwait(false)).ToDomain();
        }
        catch (ApiException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
        {
            // Only Refit's ApiException with status 404 is caught. Any other status or exception
            // reaches the caller.
            return null;
        }
    }

    /// <summary>
    /// The series goes through the same path-segment helper. The new branch number is sent in the
    /// request body.
    /// </summary>
    public async Task<SubeDegistirSonuc> FaturaSubeDegistirAsync(string seri, int sira, int yeniSubeNo, CancellationToken ct = default) =>
        (await api.FaturaSubeDegistirAsync(
            ServiceHelpers.SeriPathSegment(seri), sira, new SubeDegistirRequestDto(yeniSubeNo), ct).ConfigureAwait(false))
            .ToDomain();

    // Belgenin bağlı olduğu cari hedefleri.
    public async Task<IReadOnlyList<BelgeCariHedef>> GetBelgeCariHedefleriAsync(string cariKod, CancellationToken ct = default) =>
        (await api.GetBelgeCariHedefleriAsync(cariKod, ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    // Belgeyi başka cariye taşı — önce önizleme, sonra gerçek taşıma.
    public async Task<BelgeCariTasimaOnizleme> BelgeCariTasimaOnizleAsync(string tur, int evrakTip, string seri,
        int sira, string yeniCariKod, CancellationToken ct = default) =>
        (await api.GetBelgeCariTasimaOnizlemeAsync(tur, evrakTip, seri, sira, yeniCariKod, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// The preview sends its values as separate arguments, while the move sends them in one request
    /// DTO.
    /// </summary>
    public async Task<BelgeCariTasimaSonuc> BelgeCariTasiAsync(string tur, int evrakTip, string seri, int sira,
        string yeniCariKod, CancellationToken ct = default) =>
        (await api.BelgeCariTasiAsync(
            new BelgeCariTasimaIstekDto(tur, evrakTip, seri, sira, yeniCariKod), ct).ConfigureAwait(false)).ToDomain();

    // E-Fatura KDV indirimi uygula — iki aşama: önizleme (yazmadan) → gerçek uygula.
    public async Task<KdvIndirimiOnizleme> KdvIndirimiOnizleAsync(string seri, int sira, CancellationToken ct = default) =>
        (await api.GetKdvIndirimiOnizlemeAsync(seri, sira, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// This call writes the discount. The preview above calls a different endpoint.
    /// </summary>
    public async Task<KdvIndirimiSonuc> KdvIndirimiYapAsync(string seri, int sira, CancellationToken ct = default) =>
        (await api.KdvIndirimiUygulaAsync(new KdvIndirimiIstekDto(seri, sira), ct).ConfigureAwait(false)).ToDomain();

    // Cari Virman.
    public async Task<CariVirmanOnizleme> CariVirmanOnizleAsync(CariVirmanIstek istek, CancellationToken ct = default) =>
        (await api.CariVirmanOnizleAsync(CariVirmanDtoMapping.ToDto(istek), ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// The same request object is mapped through CariVirmanDtoMapping.ToDto for both preview and
    /// apply.
    /// </summary>
    public async Task<CariVirmanSonuc> CariVirmanYapAsync(CariVirmanIstek istek, CancellationToken ct = default) =>
        (await api.CariVirmanUygulaAsync(CariVirmanDtoMapping.ToDto(istek), ct).ConfigureAwait(false)).ToDomain();

    // Kredi Kartı Tahsilatı. tarih null ise gönderilmez.
    public async Task<KartTahsilatGun> GetKartTahsilatGunlukAsync(DateOnly? tarih, CancellationToken ct = default) =>
        (await api.GetKartTahsilatGunlukAsync(tarih is { } t ? ServiceHelpers.ToApiDate(t) : null, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// Unlike the daily view, the date here is required and is always converted with
    /// ServiceHelpers.ToApiDate.
    /// </summary>
    public async Task<KartTahsilatOzet> GetKartTahsilatOzetAsync(string tip, DateOnly tarih, CancellationToken ct = default) =>
        (await api.GetKartTahsilatOzetAsync(tip, ServiceHelpers.ToApiDate(tarih), ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// Both range ends are converted. A blank bank name is sent as null.
    /// </summary>
    public async Task<IReadOnlyList<KartMakbuz>> GetKartTahsilatMakbuzlarAsync(DateOnly baslangic, DateOnly bitis,
        string? banka, CancellationToken ct = default) =>
        (await api.GetKartTahsilatMakbuzlarAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis),
            string.IsNullOrWhiteSpace(banka) ? null : banka, ct).ConfigureAwait(false))
        .Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// Each rate DTO is mapped into a new list.
    /// </summary>
    public async Task<IReadOnlyList<KomisyonOrani>> GetKomisyonOranlariAsync(CancellationToken ct = default) =>
        (await api.GetKomisyonOranlariAsync(ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// The whole list is mapped to DTOs and sent in one call.
    /// </summary>
    public Task KaydetKomisyonOranlariAsync(IReadOnlyList<KomisyonOrani> oranlar, CancellationToken ct = default) =>
        api.KaydetKomisyonOranlariAsync(oranlar.Select(o => o.ToDto()).ToList(), ct);

    /// <summary>
    /// Both dates are converted with ServiceHelpers.ToApiDate before the summary rows are mapped.
    /// </summary>
    public async Task<IReadOnlyList<PrimPlasiyerOzet>> GetPrimOzetAsync(DateOnly baslangic, DateOnly bitis, CancellationToken ct = default) =>
        (await api.GetPrimOzetAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), ct).ConfigureAwait(false)).Select(d => d.ToDomain()).ToList();

    /// <summary>
    /// The salesperson name is sent untrimmed.
    /// </summary>
    public async Task<PrimDetay> GetPrimDetayAsync(string plasiyer, DateOnly baslangic, DateOnly bitis, CancellationToken ct = default) =>
        (await api.GetPrimDetayAsync(plasiyer, ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), ct).ConfigureAwait(false)).ToDomain();
}
