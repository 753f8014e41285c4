namespace MineDor.Core.Models;

/// <summary>
/// Muadil listesinde bir stok kalemi — StokKodu + Ürün Adı + Birim üçlüsü.
/// Birim alanı UI'da gösterim + güvenlik filtresi (farklı birim muadillere atma).
/// </summary>
public sealed record MuadilKalem(string StoKod, string StoIsim, string Birim);
