using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// POS cari arama kalemi. Nullable alanlar (<see cref="Bakiye"/>) her
/// cevapta gelmeyebilir.
/// </summary>
public sealed record PosCariAramaDto(
    [property: JsonPropertyName("tip")]         string   Tip,
    [property: JsonPropertyName("cariKod")]     string   CariKod,
    [property: JsonPropertyName("unvan")]       string   Unvan,
    [property: JsonPropertyName("srmrkKodu")]   string?  SrmrkKodu = null,
    [property: JsonPropertyName("grupKodu")]    string?  GrupKodu = null,
    [property: JsonPropertyName("cariDetay")]   string?  CariDetay = null,
    [property: JsonPropertyName("bakiye")]      double?  Bakiye = null,
    [property: JsonPropertyName("srmrkAdi")]    string?  SrmrkAdi = null,
    [property: JsonPropertyName("hareketsiz")]  bool     Hareketsiz = false);
