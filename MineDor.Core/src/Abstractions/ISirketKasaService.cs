using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Şirket kasa defteri: tanımlar, hareketler, personel ve personel ekstresi; Excel dökümleri.</summary>
public interface ISirketKasaService
{
    Task<SirketKasaTanimlar> TanimlarAsync(CancellationToken ct = default);
    /// <summary>
    /// Dates are passed as strings and every filter is optional. sayfa, limit and sonSayfa page the
    /// result.
    /// </summary>
    Task<SirketKasaSayfa> HareketlerAsync(string? baslangic = null, string? bitis = null, int? kategoriId = null, bool? belirsiz = null, int? personelId = null, string? arama = null, bool? supheli = null, int? sayfa = null, int? limit = null, bool? sonSayfa = null, CancellationToken ct = default);
    /// <summary>
    /// Takes the same filters as HareketlerAsync but no paging, adds donem, and returns the file as
    /// bytes.
    /// </summary>
    Task<byte[]> HareketlerExcelAsync(string? baslangic = null, string? bitis = null, int? kategoriId = null, bool? belirsiz = null, int? personelId = null, string? arama = null, bool? supheli = null, string? donem = null, CancellationToken ct = default);
    Task<byte[]> PersonellerExcelAsync(bool? silinmis = null, string? baslangic = null, string? bitis = null, string? donem = null, CancellationToken ct = default);
    Task<SirketKasaHareket> HareketEkleAsync(SirketKasaHareketGirdi g, long? oncekiHareketId = null, CancellationToken ct = default);
    Task<SirketKasaHareket> HareketDuzeltAsync(long id, SirketKasaHareketGirdi g, CancellationToken ct = default);
    Task HareketSilAsync(long id, CancellationToken ct = default);
    Task<IReadOnlyList<SirketKasaLog>> HareketLogAsync(long id, CancellationToken ct = default);
    Task<IReadOnlyList<SirketKasaPersonel>> PersonellerAsync(bool? aktif = null, string? arama = null, bool? silinmis = null, CancellationToken ct = default);
    Task<SirketKasaPersonel> PersonelEkleAsync(SirketKasaPersonelGirdi g, CancellationToken ct = default);
    Task<SirketKasaPersonel> PersonelDuzeltAsync(int id, SirketKasaPersonelGirdi g, CancellationToken ct = default);
    /// <summary>
    /// Pairs with PersonelGeriAlAsync. PersonellerAsync and PersonellerExcelAsync take a silinmis
    /// flag.
    /// </summary>
    Task PersonelSilAsync(int id, CancellationToken ct = default);
    Task PersonelGeriAlAsync(int id, CancellationToken ct = default);
    /// <summary>
    /// Personnel ids are int while movement ids are long. The statement pages the same way as
    /// HareketlerAsync.
    /// </summary>
    Task<SirketKasaEkstre> EkstreAsync(int personelId, string? baslangic = null, string? bitis = null, int? sayfa = null, int? limit = null, bool? sonSayfa = null, CancellationToken ct = default);
    Task<SirketKasaPersonelHareket> PersonelHareketEkleAsync(SirketKasaPersonelHareketGirdi g, CancellationToken ct = default);
    Task<SirketKasaPersonelHareket> PersonelHareketDuzeltAsync(long id, SirketKasaPersonelHareketGirdi g, CancellationToken ct = default);
    Task PersonelHareketSilAsync(long id, CancellationToken ct = default);
}
