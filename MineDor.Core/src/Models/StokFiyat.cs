namespace MineDor.Core.Models;

/// Bir stok + cari eslesmesi icin hesaplanmis fiyat.
/// IskontoKodu iskontonun metin karsiligi, IskontoOranlari ise oranlarin tek tek listesi.
public sealed record StokFiyat(
    string StokKod,
    string StokIsim,
    string BirimAdi,
    bool FiyatBulundu,
    decimal BirimFiyat,
    string IskontoKodu,
    IReadOnlyList<decimal> IskontoOranlari,
    decimal KdvOrani,
    int VergiPntr,
    decimal BirimMaliyet,
    string? Birim2Ad = null,
    decimal Birim2Carpan = 0m,
    string? Birim3Ad = null,
    decimal Birim3Carpan = 0m);
