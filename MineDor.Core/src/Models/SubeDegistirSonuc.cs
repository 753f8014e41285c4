namespace MineDor.Core.Models;

/// <summary>
/// CARI_HESAP_HAREKETLERI / STOK_HAREKETLERI / LORRELIN_MUHASEBE_KAYITLARI
/// üzerindeki SUBE_KODU güncellemesinin sonucu. Denetim izi özeti.
/// </summary>
public sealed record SubeDegistirSonuc(
    string Seri,
    int Sira,
    int EskiSube,
    string EskiSubeAdi,
    int YeniSube,
    string YeniSubeAdi,
    int CariSatir,
    int StokSatir,
    int MuhasebeSatir);
