namespace MineDor.Desktop.Models;

/// <summary>Ana sayfa kutucuğunun bulunduğu bölüm.</summary>
public enum HomeTileCategory
{
    Anasayfa,
    Araclar,
    Raporlar,
    Profil,
}
