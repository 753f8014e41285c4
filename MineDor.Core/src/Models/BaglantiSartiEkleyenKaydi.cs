namespace MineDor.Core.Models;

/// <summary>
/// Bağlantı şartlarını (BaglSart) ekleyen kullanıcının zaman/kimlik kaydı.
/// </summary>
public sealed record BaglantiSartiEkleyenKaydi(
	string Zaman,
	int KullaniciId,
	string KullaniciAdi,
	string AdSoyad,
	string Rol,
	string Islem);
