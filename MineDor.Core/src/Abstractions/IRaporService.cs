/*
 * Reporting API contract. It groups tahsilat reports with per-plasiyer drilldowns, Araç Sevki
 * vehicle reports, profit and loss, and sales analysis. Date ranges are passed as DateOnly. The
 * drilldown calls repeat the summary's range together with a plasiyerKodu, so the same dates must
 * be carried through.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Raporlama API.</summary>
public interface IRaporService
{
    /// Plasiyer bazlı tahsilat raporu.
    Task<IReadOnlyList<PlasiyerTahsilat>> GetTahsilatRaporuAsync(
        DateOnly baslangic, DateOnly bitis, string? kullaniciAdi = null,
        CancellationToken ct = default);

    /// Tahsilat raporu drilldown — seçili plasiyerin fatura detayı.
    Task<IReadOnlyList<PlasiyerSatisFatura>> GetTahsilatRaporuSatislarAsync(
        DateOnly baslangic, DateOnly bitis, string plasiyerKodu,
        string? kullaniciAdi = null, CancellationToken ct = default);

    /// Tahsilat raporu drilldown — seçili plasiyerin makbuz detayı.
    Task<IReadOnlyList<PlasiyerTahsilatMakbuz>> GetTahsilatRaporuTahsilatlarAsync(
        DateOnly baslangic, DateOnly bitis, string plasiyerKodu,
        string tur, string? kullaniciAdi = null, CancellationToken ct = default);

    // Araç Sevki.
    Task<IReadOnlyList<PlakaItem>> GetAracSevkPlakalariAsync(CancellationToken ct = default);
    /// <summary>
    /// granularite is a string that defaults to "ay".
    /// </summary>
    Task<IReadOnlyList<AracRaporSatir>> GetAracSevkRaporuAsync(string plaka, DateOnly baslangic, DateOnly bitis, string granularite = "ay", CancellationToken ct = default);
    /// <summary>
    /// Has no plaka parameter, unlike the per-vehicle calls around it.
    /// </summary>
    Task<IReadOnlyList<FiloOzet>> GetAracSevkFiloRaporuAsync(DateOnly baslangic, DateOnly bitis, CancellationToken ct = default);
    Task<IReadOnlyList<AracIrsaliye>> GetAracSevkIrsaliyelerAsync(string plaka, DateOnly baslangic, DateOnly bitis, CancellationToken ct = default);
    /// <summary>
    /// A delivery note's lines need the plaka as well as its seri and sira.
    /// </summary>
    Task<FaturaSatirlar> GetAracSevkIrsaliyeKalemleriAsync(string plaka, string seri, int sira, CancellationToken ct = default);

    // Kar/Zarar.
    Task<KarZararRapor> GetKarZararRaporuAsync(DateOnly? baslangic = null, DateOnly? bitis = null, CancellationToken ct = default);
    /// <summary>
    /// Unlike GetKarZararRaporuAsync, the dates are required here, and plasiyer and cari are
    /// optional narrowing arguments.
    /// </summary>
    Task<KarZararKirilim> GetKarZararKirilimAsync(DateOnly baslangic, DateOnly bitis, string? plasiyer = null, string? cari = null, CancellationToken ct = default);

    // Satış Analizi.
    Task<SatisAnaliziSonuc> GetSatisAnaliziAsync(SatisAnaliziSorgu sorgu, (DateOnly bas, DateOnly bit)? onceki = null, CancellationToken ct = default);
    /// <summary>
    /// Takes no arguments, so its result does not depend on any query.
    /// </summary>
    Task<SatisAnaliziFiltreler> GetSatisAnaliziFiltreleriAsync(CancellationToken ct = default);
    /// <summary>
    /// A single method serves both file formats, chosen by the excel flag, and the file comes back
    /// as raw bytes.
    /// </summary>
    Task<byte[]> GetSatisAnaliziDosyaAsync(SatisAnaliziSorgu sorgu, bool excel, CancellationToken ct = default);
}
