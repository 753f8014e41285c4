namespace MineDor.Core.Abstractions;

/// <summary>Stok metadata'sının diskteki önbelleği: yoksa ya da okunamıyorsa LoadAsync null döner.</summary>
public interface IStokMetadataCache
{
    Task<StokMetadataCacheEntry?> LoadAsync(CancellationToken ct = default);
    Task SaveAsync(StokMetadataCacheEntry entry, CancellationToken ct = default);
}
