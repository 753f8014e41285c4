using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Bir kullanıcının bekleyen beyaz kağıtlarını bitirdiğini bildiren tek bir kaydın gösterim modeli.
/// Kullanıcıya görünen her metin Tr biçimiyle üretilir.
/// </summary>
/// <param name="KullaniciId">Olayı tetikleyen kullanıcı.</param>
/// <param name="KullaniciAdi">Kullanıcı adı — ekranda AdSoyad boşsa geri düşüm.</param>
/// <param name="AdSoyad">Ad soyad (boşluk gelirse KullaniciAdi kullanılır).</param>
/// <param name="Gun">Olayın ait olduğu gün.</param>
/// <param name="GonderimT">Bildirimin gönderilme zamanı.</param>
/// <param name="OnaylananSayi">O gün onaylanan fatura sayısı.</param>
public sealed record KagitBittiBildirim(
    int KullaniciId,
    string? KullaniciAdi,
    string? AdSoyad,
    DateTimeOffset? Gun,
    DateTimeOffset? GonderimT,
    int OnaylananSayi)
{
    /// <summary>
    /// Every user-facing text in this record is built with this culture, so the day and month order
    /// and the separators do not depend on the machine's culture. The event key below uses the
    /// invariant culture instead, so that key stays the same on every machine.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Ekranda gösterilecek ad — AdSoyad boş/null/whitespace ise KullaniciAdi, o da boşsa "Kullanıcı #id".</summary>
    public string GosterilenAd => string.IsNullOrWhiteSpace(AdSoyad)
        ? (string.IsNullOrWhiteSpace(KullaniciAdi) ? $"Kullanıcı #{KullaniciId}" : KullaniciAdi!.Trim())
        : AdSoyad!.Trim();

    /// <summary>Gönderim zamanının yerel saatte "gg.AA SS:dd" biçimli metni; null ise "—".</summary>
    public string ZamanGosterimi => GonderimT.HasValue
        ? GonderimT.Value.ToLocalTime().ToString("dd.MM HH:mm", Tr)
        : "—";

    /// <summary>O gün onaylanan adet varsa (OnaylananSayi &gt; 0) true.</summary>
    public bool AdetVar => OnaylananSayi > 0;

    /// <summary>Satırda gösterilen özet metni (örn.: "Bekleyen beyaz kağıtlarını bitirdi — bugün 37 fatura onayladı.").</summary>
    public string OzetMetni => AdetVar
        ? $"Bekleyen beyaz kağıtlarını bitirdi — bugün {OnaylananSayi} fatura onayladı."
        : "Bekleyen beyaz kağıtlarını bitirdi.";

    /// <summary>Toast gövdesi: "{GosterilenAd} bekleyen beyaz kağıtlarını bitirdi — bugün {N} fatura onayladı.".</summary>
    public string ToastGovdesi => AdetVar
        ? $"{GosterilenAd} bekleyen beyaz kağıtlarını bitirdi — bugün {OnaylananSayi} fatura onayladı."
        : $"{GosterilenAd} bekleyen beyaz kağıtlarını bitirdi.";

    /// <summary>"{KullaniciId}|yyyy-MM-dd" biçiminde olay anahtarı — farklı kullanıcı veya farklı gün
    /// yeni bir olay sayılır.</summary>
    public string OlayAnahtari => $"{KullaniciId}|{Gun?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? "?"}";
}

/// <summary>
/// Kağıt-bitti bildirimlerinin listesi.
/// </summary>
/// <param name="Kayitlar">Son kayıtlar.</param>
/// <param name="OkunmamisSayi">Okunmamış kayıt sayısı.</param>
/// <param name="SonGorulenZaman">Listedeki en son kaydın gönderim zamanı (kayıt yoksa null).</param>
public sealed record KagitBittiBildirimListesi(
    IReadOnlyList<KagitBittiBildirim> Kayitlar,
    int OkunmamisSayi,
    DateTimeOffset? SonGorulenZaman = null);
