using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Province as sent by the back-end. MikroAdi is the accounting-system spelling; when blank,
/// YazilanAd falls back to Ad, and ResmiAdFarkli is true only when both names exist and differ.
/// AramaSamani joins Ad, MikroAdi and Plaka so either spelling or the plate matches a search.
/// </summary>
public sealed record IlDto(
    [property: JsonPropertyName("plaka")]    string Plaka,
    [property: JsonPropertyName("ad")]       string Ad,
    [property: JsonPropertyName("mikroAdi")] string MikroAdi)
{
    // Plaka · resmî ad
    public string Gosterim => $"{Plaka} · {Ad}";

    /// <summary>Mikro'ya yazılan hali: MikroAdi boşsa resmî ad geçerli.</summary>
    public string YazilanAd => string.IsNullOrWhiteSpace(MikroAdi) ? Ad ?? "" : MikroAdi;

    /// <summary>Resmî ad, Mikro'ya yazılan addan farklıysa true.</summary>
    public bool ResmiAdFarkli =>
        !string.IsNullOrWhiteSpace(Ad) && Ad != YazilanAd;

    // ComboBox'un seçilince kutuya yazacağı metin (Plaka - YazilanAd)
    public string SeciliGosterim => YazilanAd.Length != 0 ? $"{Plaka} - {YazilanAd}" : Plaka ?? "";

    // Klavyeyle arama için: hem eski hem yeni yazılış aranabilsin
    public string AramaSamani => $"{Ad} {MikroAdi} {Plaka}";
}

/// <summary>
/// Kaynak may be null; Daireler holds the tax offices returned.
/// </summary>
public sealed record VergiDaireleriYanitDto(
    [property: JsonPropertyName("kaynak")]   string?               Kaynak,
    [property: JsonPropertyName("daireler")] List<VergiDairesiDto> Daireler);

public sealed record VergiDairesiDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("ad")]  string Ad,
    [property: JsonPropertyName("il")]  string? Il);

/// <summary>
/// OnerilenKod is the customer account code suggested for the province given by Plaka.
/// </summary>
public sealed record CariKodOnizlemeDto(
    [property: JsonPropertyName("plaka")]       string Plaka,
    [property: JsonPropertyName("il")]          string? Il,
    [property: JsonPropertyName("onerilenKod")] string OnerilenKod);
