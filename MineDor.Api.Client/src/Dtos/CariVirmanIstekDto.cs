#nullable disable
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Cari virman oluşturma isteği.
    /// </summary>
    public sealed record CariVirmanIstekDto(
        [property: JsonPropertyName("musteriKod")] string MusteriKod,
        [property: JsonPropertyName("tedarikciKod")] string TedarikciKod,
        [property: JsonPropertyName("tutar")] decimal? Tutar,
        [property: JsonPropertyName("tarih")] string Tarih,
        [property: JsonPropertyName("aciklama")] string Aciklama,
        [property: JsonPropertyName("yon")] string Yon);
}
