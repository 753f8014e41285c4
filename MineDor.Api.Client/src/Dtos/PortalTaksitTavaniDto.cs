using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Kullanıcıya uygulanacak taksit tavanı — GET /api/v1/portal/kullanicilar/{id}/taksit-tavani yanıtı
/// (UC-07). Satış ekranı İndirimli-Peşin-4xTaksidi panosuna ve checkout plan penceresine girdi verir.
/// </summary>
public sealed record PortalTaksitTavaniDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId = 0,
    [property: JsonPropertyName("varsayilanTavan")] int VarsayilanTavan = 4,
    [property: JsonPropertyName("urunTavani")] int UrunTavani = 9,
    [property: JsonPropertyName("etkinTavan")] int EtkinTavan = 4,
    [property: JsonPropertyName("genel")] PortalTaksitSatiriDto? Genel = null,
    [property: JsonPropertyName("bankalar")] List<PortalTaksitSatiriDto>? Bankalar = null,
    [property: JsonPropertyName("secilebilirBankalar")] List<PortalTaksitSecilebilirBankaDto>? SecilebilirBankalar = null)
{
    /// <summary>Banka satırları — null safety. Razor/handler iterasyon bu getter üzerinden.</summary>
    public IReadOnlyList<PortalTaksitSatiriDto> BankaSatirlari => Bankalar ?? [];

    /// <summary>Seçilebilir banka tavanı kartları (yalnız Genel-dışı, tavanı olan bankalar) — null safety.</summary>
    public IReadOnlyList<PortalTaksitSecilebilirBankaDto> Cipler => SecilebilirBankalar ?? [];

    /// <summary>Hiç kural tanımlı değil (ne Genel ne banka) — UI "tanımlı kural yok" notu gösterir.</summary>
    public bool TanimliKuralYok => Genel is null && BankaSatirlari.Count == 0;
}
