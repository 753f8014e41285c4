namespace MineDor.Desktop.Models;

/// <summary>Yetki Yok Uyarısı Ekranı'nda gösterilecek uyarı (boş alanlar varsayılan kalır).</summary>
public sealed record YetkiYokArg(string? Baslik = null, string? Mesaj = null, bool Bekleme = true);
