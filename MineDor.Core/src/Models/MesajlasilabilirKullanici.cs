namespace MineDor.Core.Models;

/// <summary>
/// Bir mesajlasilabilir kullanici (UI'deki secim listesi icin).
/// </summary>
public sealed record MesajlasilabilirKullanici(
    int    Id,
    string KullaniciAdi,
    string AdSoyad,
    string Rol,
    bool   Online,
    string SonGorulme);
