/*
 * Immutable records hold usage summaries: per-version usage with a per-user breakdown,
 * per-endpoint call counts and timings, error counts by status code, and each user's devices with
 * platform usage.
 */
namespace MineDor.Core.Models;

/// <summary>Sürüm bazında kullanım, kullanıcı kırılımıyla.</summary>
public sealed record NabizSurum(
    string Surum,
    int Kullanici,
    string SonAktiviteUtc,
    IReadOnlyList<NabizSurumKullanici> Kullanicilar);

public sealed record NabizSurumKullanici(
    int KullaniciId,
    string KullaniciAdi,
    string AdSoyad,
    int Cagri,
    string SonAktiviteUtc);

public sealed record NabizEndpoint(
    string Method,
    string Route,
    int Cagri,
    int OrtMs,
    int MaxMs);

public sealed record NabizHata(
    string Method,
    string Route,
    int StatusCode,
    int Adet);

public sealed record NabizKullaniciCihazlari(
    int KullaniciId,
    string KullaniciAdi,
    string AdSoyad,
    IReadOnlyList<NabizCihaz> Cihazlar,
    IReadOnlyList<NabizPlatformKullanim> Platformlar)
{
    /// <summary>
    /// Lazily filters Platformlar to entries with CihazKaydiVar false, so it is re-evaluated on
    /// every access.
    /// </summary>
    public IEnumerable<NabizPlatformKullanim> KayitsizPlatformlar => Platformlar.Where(p => !p.CihazKaydiVar);
    /// <summary>
    /// Devices plus unregistered platforms; for example, 2 devices and 3 platforms, one without a
    /// device record, gives 3.
    /// </summary>
    public int ToplamGirisNoktasi => Cihazlar.Count + KayitsizPlatformlar.Count();
}
