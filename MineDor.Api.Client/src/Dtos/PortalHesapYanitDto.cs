/*
 * Carries the JSON reply of a portal account create or cancel call, with each property bound by
 * its JsonPropertyName. Trailing parameters have defaults, so a reply that omits them still
 * deserializes. GorunenAd and GrMi both test SrmrkKodu the same way, so they always agree.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>PortalHesap olu┼Яturma/─░ptal yan─▒t─▒ (fla┼Я g├╢sterim i├зin).</summary>
public sealed record PortalHesapYanitDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("id")] int Id,
    [property: System.Text.Json.Serialization.JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: System.Text.Json.Serialization.JsonPropertyName("sifre")] string Sifre,
    [property: System.Text.Json.Serialization.JsonPropertyName("cariKod")] string CariKod,
    [property: System.Text.Json.Serialization.JsonPropertyName("paylasimMetni")] string PaylasimMetni,
    [property: System.Text.Json.Serialization.JsonPropertyName("cariUnvan")] string CariUnvan = "",
    [property: System.Text.Json.Serialization.JsonPropertyName("gorulecekCariSayisi")] int GorulecekCariSayisi = 1,
    [property: System.Text.Json.Serialization.JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("gorulecekCariler")] List<PortalHesapCariDto>? GorulecekCariler = null)
{
    // Tekli gosterim ile geriye uyum: GR (srmrkKodu dolu) ise srmrkKodu, degilse cariUnvan.
    public string? GorunenAd => !string.IsNullOrWhiteSpace(SrmrkKodu) ? SrmrkKodu : CariUnvan;
    /// <summary>
    /// A whitespace-only SrmrkKodu such as "  " counts as empty, so GrMi is false and GorunenAd
    /// falls back to CariUnvan.
    /// </summary>
    public bool GrMi => !string.IsNullOrWhiteSpace(SrmrkKodu);
}
