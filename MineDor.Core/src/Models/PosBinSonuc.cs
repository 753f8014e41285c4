namespace MineDor.Core.Models;

/// <summary>
/// POS kart BIN sorgusunun sonucu: banka, kart tipi, taksit izni ve logo adresi.
/// Sadece okuma için.
/// </summary>
public sealed record PosBinSonuc(
    string Bin,
    bool Taninan,
    string BankaKod,
    string BankaAd,
    string KartTipi,
    bool TaksitYapilabilir,
    string LogoUrl);
