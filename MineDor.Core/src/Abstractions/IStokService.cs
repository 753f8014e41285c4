using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Stok listesi (bellekte tutulur), stok hareketleri ve stok listesi PDF'i.</summary>
public interface IStokService
{
    /// <summary>Bellekteki son stok listesi; henüz yüklenmediyse null.</summary>
    IReadOnlyList<Stok>? CachedStoklar { get; }

    /// <summary>Önbellekteki liste değişince (yenileme, oturum kapanışı) tetiklenir.</summary>
    event EventHandler? StoklarChanged;

    /// <summary>Bellekteki liste varsa hemen döner (bayatsa arkada tazelenir); yoksa yükler.</summary>
    Task<IReadOnlyList<Stok>> GetStoklarAsync(CancellationToken ct = default);

    /// <summary>Liste bayatsa (ya da hiç yüklenmediyse) tazeler; değilse bellektekini döner.</summary>
    Task<IReadOnlyList<Stok>> TazeleGerekiyorsaAsync(CancellationToken ct = default);

    /// <summary>Listeyi sunucudan yeniden yükler; süren bir yenileme varsa ona katılır.</summary>
    Task<IReadOnlyList<Stok>> RefreshStoklarAsync(CancellationToken ct = default);

    Task<IReadOnlyList<StokHareket>> GetStokHareketleriAsync(string kod, int? limit = null, string? plasiyerKodu = null, bool? sadecePlasiyerli = null, CancellationToken ct = default);

    Task<byte[]> GetStokListePdfAsync(IReadOnlyList<Stok> satirlar, string? arama, bool resimli = false, bool maliyetli = false, int karYuzde = 0, bool kdvDahil = false, CancellationToken ct = default);
}
