namespace MineDor.Core.Models;

/// <summary>
/// Rol bazlı erişim kontrollerini tek yerde toplayan yardımcılar; kod içindeki <c>rol == "..."</c> karşılaştırmaları bunlardan okunur.
/// </summary>
public static class RolKapilari
{
    /// <summary>
    /// Yönetici davranışı — yönetici, geliştirici ve muhasebeci.
    /// </summary>
    public static bool YoneticiDavranisi(string rol) => rol is "yonetici" or "gelistirici" or "muhasebeci";

    /// <summary>
    /// Cari rapor — yönetici davranışı ile birlikte plasiyer ve müdür.
    /// </summary>
    public static bool CariRaporErisimi(string rol) => YoneticiDavranisi(rol) || rol is "plasiyer" or "mudur";

    /// <summary>
    /// Satış analizi — yönetici davranışı ile birlikte plasiyer ve müdür.
    /// </summary>
    public static bool SatisAnaliziErisimi(string rol) => YoneticiDavranisi(rol) || rol is "plasiyer" or "mudur";

    /// <summary>
    /// Cari özet kartları depocu dışındaki tüm rollere görünür.
    /// </summary>
    public static bool CariOzetKartlariGorunur(string rol) => rol != "depocu";

    /// <summary>
    /// Fabrika sipariş sihirbazı — yönetici davranışı ve depocu.
    /// </summary>
    public static bool FabrikaSiparisErisimi(string rol) => YoneticiDavranisi(rol) || rol == "depocu";

    /// <summary>
    /// Muadil yönetimi — yönetici davranışı ve depocu.
    /// </summary>
    public static bool MuadilYonetimErisimi(string rol) => YoneticiDavranisi(rol) || rol == "depocu";

    /// <summary>
    /// Bağlantı şartı ekleme — yönetici davranışı ve plasiyer.
    /// </summary>
    public static bool BaglantiSartiEklemeErisimi(string rol) => YoneticiDavranisi(rol) || rol == "plasiyer";

    /// <summary>
    /// POS erişimi — yönetici davranışı ile birlikte müdür, plasiyer ve depocu.
    /// </summary>
    public static bool PosGecilenErisimi(string rol) => YoneticiDavranisi(rol) || rol is "mudur" or "plasiyer" or "depocu";

    /// <summary>
    /// Müdür ve üstü — yönetici davranışı ve müdür.
    /// </summary>
    public static bool MudurVeUstuErisimi(string rol) => YoneticiDavranisi(rol) || rol == "mudur";

    /// <summary>
    /// Müşteri hesabı — yönetici davranışı ile birlikte plasiyer ve müdür.
    /// </summary>
    public static bool MusteriHesabiErisimi(string rol) => YoneticiDavranisi(rol) || rol is "plasiyer" or "mudur";

    /// <summary>
    /// Müşteri hesabı özelliği açık mı? Geliştirici için her zaman açık; diğerleri için sunucunun bayrağı (yoksa kapalı).
    /// </summary>
    public static bool MusteriHesabiAcikMi(string rol, bool? sunucuAcik) =>
        rol == "gelistirici" || sunucuAcik.GetValueOrDefault();

    /// <summary>
    /// Portal tanıtımı gösterilmeli mi? Erişimi olan, herkese açık, daha önce görülmemiş ve başka bir yenilik diyaloğu açık değilken.
    /// </summary>
    public static bool PortalLansmaniGosterilmeli(string rol, bool herkeseAcik, bool dahaOnceGoruldu, bool yenilikDialoguAcik) =>
        MusteriHesabiErisimi(rol) && herkeseAcik && !dahaOnceGoruldu && !yenilikDialoguAcik;

    /// <summary>
    /// Çek/senet takibi — yalnız yönetici davranışı.
    /// </summary>
    public static bool CekSenetErisimi(string rol) => YoneticiDavranisi(rol);

    /// <summary>
    /// Şirket kasa defteri — yalnız yönetici davranışı.
    /// </summary>
    public static bool SirketKasaDefteriErisimi(string rol) => YoneticiDavranisi(rol);

    /// <summary>
    /// Patron panosu — yalnız yönetici davranışı.
    /// </summary>
    public static bool PatronPanoErisimi(string rol) => YoneticiDavranisi(rol);
}
