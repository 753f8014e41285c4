/*
 * Refit generates the implementation of this interface and issues one GET per method. Most methods
 * take the same firma and yenile query values. Nullable query arguments left null are dropped from
 * the URL. Route tokens such as {anahtar} and {kod} are filled from the parameter with the same
 * name.
 */
using System.Threading;
using System.Threading.Tasks;
using MineDor.Api.Client.Dtos;
using Refit;

namespace MineDor.Api.Client;

/// <summary>
/// Yonetim paneli – read-only.
/// </summary>
public interface IPatronApi
{
    /// <summary>
    /// All three filters are optional, so passing null for each sends a bare request to
    /// /patron/pano.
    /// </summary>
    [Get("/patron/pano")]
    Task<PatronPanoDto> PanoAsync(
        [Query] string? firma, [Query] string? paneller,
        [Query] bool? yenile, CancellationToken ct = default);

    /// <summary>Tek bir carinin hesap paneli.</summary>
    [Get("/patron/hesap/{anahtar}")]
    Task<PatronHesapPaneliDto> HesapPaneliAsync(
        string anahtar, [Query] string? firma, [Query] bool? yenile,
        CancellationToken ct = default);

    /// <summary>Bir cari hesabinin hareket satirlari.</summary>
    [Get("/patron/hesap/{anahtar}/hareketler")]
    Task<PatronHesapHareketleriDto> HesapHareketleriAsync(
        string anahtar, [Query] string? firma, [Query] string? hesap,
        [Query] string? baslangic, [Query] string? bitis,
        CancellationToken ct = default);

    /// <summary>
    /// Returns the report for one firma, or with no firma filter when it is null.
    /// </summary>
    [Get("/patron/cek-senet")]
    Task<PatronCekSenetDto> CekSenetAsync([Query] string? firma, [Query] bool? yenile, CancellationToken ct = default);

    [Get("/patron/kredi-sozlesmeleri")]
    Task<PatronKrediSozlesmeleriDto> KrediSozlesmeleriAsync([Query] string? firma, [Query] bool? yenile, CancellationToken ct = default);

    /// <summary>
    /// Refit URL-escapes kod before putting it into the path, so a code containing a slash stays a
    /// single segment.
    /// </summary>
    [Get("/patron/kredi-sozlesmeleri/{kod}/taksitler")]
    Task<PatronKrediTaksitTablosuDto> KrediTaksitleriAsync(string kod, [Query] string? firma, [Query] bool? yenile, CancellationToken ct = default);

    [Get("/patron/cari")]
    Task<PatronCariDto> CariAsync([Query] string? firma, [Query] bool? yenile, CancellationToken ct = default);

    [Get("/patron/veri-durumu")]
    Task<PatronVeriDurumuDto> VeriDurumuAsync([Query] string? firma, [Query] bool? yenile, CancellationToken ct = default);

    /// <summary>
    /// baslangic and bitis are plain strings, so their date format is not checked on this side and
    /// they are sent exactly as given.
    /// </summary>
    [Get("/patron/masraf")]
    Task<PatronMasrafDto> MasrafAsync([Query] string? firma, [Query] string? baslangic,
        [Query] string? bitis, [Query] string? kirilim,
        [Query] bool? yenile, CancellationToken ct = default);

    /// <summary>
    /// Unlike Masraf and Stok, this method takes no kirilim value.
    /// </summary>
    [Get("/patron/proje")]
    Task<PatronProjeDto> ProjeAsync([Query] string? firma, [Query] string? baslangic,
        [Query] string? bitis, [Query] bool? yenile, CancellationToken ct = default);

    [Get("/patron/stok")]
    Task<PatronStokDto> StokAsync([Query] string? firma, [Query] string? baslangic,
        [Query] string? bitis, [Query] string? kirilim,
        [Query] bool? yenile, CancellationToken ct = default);

    /// <summary>
    /// Unlike Masraf, Proje and Stok, this takes no date range and is narrowed by proje and merkez
    /// instead.
    /// </summary>
    [Get("/patron/nakit-akis")]
    Task<PatronNakitAkisDto> NakitAkisAsync([Query] string? firma, [Query] string? kirilim,
        [Query] string? proje, [Query] string? merkez,
        [Query] bool? yenile, CancellationToken ct = default);
}
