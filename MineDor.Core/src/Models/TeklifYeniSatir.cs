namespace MineDor.Core.Models;

/// Fiyat, iskonto ve aciklama ile fiyatlanmis bir teklif satiri.
/// Mevcut-satir guncellemesi (SatirNo dolu) ile yeni satir eklemesi tek tipte
/// birlestirildi.
public sealed record TeklifYeniSatir(
    string StokKod,
    decimal Miktar,
    decimal BirimFiyat,
    IReadOnlyList<decimal> IskontoOranlari,
    string? Aciklama = null,
    int? SatirNo = null);
