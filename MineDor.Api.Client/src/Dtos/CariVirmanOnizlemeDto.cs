#nullable disable
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Cari virman ön izleme sonucu (execute etmez).
    /// </summary>
    public sealed record CariVirmanOnizlemeDto(
        [property: JsonPropertyName("musteriKod")] string MusteriKod,
        [property: JsonPropertyName("musteriUnvan")] string MusteriUnvan,
        [property: JsonPropertyName("tedarikciKod")] string TedarikciKod,
        [property: JsonPropertyName("tedarikciUnvan")] string TedarikciUnvan,
        [property: JsonPropertyName("musteriAlacak")] bool MusteriAlacak,
        [property: JsonPropertyName("musteriBakiyeOnce")] decimal MusteriBakiyeOnce,
        [property: JsonPropertyName("tedarikciBakiyeOnce")] decimal TedarikciBakiyeOnce,
        [property: JsonPropertyName("musteriBakiyeSonra")] decimal MusteriBakiyeSonra,
        [property: JsonPropertyName("tedarikciBakiyeSonra")] decimal TedarikciBakiyeSonra,
        [property: JsonPropertyName("tutar")] decimal Tutar,
        [property: JsonPropertyName("tarih")] DateTime? Tarih,
        [property: JsonPropertyName("aciklama")] string Aciklama,
        [property: JsonPropertyName("seri")] string Seri,
        [property: JsonPropertyName("uygulanabilir")] bool Uygulanabilir,
        [property: JsonPropertyName("engelNedeni")] string EngelNedeni,
        [property: JsonPropertyName("uyarilar")] List<string> Uyarilar,
        [property: JsonPropertyName("mevcutVirman")] string MevcutVirman);
}
