/*
 * Holds one revision-history row of a pricing slip, read from JSON. It adds display-only
 * properties that turn the action code, the total and the changed-line count into label text.
 * These properties are marked JsonIgnore, so they are never serialized.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Bir fiyatlama fişinin revizyon geçmişi satırı — kim, ne zaman, ne oldu.
/// </summary>
public sealed record FiyatlamaRevizyonDto
{
    [JsonPropertyName("id")]
    public long Id { get; init; }

    [JsonPropertyName("revizyonNo")]
    public int RevizyonNo { get; init; }

    [JsonPropertyName("aksiyon")]
    public string Aksiyon { get; init; }

    [JsonPropertyName("durum")]
    public string Durum { get; init; }

    [JsonPropertyName("toplamTutar")]
    public decimal ToplamTutar { get; init; }

    [JsonPropertyName("degisenSatir")]
    public int DegisenSatir { get; init; }

    [JsonPropertyName("kullaniciAdi")]
    public string KullaniciAdi { get; init; }

    [JsonPropertyName("zaman")]
    public string Zaman { get; init; }

    [JsonIgnore]
    public string AksiyonEtiket => Aksiyon switch
    {
        "fiyatla" => "İlk fiyatlama",
        "yeniden-fiyatla" => "Yeniden fiyatlandı",
        "onayla" => "Onaylandı",
        "mikroya-yaz" => "Mikro'ya yazıldı",
        _ => Aksiyon ?? string.Empty
    };

    [JsonIgnore]
    public string ToplamTutarText => FiyatlamaGosterim.Tl(ToplamTutar);

    /// <summary>
    /// A count of 3 gives "3 kalem değişti", while zero or a negative count gives "Değişiklik yok".
    /// </summary>
    [JsonIgnore]
    public string DegisenSatirText =>
        DegisenSatir > 0 ? $"{DegisenSatir} kalem değişti" : "Değişiklik yok";
}
