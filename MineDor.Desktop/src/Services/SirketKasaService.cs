using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Şirket kasa defteri ("Şirket Defteri") ince istemci — API yanıtları alan modellerine
/// aynen eşlenir; Excel dışa aktarımları ham bayt olarak döner.
/// </summary>
public sealed class SirketKasaService : ISirketKasaService
{
    private readonly ILorrelinApi _api;
    /// <summary>
    /// Used only by the Excel exports, because they need the raw HTTP response rather than a
    /// deserialized DTO.
    /// </summary>
    private readonly ILorrelinPdfApi _pdfApi;

    public SirketKasaService(ILorrelinApi api, ILorrelinPdfApi pdfApi)
    {
        _api = api;
        _pdfApi = pdfApi;
    }

    public async Task<SirketKasaTanimlar> TanimlarAsync(CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.GetSirketKasaTanimlarAsync(ct).ConfigureAwait(false));

    /// <summary>
    /// All filters are optional and are passed unchanged, nulls included; unlike the Excel export,
    /// arama is not trimmed here.
    /// </summary>
    public async Task<SirketKasaSayfa> HareketlerAsync(
        string? baslangic = null, string? bitis = null, int? kategoriId = null,
        bool? belirsiz = null, int? personelId = null, string? arama = null, bool? supheli = null,
        int? sayfa = null, int? limit = null, bool? sonSayfa = null,
        CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.GetSirketKasaHareketlerAsync(
            baslangic, bitis, kategoriId, belirsiz, personelId, arama, supheli,
            sayfa, limit, sonSayfa, ct).ConfigureAwait(false));

    public async Task<SirketKasaOzet> OzetAsync(
        string? baslangic = null, string? bitis = null, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.GetSirketKasaOzetAsync(baslangic, bitis, ct).ConfigureAwait(false));

    /// <summary>
    /// Takes the same filters as HareketlerAsync plus donem, but without paging, because the export
    /// returns one file.
    /// </summary>
    public async Task<byte[]> HareketlerExcelAsync(
        string? baslangic = null, string? bitis = null, int? kategoriId = null,
        bool? belirsiz = null, int? personelId = null, string? arama = null, bool? supheli = null,
        string? donem = null,
        CancellationToken ct = default)
    {
        // arama and donem are normalized, so "  abc " is sent as "abc" and "   " is sent as null.
        // The using disposes the response once the bytes have been read.
        using var yanit = await _pdfApi.GetKasaHareketlerExcelAsync(
            baslangic, bitis, kategoriId, belirsiz, personelId,
            string.IsNullOrWhiteSpace(arama) ? null : arama.Trim(), supheli,
            string.IsNullOrWhiteSpace(donem) ? null : donem.Trim(),
            ct).ConfigureAwait(false);
        // Throws HttpRequestException on a non-2xx status before the body is read, so an error
        // body is never returned as file bytes.
        yanit.EnsureSuccessStatusCode();
        return await yanit.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    public async Task<byte[]> PersonellerExcelAsync(
        bool? silinmis = null, string? baslangic = null, string? bitis = null,
        string? donem = null,
        CancellationToken ct = default)
    {
        // Only donem is normalized here; silinmis, baslangic and bitis are passed through as
        // given.
        using var yanit = await _pdfApi.GetKasaPersonelExcelAsync(
            silinmis, baslangic, bitis,
            string.IsNullOrWhiteSpace(donem) ? null : donem.Trim(),
            ct).ConfigureAwait(false);
        yanit.EnsureSuccessStatusCode();
        return await yanit.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    /// <summary>
    /// oncekiHareketId goes into the request DTO only on insert.
    /// </summary>
    public async Task<SirketKasaHareket> HareketEkleAsync(SirketKasaHareketGirdi g, long? oncekiHareketId = null,
        CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaHareketEkleAsync(
            Istek(g, oncekiHareketId), ct).ConfigureAwait(false));

    /// <summary>
    /// Istek is given null for oncekiHareketId, so an edit never sends that value.
    /// </summary>
    public async Task<SirketKasaHareket> HareketDuzeltAsync(long id, SirketKasaHareketGirdi g,
        CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaHareketDuzeltAsync(
            id, Istek(g, null), ct).ConfigureAwait(false));

    /// <summary>
    /// The DTO constructor is positional, so the argument order must match its parameter order.
    /// </summary>
    private static SirketKasaHareketIstekDto Istek(SirketKasaHareketGirdi g, long? oncekiHareketId) =>
        new(g.TarihIso, g.KategoriId, g.Aciklama, g.Giren, g.Cikan, g.PersonelId, g.NakitDisi, oncekiHareketId);

    /// <summary>
    /// Returns the API task directly, with no await or mapping, so any failure surfaces where the
    /// caller awaits it.
    /// </summary>
    public Task HareketSilAsync(long id, CancellationToken ct = default) =>
        _api.SirketKasaHareketSilAsync(id, ct);

    public Task HareketGeriAlAsync(long id, CancellationToken ct = default) =>
        _api.SirketKasaHareketGeriAlAsync(id, ct);

    /// <summary>
    /// ToList materializes the mapped logs once, so callers get a fixed list rather than a lazy
    /// sequence.
    /// </summary>
    public async Task<IReadOnlyList<SirketKasaLog>> HareketLogAsync(long id, CancellationToken ct = default) =>
        (await _api.GetSirketKasaHareketLogAsync(id, ct).ConfigureAwait(false))
            .Select(SirketKasaMapping.ToDomain)
            .ToList();

    public async Task<SirketKasaSayimSayfa> SayimlarAsync(
        string? baslangic = null, string? bitis = null, int? sayfa = null, int? limit = null,
        bool? sonSayfa = null, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.GetSirketKasaSayimlarAsync(
            baslangic, bitis, sayfa, limit, sonSayfa, ct).ConfigureAwait(false));

    /// <summary>
    /// defterSira is optional and is forwarded as the fourth DTO argument.
    /// </summary>
    public async Task<SirketKasaSayim> SayimEkleAsync(string tarihIso, decimal sayilan, string? notu,
        long? defterSira = null, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaSayimEkleAsync(
            new SirketKasaSayimIstekDto(tarihIso, sayilan, notu, defterSira), ct).ConfigureAwait(false));

    /// <summary>
    /// Builds the DTO without a defterSira argument, so an edit cannot change it through this
    /// method.
    /// </summary>
    public async Task<SirketKasaSayim> SayimDuzeltAsync(long id, string tarihIso, decimal sayilan, string? notu,
        CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaSayimDuzeltAsync(
            id, new SirketKasaSayimIstekDto(tarihIso, sayilan, notu), ct).ConfigureAwait(false));

    public Task SayimSilAsync(long id, CancellationToken ct = default) =>
        _api.SirketKasaSayimSilAsync(id, ct);

    public Task SayimGeriAlAsync(long id, CancellationToken ct = default) =>
        _api.SirketKasaSayimGeriAlAsync(id, ct);

    /// <summary>
    /// The first API argument is always null, because this method does not expose it.
    /// </summary>
    public async Task<IReadOnlyList<SirketKasaPersonel>> PersonellerAsync(bool? aktif = null, string? arama = null,
        bool? silinmis = null, CancellationToken ct = default) =>
        (await _api.GetSirketKasaPersonellerAsync(null, aktif, arama, silinmis, ct).ConfigureAwait(false))
            .Select(SirketKasaMapping.ToDomain)
            .ToList();

    public async Task<SirketKasaPersonel> PersonelEkleAsync(SirketKasaPersonelGirdi g, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaPersonelEkleAsync(
            PersonelIstek(g), ct).ConfigureAwait(false));

    public async Task<SirketKasaPersonel> PersonelDuzeltAsync(int id, SirketKasaPersonelGirdi g,
        CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaPersonelDuzeltAsync(
            id, PersonelIstek(g), ct).ConfigureAwait(false));

    /// <summary>
    /// Copies the input fields positionally into the request DTO, AdDurumu included.
    /// </summary>
    private static SirketKasaPersonelIstekDto PersonelIstek(SirketKasaPersonelGirdi g) =>
        new(g.Ad, g.Tip, g.Aktif, g.IseBaslamaIso, g.Notlar, g.AdDurumu);

    public Task PersonelSilAsync(int id, CancellationToken ct = default) =>
        _api.SirketKasaPersonelSilAsync(id, ct);

    public Task PersonelGeriAlAsync(int id, CancellationToken ct = default) =>
        _api.SirketKasaPersonelGeriAlAsync(id, ct);

    /// <summary>
    /// personelId is required; the dates and paging options are optional, as in the other list
    /// calls.
    /// </summary>
    public async Task<SirketKasaEkstre> EkstreAsync(
        int personelId, string? baslangic = null, string? bitis = null,
        int? sayfa = null, int? limit = null, bool? sonSayfa = null, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.GetSirketKasaEkstreAsync(
            personelId, baslangic, bitis, sayfa, limit, sonSayfa, ct).ConfigureAwait(false));

    public async Task<SirketKasaPersonelHareket> PersonelHareketEkleAsync(
        SirketKasaPersonelHareketGirdi g, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaPersonelHareketEkleAsync(
            PhIstek(g), ct).ConfigureAwait(false));

    public async Task<SirketKasaPersonelHareket> PersonelHareketDuzeltAsync(
        long id, SirketKasaPersonelHareketGirdi g, CancellationToken ct = default) =>
        SirketKasaMapping.ToDomain(await _api.SirketKasaPersonelHareketDuzeltAsync(
            id, PhIstek(g), ct).ConfigureAwait(false));

    /// <summary>
    /// Shared by insert and edit so both send the same field order; the record id travels
    /// separately on edit.
    /// </summary>
    private static SirketKasaPersonelHareketIstekDto PhIstek(SirketKasaPersonelHareketGirdi g) =>
        new(g.PersonelId, g.TarihIso, g.Tur, g.Aciklama, g.Borc, g.Alacak);

    public Task PersonelHareketSilAsync(long id, CancellationToken ct = default) =>
        _api.SirketKasaPersonelHareketSilAsync(id, ct);

    /// <summary>
    /// Undo for a personnel transaction, keyed by a long id, unlike the int-keyed personnel record
    /// calls above.
    /// </summary>
    public Task PersonelHareketGeriAlAsync(long id, CancellationToken ct = default) =>
        _api.SirketKasaPersonelHareketGeriAlAsync(id, ct);
}
