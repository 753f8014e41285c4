namespace MineDor.Core.Models;

/// <summary>Geçmiş bir kasa kapatma/oturumunun ayrıntı görünümü: o kapanışın özeti ve satışları.</summary>
public sealed record KapatmaDetay(KapatmaOzet Ozet, IReadOnlyList<KasaHareket> Hareketler);
