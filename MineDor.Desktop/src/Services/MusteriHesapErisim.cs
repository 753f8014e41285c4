/*
 * Keeps the last known account access state (Acik, HerkeseAcik, Mesaj) for the whole process and
 * raises Degisti only when one of them actually changes. Guncelle copies a server DTO in,
 * Sorulamadi forces Acik to false and keeps the other two values, and Temizle resets everything to
 * unknown.
 */
namespace MineDor.Desktop.Services;

using MineDor.Api.Client.Dtos;

/// <summary>
/// ValbeLia müşteri hesabı erişim izninin sunucudan alınan son durumunu süreç genelinde tutar.
/// </summary>
internal static class MusteriHesapErisim
{
    /// <summary>Sunucudan bilinen son izin; henüz sorulmadıysa null.</summary>
    public static bool? Acik { get; private set; }

    public static bool HerkeseAcik { get; private set; }

    public static string? Mesaj { get; private set; }

    /// <summary>
    /// Falls back to a fixed text whenever Mesaj is null.
    /// </summary>
    public static string GorunenMesaj => Mesaj ?? "ValbeLia henüz kullanıma açılmadı. ValbeLia uygulaması yayınlandığında bu bölüm otomatik olarak aktifleşecek.";

    public static event System.EventHandler? Degisti;

    public static void Guncelle(PortalHesapDurumDto durum)
        => Ayarla(durum.Acik, durum.HerkeseAcik, durum.Mesaj);

    public static void Sorulamadi()
        => Ayarla(false, HerkeseAcik, Mesaj);

    public static void Temizle()
        => Ayarla(null, false, null);

    private static void Ayarla(bool? acik, bool herkeseAcik, string? mesaj)
    {
        // Repeating the same values raises no event, so callers can call these methods freely.
        if (Acik == acik && HerkeseAcik == herkeseAcik && Mesaj == mesaj)
            return;

        Acik = acik;
        HerkeseAcik = herkeseAcik;
        Mesaj = mesaj;
        // The sender is null because the class is static.
        Degisti?.Invoke(null, System.EventArgs.Empty);
    }
}
