namespace MineDor.Core.Models;

/// Yeni teklif ya da mevcut teklifin duzeltmesi icin istek. Satirlar tek tipte
/// (<see cref="TeklifYeniSatir"/>: SatirNo dolu = mevcut satir, bos = yeni satir).
/// GorunenSatirNolar null ise null gonderilir; bos liste bos liste olarak gider.
public sealed record TeklifOlusturIstek(
    string CariKod,
    IReadOnlyList<TeklifYeniSatir> Satirlar,
    string? SrmrkKodu = null,
    string? Aciklama = null,
    IReadOnlyList<int>? GorunenSatirNolar = null,
    string? EvrakNotu = null);

/// Olusturulan (ya da duzeltilen) teklifin evrak numarasi, satir sayisi ve genel toplami.
public sealed record TeklifOlusturYaniti(string Seri, int Sira, int SatirSayisi, decimal GenelToplam);
