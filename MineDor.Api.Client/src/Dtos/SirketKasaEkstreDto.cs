/*
 * A record that System.Text.Json deserializes into, holding a SirketKasaPersonelDto, four decimal
 * totals, the paging counters Sayfa, Limit and ToplamSayfa, and the Satirlar rows.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

#nullable enable

namespace MineDor.Api.Client.Dtos
{
	/// <summary>
	/// A key missing from the JSON takes the parameter default, so Sayfa and ToplamSayfa become 1,
	/// Limit 50, the numbers 0, and Personel and Satirlar null.
	/// </summary>
	public sealed record SirketKasaEkstreDto(
		[property: JsonPropertyName("personel")] SirketKasaPersonelDto Personel = default! ,
		[property: JsonPropertyName("acilisBakiye")] decimal AcilisBakiye = default! ,
		[property: JsonPropertyName("kapanisBakiye")] decimal KapanisBakiye = default! ,
		[property: JsonPropertyName("toplamBorc")] decimal ToplamBorc = default! ,
		[property: JsonPropertyName("toplamAlacak")] decimal ToplamAlacak = default! ,
		[property: JsonPropertyName("toplamKayit")] int ToplamKayit = default! ,
		[property: JsonPropertyName("sayfa")] int Sayfa = 1 ,
		[property: JsonPropertyName("limit")] int Limit = 50 ,
		[property: JsonPropertyName("toplamSayfa")] int ToplamSayfa = 1 ,
		[property: JsonPropertyName("satirlar")] List<SirketKasaEkstreSatirDto> Satirlar = default!
	);
}
