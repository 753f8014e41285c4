/*
 * A record that System.Text.Json fills, with ids, a DefterSira ordering value, Borc and Alacak
 * amounts, a SupheliTarih flag, nullable Excel sheet and row fields, and creator and editor names
 * with timestamps.
 */
using System;
using System.Text.Json.Serialization;

#nullable enable

namespace MineDor.Api.Client.Dtos
{
	/// <summary>
	/// Tarih is a plain string, so no date parsing or format check happens here. A missing Tarih,
	/// Tur or Kaynak falls back to a non-null string. A missing nullable field becomes null, while
	/// a missing OlusturmaT becomes DateTime.MinValue.
	/// </summary>
	public sealed record SirketKasaPersonelHareketDto(
		[property: JsonPropertyName("id")] long Id = default! ,
		[property: JsonPropertyName("personelId")] int PersonelId = default! ,
		[property: JsonPropertyName("personelAd")] string? PersonelAd = default! ,
		[property: JsonPropertyName("defterSira")] long DefterSira = default! ,
		[property: JsonPropertyName("tarih")] string Tarih = "" ,
		[property: JsonPropertyName("tur")] string Tur = "" ,
		[property: JsonPropertyName("aciklama")] string? Aciklama = default! ,
		[property: JsonPropertyName("borc")] decimal Borc = default! ,
		[property: JsonPropertyName("alacak")] decimal Alacak = default! ,
		[property: JsonPropertyName("supheliTarih")] bool SupheliTarih = default! ,
		[property: JsonPropertyName("gocNotu")] string? GocNotu = default! ,
		[property: JsonPropertyName("kaynak")] string Kaynak = "" ,
		[property: JsonPropertyName("excelSayfa")] string? ExcelSayfa = default! ,
		[property: JsonPropertyName("excelSatir")] int? ExcelSatir = default! ,
		[property: JsonPropertyName("olusturanAdi")] string? OlusturanAdi = default! ,
		[property: JsonPropertyName("olusturmaT")] DateTime OlusturmaT = default! ,
		[property: JsonPropertyName("duzeltenAdi")] string? DuzeltenAdi = default! ,
		[property: JsonPropertyName("duzeltmeT")] DateTime? DuzeltmeT = default
	);
}
