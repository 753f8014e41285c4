namespace MineDor.Desktop.Models;

/// <summary>
/// Kasa Defteri ekranına: verilirse o kullanıcının (plasiyerin) KENDİ listesi
/// — o kişinin günlük özeti için. Boşsa ekranın seçimi korunursa korunur.
/// </summary>
public sealed record KasaDefteriArg(int? KullaniciId = null, string? Baslik = null);
