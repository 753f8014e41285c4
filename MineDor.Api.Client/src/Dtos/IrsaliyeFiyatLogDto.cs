/*
 * Holds one price-log entry for an irsaliye line as read from JSON, plus three JsonIgnore display
 * properties that are computed from the raw fields on each read and never serialized.
 * AksiyonEtiket maps four known action codes to labels, and a null action shows as an empty
 * string.
 */
namespace MineDor.Api.Client.Dtos;

public sealed record IrsaliyeFiyatLogDto
{
    [System.Text.Json.Serialization.JsonPropertyName("id")]
    public long Id { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("seri")]
    public string? Seri { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("sira")]
    public int Sira { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("satirNo")]
    public int? SatirNo { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("stokKod")]
    public string? StokKod { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("aksiyon")]
    public string? Aksiyon { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("detay")]
    public string? Detay { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("kullaniciAdi")]
    public string? KullaniciAdi { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("zaman")]
    public string? Zaman { get; init; }

    /// <summary>
    /// Hands the raw Zaman string to FiyatlamaGosterim.IsoGunSaat for display.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string? ZamanGosterim => FiyatlamaGosterim.IsoGunSaat(Zaman);

    /// <summary>
    /// Seri "A" with Sira 12 gives "A-12"; a null, empty or whitespace Seri gives just "12".
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string? SeriSira =>
        string.IsNullOrWhiteSpace(Seri) ? Sira.ToString() : $"{Seri}-{Sira}";

    // Bilinmeyen bir aksiyon gelirse ham değer kalır.
    [System.Text.Json.Serialization.JsonIgnore]
    public string? AksiyonEtiket => Aksiyon switch
    {
        "fiyatla" => "Fiyatladı",
        "onayla" => "Onayladı",
        "geri-gonder" => "Geri Gönderdi",
        "mikroya-yaz" => "Mikro'ya Yazdı",
        _ => Aksiyon ?? string.Empty,
    };
}
