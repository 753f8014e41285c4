namespace MineDor.Core.Models;

/// <summary>
/// Sistem nabzı: anlık durum, bugünün sayaçları, sürümler, uç noktalar, hatalar,
/// cihazlar, günlük aktiflik ve isteğe bağlı ek özetler.
/// </summary>
public sealed record Nabiz(
    NabizSimdi Simdi,
    NabizBugun Bugun,
    IReadOnlyList<NabizSurum> Surumler,
    IReadOnlyList<NabizEndpoint> CokCagrilan,
    IReadOnlyList<NabizEndpoint> Yavas,
    IReadOnlyList<NabizHata> Hatalar,
    IReadOnlyList<NabizKullaniciCihazlari> Cihazlar,
    IReadOnlyList<NabizGunluk> GunlukAktiflik,
    NabizEIrsaliye? EIrsaliye = null,
    NabizIadeFiyatlama? IadeFiyatlama = null,
    NabizApiCokme? ApiCokme = null);
