namespace MineDor.Core.Models;

/// <summary>
/// Bir stok kaleminin özet bilgisi — stok sorgusuna özel, liste boyunca
/// tekrar kullanılmak üzere önceden hazırlanmış aranabilir birim.
/// </summary>
public sealed record Stok(string Kod, string Isim, string Birim, decimal EldekiMiktar)
{
    /// <summary>Miktar ve birim birlikte.</summary>
    public string FormatlanmisMiktar => $"{EldekiMiktar:0.##} {Birim}";

    /// <summary>
    /// Zero and negative quantities both count as out of stock.
    /// </summary>
    public bool StokVar => EldekiMiktar > 0;

    // Arama indeksleri nesne üretiminde bir kere hazırlanır.
    public string AramaIndeksi { get; } = TurkceArama.Normalize(Isim + " " + Kod);
    /// <summary>
    /// These indexes are computed once at construction; a with-copy keeps the old values instead of
    /// recomputing them from changed Isim or Kod.
    /// </summary>
    public string AramaIndeksiIsim { get; } = TurkceArama.Normalize(Isim);
    public string AramaIndeksiKod { get; } = TurkceArama.Normalize(Kod);
}
