namespace MineDor.Core.Models;

/// <summary>İrsaliye oluşturma isteği.</summary>
public sealed record IrsaliyeOlusturIstek(
    string CariKod,
    int DepoNo,
    IReadOnlyList<IrsaliyeYeniSatir> Satirlar,
    string? SrmrkKodu = null,
    string? Aciklama = null);

/// <summary>İrsaliye oluşturma yanıtı: oluşan kaydın kimliği + özet.</summary>
public sealed record IrsaliyeOlusturYaniti(
    long Id,
    string Seri,
    int Sira,
    int SatirSayisi,
    decimal GenelToplam);

/// <summary>İptal yanıtı.</summary>
public sealed record IrsaliyeIptalYaniti(bool Iptal, int Sira);
