namespace MineDor.Core.Models;

/// <summary>
/// Şirket kasası özet kaydı. Dönemin açılış/kapanış bakiyesi, giren/çıkan tutarları, son sayım,
/// kategori kırılımı ve belirsiz kayıt özetini tek merkezde taşır. Şema veya veri değiştirmez.
/// </summary>
public sealed record SirketKasaOzet(
    string Baslangic,
    string Bitis,
    decimal AcilisBakiye,
    decimal Giren,
    decimal Cikan,
    decimal KapanisBakiye,
    int HareketSayisi,
    IReadOnlyList<SirketKasaOzetKategori> KategoriKirilimi,
    SirketKasaSonSayim SonSayim,
    int BelirsizKategoriAdet,
    int SupheliTarihAdet);
