namespace MineDor.Core.Patron;

/// <summary>Etiketli sayaç değeri.</summary>
public sealed record VeriDurumuSayaci(string Etiket, int Deger);
