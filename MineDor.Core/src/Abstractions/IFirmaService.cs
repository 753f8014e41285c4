using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Firma listesi + sorumluluk merkezi.
/// </summary>
public interface IFirmaService
{
    /// <summary>
    /// Kullanıcının firmaları. tumu=false: atanmış firmalar (default); tumu=true: tüm firmalar.
    /// </summary>
    Task<IReadOnlyList<Firma>> GetFirmalarAsync(int kullaniciId, bool tumu = false, CancellationToken ct = default);

    /// <summary>
    /// Bir cari hesabına bağlı sorumluluk merkezleri. hareketsizDahil=true: hareketsizler de döner.
    /// </summary>
    Task<IReadOnlyList<SorumlulukMerkezi>> GetSorumlulukMerkezleriAsync(string cariKod, bool hareketsizDahil = false, CancellationToken ct = default);

    /// <summary>
    /// Firma ekstresi; isteğe bağlı sorumluluk merkezi koduyla.
    /// </summary>
    Task<EkstreYuklemesi> GetFirmaEkstreAsync(string cariKod, string? srmrkKodu = null, CancellationToken ct = default);
}
