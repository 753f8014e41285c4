using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Api.Client;

/// <summary>
/// <see cref="IPatronRepository"/>'nin API karşılığı: her çağrı <see cref="IPatronApi"/>'deki aynı
/// adlı uca gider, yanıt <c>AlanModeline</c> ile öz modele çevrilir. <c>yenile</c> false ise
/// sorguya eklenmez (sunucunun önbelleği kullanılır).
/// </summary>
public sealed class ApiPatronRepository : IPatronRepository
{
    private readonly IPatronApi _api;

    public ApiPatronRepository(IPatronApi api)
    {
        _api = api;
    }

    private static bool? Yenile(bool yenile) => yenile ? true : null;

    public async Task<PatronPano> PanoAsync(string firma, IReadOnlyList<string>? paneller = null, bool yenile = false, CancellationToken ct = default)
        => (await _api.PanoAsync(firma, paneller is null ? null : string.Join(",", paneller), Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronHesapPaneli> HesapPaneliAsync(string anahtar, string firma, bool yenile = false, CancellationToken ct = default)
        => (await _api.HesapPaneliAsync(anahtar, firma, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronHesapHareketleri> HesapHareketleriAsync(string anahtar, string firma, string hesap, string? baslangic, string? bitis, CancellationToken ct = default)
        => (await _api.HesapHareketleriAsync(anahtar, firma, hesap, baslangic, bitis, ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronCekSenet> CekSenetAsync(string firma, bool yenile = false, CancellationToken ct = default)
        => (await _api.CekSenetAsync(firma, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronKrediSozlesmeleri> KrediSozlesmeleriAsync(string firma, bool yenile = false, CancellationToken ct = default)
        => (await _api.KrediSozlesmeleriAsync(firma, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronKrediTaksitTablosu> KrediTaksitleriAsync(string firma, string kod, bool yenile = false, CancellationToken ct = default)
        => (await _api.KrediTaksitleriAsync(kod, firma, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronCari> CariAsync(string firma, bool yenile = false, CancellationToken ct = default)
        => (await _api.CariAsync(firma, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<IReadOnlyList<PatronFirmaVeriDurumu>> VeriDurumuAsync(string firma, bool yenile = false, CancellationToken ct = default)
        => (await _api.VeriDurumuAsync(firma, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronMasraf> MasrafAsync(string firma, string? baslangic, string? bitis, string kirilim, bool yenile = false, CancellationToken ct = default)
        => (await _api.MasrafAsync(firma, baslangic, bitis, kirilim, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronProje> ProjeAsync(string firma, string? baslangic, string? bitis, bool yenile = false, CancellationToken ct = default)
        => (await _api.ProjeAsync(firma, baslangic, bitis, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronStok> StokAsync(string firma, string? baslangic, string? bitis, string kirilim, bool yenile = false, CancellationToken ct = default)
        => (await _api.StokAsync(firma, baslangic, bitis, kirilim, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();

    public async Task<PatronNakitAkis> NakitAkisAsync(string firma, string kirilim, string? proje, string? merkez, bool yenile = false, CancellationToken ct = default)
        => (await _api.NakitAkisAsync(firma, kirilim, proje, merkez, Yenile(yenile), ct).ConfigureAwait(false)).AlanModeline();
}
