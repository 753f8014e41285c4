namespace MineDor.Core.Models;

/// <summary>
/// Bir bildirimin tek bir hedef uygulamaya toplu gönderiminin özeti: hedefte kaç cihaz var, gönderim kaçında başarılı oldu,
/// kaçında olmadı, kaç geçersiz token temizlendi ve her cihazın ayrı sonucu.
/// </summary>
public sealed record TopluBildirimSonucu(
    /// <summary>Bildirimin gönderildiği hedef uygulama.</summary>
    string HedefUygulama,
    /// <summary>Hedefte kayıtlı cihaz token'ı sayısı.</summary>
    int ToplamCihaz,
    /// <summary>Gönderimin başarılı olduğu cihaz sayısı.</summary>
    int Basarili,
    /// <summary>Gönderimin başarısız olduğu cihaz sayısı.</summary>
    int Basarisiz,
    /// <summary>Geçersiz olduğu için temizlenen token sayısı.</summary>
    int TemizlenenGecersizToken,
    /// <summary>Her cihaz token'ının bu gönderimdeki sonucu.</summary>
    IReadOnlyList<TopluBildirimCihazSonucu> Cihazlar)
{
    /// <summary>
    /// Hedefte hiç cihaz yok — bildirim kimseye gitmedi.
    /// </summary>
    public bool CihazYok => ToplamCihaz == 0;

    /// <summary>
    /// Sonuç özetinin başlık satırı.
    /// </summary>
    public string OzetBaslik => CihazYok ? "Hedefte kayıtlı cihaz yok" : "Gönderim tamamlandı";

    /// <summary>
    /// "Hedef: X • N cihaz" ana sonuç satırı.
    /// </summary>
    public string HedefSatiri => $"Hedef: {HedefUygulama} • {ToplamCihaz} cihaz";

    /// <summary>
    /// "Başarılı: N   •   Başarısız: M" ana sonuç satırı.
    /// </summary>
    public string SayimSatiri => $"Başarılı: {Basarili}   •   Başarısız: {Basarisiz}";

    /// <summary>
    /// En az bir geçersiz token temizlendi mi?
    /// </summary>
    public bool TemizlikVar => TemizlenenGecersizToken > 0;

    /// <summary>
    /// "N geçersiz token silindi ..." ana sonuç satırı.
    /// </summary>
    public string TemizlikSatiri => $"{TemizlenenGecersizToken} geçersiz token silindi (uygulama kaldırılmış / token yenilenmiş cihazlar).";

    /// <summary>
    /// Hedefte hiç cihaz yokken gösterilen açıklama satırı.
    /// </summary>
    public string CihazYokAciklama => $"\"{HedefUygulama}\" hedefinde hiç cihaz token'ı kayıtlı değil. Bildirim kimseye gönderilmedi.";
}

/// <summary>
/// Tek bir cihaz token'ının toplu bildirim gönderimindeki sonucu.
/// </summary>
public sealed record TopluBildirimCihazSonucu(
    /// <summary>Token kaydının id'si.</summary>
    int TokenId,
    /// <summary>Cihazın sahibi kullanıcının id'si.</summary>
    int KullaniciId,
    /// <summary>Cihaz sahibi kullanıcı adı; boş olabilir.</summary>
    string? KullaniciAdi,
    /// <summary>Cihazın model adı; boş olabilir.</summary>
    string? CihazAdi,
    /// <summary>android / ios.</summary>
    string Platform,
    /// <summary>Token'ın kayıtlı olduğu uygulama.</summary>
    string AppId,
    /// <summary>Gönderim bu token için başarılı mı?</summary>
    bool Basarili,
    /// <summary>Başarısızsa hata nedeni — başarılıysa null.</summary>
    string? Hata)
{
    /// <summary>
    /// Kullanıcı adı boşsa "kullanıcı #{Id}" — ekran hiçbir zaman boş kalmıyor.
    /// </summary>
    public string KullaniciGosterim => string.IsNullOrWhiteSpace(KullaniciAdi) ? $"kullanıcı #{KullaniciId}" : KullaniciAdi;

    /// <summary>
    /// Cihaz hücresinin alt satırı — "model • platform • uygulama"; uygulama boşsa "app bilinmiyor", boş parçalar atlanır.
    /// </summary>
    public string CihazGosterim => string.Join(" • ", new[]
    {
        CihazAdi,
        Platform,
        string.IsNullOrWhiteSpace(AppId) ? "app bilinmiyor" : AppId,
    }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// Hata metni dolu mu?
    /// </summary>
    public bool HataVar => !string.IsNullOrWhiteSpace(Hata);
}
