using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Portal Yonetim · Hesaplar listesinin tek satırı.
/// Server'daki <c>PortalHesapListeSatiriDto</c> mirör'ü — JSON wire sözleşmesi „camelCase" (server'da
/// resource adlandırması camel; Presentation client'ın `JsonSerializerDefaults.Web` dağıtması için
/// `CamelCase` null).
/// </summary>
/// <remarks>
/// <b>GrMi:</b> SrmrkKodu dolu ise GR hesabı (OTP zorunlu, bkz.
/// <c>KullaniciGirisService.SrmrkKodu</c>); aksi halde MineDor portal hesabı. Razor tarafı OTP
/// satırını yalnız GR hesaplarında gösterir.
/// </remarks>
public sealed record PortalHesapListeSatiriDto(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("cariKod")] string CariKod = "",
    [property: JsonPropertyName("cariUnvan")] string CariUnvan = "",
    [property: JsonPropertyName("aktif")] bool Aktif = true,
    [property: JsonPropertyName("sonAktiflikUtc")] DateTime? SonAktiflikUtc = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("ekMerkezSayisi")] int EkMerkezSayisi = 0)
{
    /// <summary>Kullanıcı yüzü ad: GR için mağaza kodu (DispNames lookup caller tarafından yapılır), aksi halde cari ünvanı, o da yoksa kullanıcı adı.</summary>
    public string GorunenAd => string.IsNullOrWhiteSpace(SrmrkKodu)
        ? (string.IsNullOrWhiteSpace(CariUnvan) ? KullaniciAdi : CariUnvan)
        : SrmrkKodu!;

    /// <summary>Hesap GR/CRM rolüyle açıldıysa Kargo sevk listesi sayfası erişilebilir (yalnız GR + Somut (CRM)).</summary>
    public bool GrMi => !string.IsNullOrWhiteSpace(SrmrkKodu);
}
