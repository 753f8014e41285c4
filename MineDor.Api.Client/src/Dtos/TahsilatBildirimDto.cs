using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Tahsilat/çek-senet bildirimi satırı (makbuz oluşturuldu).</summary>
public sealed record TahsilatBildirimDto(
    [property: JsonPropertyName("id")] long                        Id,
    [property: JsonPropertyName("olusturmaT")] string?             OlusturmaT,
    [property: JsonPropertyName("olusturanId")] int                OlusturanId,
    [property: JsonPropertyName("olusturanAdi")] string            OlusturanAdi,
    [property: JsonPropertyName("seri")] string                    Seri,
    [property: JsonPropertyName("sira")] int                       Sira,
    [property: JsonPropertyName("cariKod")] string?                CariKod,
    [property: JsonPropertyName("cariUnvan")] string?              CariUnvan,
    [property: JsonPropertyName("srmrkKodu")] string?              SrmrkKodu,
    [property: JsonPropertyName("plasiyer")] string?               Plasiyer,
    [property: JsonPropertyName("tutar")] double                   Tutar,
    [property: JsonPropertyName("kalemSayisi")] int                KalemSayisi,
    [property: JsonPropertyName("cekAdet")] int                    CekAdet,
    [property: JsonPropertyName("senetAdet")] int                  SenetAdet,
    [property: JsonPropertyName("vade")] string?                   Vade = null);

/// <summary>Tahsilat bildirimleri zarfı — OnayBildirimListesiDto ile aynı biçim.</summary>
public sealed record TahsilatBildirimListesiDto(
    [property: JsonPropertyName("kayitlar")] List<TahsilatBildirimDto> Kayitlar,
    [property: JsonPropertyName("okunmamisSayi")] int                  OkunmamisSayi,
    [property: JsonPropertyName("sonGorulenZaman")] string?            SonGorulenZaman);
