namespace MineDor.Core.Models;

/// <summary>Bir kullanıcının, belirli kasa oturumları (kapatmalar) içinde yaptığı satışlar.</summary>
public sealed record KasaDefteri(
    int KullaniciId,
    string KullaniciAdi,
    KasaDurum Ozet,
    IReadOnlyList<KasaHareket> Hareketler,
    IReadOnlyList<KapatmaOzet> Kapatmalar);
