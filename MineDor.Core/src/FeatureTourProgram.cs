namespace MineDor.Core;

/// <summary>
/// Yenilik ("yeni bakım") turu: her kullanıcıya bir kez gösterilir; görüldü bilgisi
/// IFeatureHintStore'da <see cref="GorulduAnahtari"/> ile tutulur.
/// </summary>
public static class FeatureTourProgram
{
    /// <summary>Turun "görüldü" anahtarı (FeatureHintKeys anahtarlarıyla aynı biçimde).</summary>
    public const string GorulduAnahtari = "tur_yeni_bakim";

    /// <summary>
    /// Tur gösterilmeli mi? Oturum açıkken (rol belli), daha önce görülmemişse ve gösterim için
    /// daha uygun bir aralık beklenmiyorsa.
    /// </summary>
    public static bool YeniBakimTuruGosterilmeli(string? rol, bool goruldu, bool eniyiAralikVarMi) =>
        !string.IsNullOrWhiteSpace(rol) && !goruldu && !eniyiAralikVarMi;
}
