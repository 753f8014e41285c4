namespace MineDor.Core.Abstractions;

/// <summary>Tek stok metadata satırı — kod/ad/birim.</summary>
public sealed record StokMetadataItem(string Kod, string Isim, string Birim);

/// <summary>
/// Sürümlü stok metadata cache girdisi. Sürüm bilinmiyorsa Version null.
/// </summary>
public sealed record StokMetadataCacheEntry(string? Version, IReadOnlyList<StokMetadataItem> Items);
