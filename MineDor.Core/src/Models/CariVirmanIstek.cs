namespace MineDor.Core.Models;

/// <summary>
/// Cari virman isteği: müşteri ve tedarikçi kodu; tutar, tarih, açıklama ve yön boşsa sunucu belirler.
/// </summary>
public readonly record struct CariVirmanIstek(
    string MusteriKod,
    string TedarikciKod,
    decimal? Tutar = null,
    DateOnly? Tarih = null,
    string? Aciklama = null,
    string? Yon = null);
