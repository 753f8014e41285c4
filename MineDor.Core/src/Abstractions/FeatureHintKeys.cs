namespace MineDor.Core.Abstractions;

/// <summary>
/// Tek kaynak: "yeni özellik" rozet anahtarları (IFeatureHintStore).
/// </summary>
public static class FeatureHintKeys
{
    /// <summary>Beyaz kâğıt (e-Belgeler).</summary>
    public const string BeyazKagit = "rozet_beyaz_kagit";

    /// <summary>Müşteri Hesap.</summary>
    public const string MusteriHesap = "rozet_musteri_hesap";

    /// <summary>Gelen e-Faturalar.</summary>
    public const string GelenBelgeler = "rozet_gelen_belgeler";

    /// <summary>Portal lansman duyurusu.</summary>
    public const string DuyuruPortalLansman = "duyuru_portal_lansman";
}
