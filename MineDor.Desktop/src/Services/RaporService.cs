/*
 * Turns report queries into calls on two injected clients: ILorrelinApi for most reports, and
 * ILorrelinPdfApi for sales analysis data and its Excel or PDF exports. DateOnly arguments go
 * through ServiceHelpers.ToApiDate before each call. Results are mapped to domain types by
 * DtoMapping, some lists through ServiceHelpers.MapNonNull and others through Select and ToList.
 * In the sales analysis methods, empty list and text filters are turned into null by the private
 * Liste and Bos helpers. Each method sends one request, and the class holds no mutable state
 * besides the two clients.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class RaporService : IRaporService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;

    public RaporService(ILorrelinApi api, ILorrelinPdfApi pdfApi) { _api = api; _pdfApi = pdfApi; }

    /// <summary>
    /// kullaniciAdi may be null and is forwarded unchanged.
    /// </summary>
    public async Task<IReadOnlyList<PlasiyerTahsilat>> GetTahsilatRaporuAsync(DateOnly baslangic, DateOnly bitis, string? kullaniciAdi = null, CancellationToken ct = default)
        => ServiceHelpers.MapNonNull(await _api.GetTahsilatRaporuAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), kullaniciAdi, ct).ConfigureAwait(false), DtoMapping.ToDomain);

    /// <summary>
    /// Unlike GetTahsilatRaporuAsync, this method maps the returned items with Select and ToList
    /// rather than through ServiceHelpers.MapNonNull.
    /// </summary>
    public async Task<IReadOnlyList<PlasiyerSatisFatura>> GetTahsilatRaporuSatislarAsync(DateOnly baslangic, DateOnly bitis, string plasiyerKodu, string? kullaniciAdi = null, CancellationToken ct = default)
        => (await _api.GetTahsilatRaporuSatislarAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), plasiyerKodu, kullaniciAdi, ct).ConfigureAwait(false)).Select(DtoMapping.ToDomain).ToList();

    public async Task<IReadOnlyList<PlasiyerTahsilatMakbuz>> GetTahsilatRaporuTahsilatlarAsync(DateOnly baslangic, DateOnly bitis, string plasiyerKodu, string? tur, string? kullaniciAdi = null, CancellationToken ct = default)
        => (await _api.GetTahsilatRaporuTahsilatlarAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), plasiyerKodu, tur, kullaniciAdi, ct).ConfigureAwait(false)).Select(DtoMapping.ToDomain).ToList();

    public async Task<IReadOnlyList<PlakaItem>> GetAracSevkPlakalariAsync(CancellationToken ct = default)
            => (await _api.GetAracSevkPlakalarAsync(ct).ConfigureAwait(false)).Select(DtoMapping.ToDomain).ToList();

    /// <summary>
    /// granularite defaults to "ay" and is passed to the API unchanged, with no check here.
    /// </summary>
    public async Task<IReadOnlyList<AracRaporSatir>> GetAracSevkRaporuAsync(string plaka, DateOnly baslangic, DateOnly bitis, string granularite = "ay", CancellationToken ct = default)
        => (await _api.GetAracSevkRaporuAsync(plaka, ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), granularite, ct).ConfigureAwait(false)).Select(DtoMapping.ToDomain).ToList();

    public async Task<IReadOnlyList<FiloOzet>> GetAracSevkFiloRaporuAsync(DateOnly baslangic, DateOnly bitis, CancellationToken ct = default)
        => (await _api.GetAracSevkFiloRaporuAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), ct).ConfigureAwait(false)).Select(DtoMapping.ToDomain).ToList();

    public async Task<IReadOnlyList<AracIrsaliye>> GetAracSevkIrsaliyelerAsync(string plaka, DateOnly baslangic, DateOnly bitis, CancellationToken ct = default)
        => ServiceHelpers.MapNonNull(await _api.GetAracSevkIrsaliyelerAsync(plaka, ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), ct).ConfigureAwait(false), DtoMapping.ToDomain);

    /// <summary>
    /// Identifies one waybill by plate, series and sequence number, and maps the single result to
    /// FaturaSatirlar.
    /// </summary>
    public async Task<FaturaSatirlar> GetAracSevkIrsaliyeKalemleriAsync(string plaka, string seri, int sira, CancellationToken ct = default)
        => DtoMapping.ToDomain(await _api.GetAracSevkIrsaliyeKalemleriAsync(plaka, seri, sira, ct).ConfigureAwait(false));

    /// <summary>
    /// Either date may be null. A null DateOnly is sent as null instead of being converted, so each
    /// bound can be omitted on its own.
    /// </summary>
    public async Task<KarZararRapor> GetKarZararRaporuAsync(DateOnly? baslangic = null, DateOnly? bitis = null, CancellationToken ct = default)
        => DtoMapping.ToDomain(await _api.GetKarZararRaporuAsync(baslangic is null ? null : ServiceHelpers.ToApiDate(baslangic.Value), bitis is null ? null : ServiceHelpers.ToApiDate(bitis.Value), ct).ConfigureAwait(false));

    /// <summary>
    /// Empty or whitespace-only plasiyer and cari become null before the call. For example, "  " is
    /// sent as null while "P01" is kept.
    /// </summary>
    public async Task<KarZararKirilim> GetKarZararKirilimAsync(DateOnly baslangic, DateOnly bitis, string? plasiyer = null, string? cari = null, CancellationToken ct = default)
        => DtoMapping.ToDomain(await _api.GetKarZararKirilimAsync(ServiceHelpers.ToApiDate(baslangic), ServiceHelpers.ToApiDate(bitis), string.IsNullOrWhiteSpace(plasiyer) ? null : plasiyer, string.IsNullOrWhiteSpace(cari) ? null : cari, ct).ConfigureAwait(false));

    /// <summary>
    /// Enums go through SatisAnaliziEnumlari.Deger, list filters through Liste and text filters
    /// through Bos. The argument after the sort order is always null. onceki?.bas is null only when
    /// onceki itself is null. A supplied comparison period therefore sends both of its dates, and a
    /// missing one sends null for both.
    /// </summary>
    public async Task<SatisAnaliziSonuc> GetSatisAnaliziAsync(SatisAnaliziSorgu sorgu, (DateOnly bas, DateOnly bit)? onceki = null, CancellationToken ct = default)
        => DtoMapping.ToDomain(await _pdfApi.GetSatisAnaliziAsync(
            ServiceHelpers.ToApiDate(sorgu.Baslangic), ServiceHelpers.ToApiDate(sorgu.Bitis),
            SatisAnaliziEnumlari.Deger(sorgu.Eksen),
            Liste(sorgu.Plasiyerler), Bos(sorgu.Cari), Liste(sorgu.AnaGruplar), Liste(sorgu.Markalar),
            Bos(sorgu.StokArama), Bos(sorgu.StokKodu), SatisAnaliziEnumlari.Deger(sorgu.Siralama),
            null, onceki?.bas is null ? null : ServiceHelpers.ToApiDate(onceki.Value.bas),
            onceki?.bit is null ? null : ServiceHelpers.ToApiDate(onceki.Value.bit), ct).ConfigureAwait(false));

    public async Task<SatisAnaliziFiltreler> GetSatisAnaliziFiltreleriAsync(CancellationToken ct = default)
        => DtoMapping.ToDomain(await _api.GetSatisAnaliziFiltreleriAsync(ct).ConfigureAwait(false));

    public async Task<byte[]> GetSatisAnaliziDosyaAsync(SatisAnaliziSorgu sorgu, bool excel, CancellationToken ct = default)
    {
        // excel picks the Excel endpoint over the PDF one. Both take the same filters as
        // GetSatisAnaliziAsync, without the comparison period.
        using var resp = excel
            ? await _pdfApi.GetSatisAnaliziExcelAsync(ServiceHelpers.ToApiDate(sorgu.Baslangic), ServiceHelpers.ToApiDate(sorgu.Bitis), SatisAnaliziEnumlari.Deger(sorgu.Eksen),
                Liste(sorgu.Plasiyerler), Bos(sorgu.Cari), Liste(sorgu.AnaGruplar), Liste(sorgu.Markalar), Bos(sorgu.StokArama), Bos(sorgu.StokKodu), SatisAnaliziEnumlari.Deger(sorgu.Siralama), ct).ConfigureAwait(false)
            : await _pdfApi.GetSatisAnaliziPdfAsync(ServiceHelpers.ToApiDate(sorgu.Baslangic), ServiceHelpers.ToApiDate(sorgu.Bitis), SatisAnaliziEnumlari.Deger(sorgu.Eksen),
                Liste(sorgu.Plasiyerler), Bos(sorgu.Cari), Liste(sorgu.AnaGruplar), Liste(sorgu.Markalar), Bos(sorgu.StokArama), Bos(sorgu.StokKodu), SatisAnaliziEnumlari.Deger(sorgu.Siralama), ct).ConfigureAwait(false);
        // Awaiting here keeps the response alive until IcerikVeyaHataAsync finishes. The using
        // declaration disposes it only after that, when the method exits.
        return await ApiHata.IcerikVeyaHataAsync(resp, ct).ConfigureAwait(false);
    }

    // Filtre listesi: boş → null (filtre yok); aksi halde virgülle.
    private static string? Liste(IReadOnlyList<string> degerler) => degerler.Count == 0 ? null : string.Join(",", degerler);

    /// <summary>Boş metin filtre değil — null.</summary>
    private static string? Bos(string? s) => string.IsNullOrWhiteSpace(s) ? null : s;
}
