namespace MineDor.Core.Abstractions;

/// <summary>Sipariş satırı referansı — seri/sıra, isteğe bağlı satır no ve kayıt kimliği.</summary>
public sealed record SiparisSatirRef(string Seri, int Sira, int? SatirNo, Guid? Uid = null);

/// <summary>Kısmi kapatma sonucu — kapatılan/kalan miktar ve varsa yeni satır no.</summary>
public sealed record KismiKapatSonuc(string Durum, decimal KapatilanMiktar, decimal KalanMiktar, int? YeniSatirNo);
