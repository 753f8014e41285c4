namespace MineDor.Core.Util;

/// <summary>
/// Kısmi kapatma kararı: girişin geçerliliği, kısmi olup olmadığı, okunan
/// miktar ve kısmi kapatmada kalacak tutar.
/// </summary>
public readonly record struct KismiKapatKarari(
    bool Gecerli,
    bool KismiOlacak,
    decimal? GirilenMiktar,
    decimal KalanMiktar);
