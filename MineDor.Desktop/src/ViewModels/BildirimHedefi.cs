namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bildirim gönderme ekranının hedefi: sunucuya giden değer ve kullanıcıya anlatılan kapsam.
/// Sunucu değerleri ekrandaki seçicinin etiketleriyle (Tag) aynıdır.
/// </summary>
public sealed record BildirimHedefi(string SunucuDegeri, string Ad, string Aciklama)
{
    /// <summary>Yalnız gönderen yöneticinin kendi cihazları — deneme gönderimi.</summary>
    public static BildirimHedefi QuabeReltis { get; } =
        new("@ben", "Ben (Admin)", "Bildirim yalnız sizin cihazlarınıza gider — önce böyle deneyin.");

    public static BildirimHedefi TumPersonel { get; } =
        new("@tum_personel", "Tüm personel", "Uygulamayı kullanan tüm personelin cihazlarına gider.");

    public static BildirimHedefi BolgeYoneticileri { get; } =
        new("@bolge_yoneticileri", "Bölge yöneticileri", "Yalnız bölge yöneticisi rolündeki kullanıcılara gider.");

    public static BildirimHedefi EkipPatronu { get; } =
        new("@ekip_patronu", "Ekip patronu", "Yalnız ekip patronu rolündeki kullanıcılara gider.");

    /// <summary>Seçicideki sırayla tüm hedefler.</summary>
    public static IReadOnlyList<BildirimHedefi> Tumu { get; } =
        [QuabeReltis, TumPersonel, BolgeYoneticileri, EkipPatronu];
}
