/*
 * Client contract for virtual POS card payments. It covers bank configuration, starting a payment,
 * status query, cancel and refund, paged listing and detail, marking as transferred, a summary,
 * BIN lookup, cari search, receipt and slip PDFs, commission-included settings and POS users.
 * Every per-payment call after the start is keyed by an orderId string.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

public interface IPosService
{
    /// <summary>
    /// tumu defaults to false, so callers must opt in to the wider list.
    /// </summary>
    Task<IReadOnlyList<PosBanka>> BankalariYukleAsync(bool tumu = false, CancellationToken ct = default);
    Task<PosBanka> BankaUpsertAsync(PosBankaUpsert istek, CancellationToken ct = default);
    Task BankaSilAsync(int id, CancellationToken ct = default);

    /// <summary>
    /// 3D ödeme başlatır. <paramref name="uc3dKullan"/>=false ise 3D'siz ödeme denenir.
    /// </summary>
    Task<PosOdeme3dBaslatYaniti> OdemeBaslat3dAsync(
        int bankaPosAyarId, string cariKod, string cariUnvan, string plasiyerKod,
        decimal tutar, int taksit,
        string? pan = null, string? expiry = null, string? cvv2 = null,
        string? srmrkKodu = null, string? kartSahibi = null,
        bool uc3dKullan = true,
        CancellationToken ct = default);
    Task<PosOdemeDurumSorgu> OdemeDurumSorgulaAsync(string orderId, CancellationToken ct = default);
    /// <summary>
    /// Cancel takes only the orderId, while the refund below also needs a decimal amount.
    /// </summary>
    Task<PosOdemeSonucu> OdemeIptalAsync(string orderId, CancellationToken ct = default);
    Task<PosOdemeSonucu> OdemeIadeAsync(string orderId, decimal tutar, CancellationToken ct = default);

    /// <summary>
    /// Every filter is optional, and paging defaults to page 1 with 20 rows per page.
    /// sadeceMikroBekleyenler is a nullable bool, so leaving it null differs from passing false.
    /// </summary>
    Task<PosOdemeListesi> ListeAsync(
        string? cariKod = null, string? plasiyerKod = null,
        DateOnly? baslangic = null, DateOnly? bitis = null,
        string? durum = null,
        bool? sadeceMikroBekleyenler = null,
        int sayfa = 1, int sayfaBoyut = 20,
        CancellationToken ct = default);

    Task<PosOdemeDetay> DetayAsync(string orderId, CancellationToken ct = default);
    /// <summary>
    /// makbuzSeri defaults to "MG", while makbuzNo must always be given.
    /// </summary>
    Task MikroAktarildiIsaretleAsync(string orderId, string makbuzNo, string makbuzSeri = "MG", CancellationToken ct = default);

    Task<PosOzet> OzetAsync(
        DateOnly? baslangic = null, DateOnly? bitis = null,
        CancellationToken ct = default);

    /// <summary>
    /// Takes a card-number prefix as a string.
    /// </summary>
    Task<PosBinSonuc> BinSorgulaAsync(string prefix, CancellationToken ct = default);

    /// <summary>
    /// Cari ara (autocomplete).
    /// </summary>
    Task<IReadOnlyList<PosCariArama>> CariAraAsync(string metin, int limit = 25, CancellationToken ct = default);

    /// <summary>
    /// Cari Ödeme "Geçilen Kartlar" özeti. gun yoksa bugün.
    /// </summary>
    Task<GecilenKartlarYanit> GecilenKartlarAsync(DateOnly? gun = null, CancellationToken ct = default);

    /// <summary>Makbuz PDF indir.</summary>
    Task<byte[]> MakbuzPdfIndirAsync(string cariKod, int sira, string? seri = null, CancellationToken ct = default);
    /// <summary>POS slip PDF indir.</summary>
    Task<byte[]> SlipPdfIndirAsync(string orderId, CancellationToken ct = default);

    /// <summary>
    /// The result is resolved per cari and per bank POS setting, so both must be given.
    /// </summary>
    Task<PosKomisyonDahilCozum> KomisyonDahilCozumAsync(string cariKod, int bankaPosAyarId, CancellationToken ct = default);
    Task<PosKomisyonDahilAyarlar> KomisyonDahilAyarlarAsync(CancellationToken ct = default);
    Task KaydetKomisyonDahilAsync(PosKomisyonDahilUpsert istek, CancellationToken ct = default);

    Task<IReadOnlyList<PosKullanici>> PosKullanicilarAsync(CancellationToken ct = default);
}
