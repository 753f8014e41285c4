using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Bir belgeyi mevcut cariden başka cariye taşıma isteği.</summary>
public sealed record BelgeCariTasimaIstekDto(
    [property: JsonPropertyName("tur")] string Tur,
    [property: JsonPropertyName("evrakTip")] int EvrakTip,
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("yeniCariKod")] string YeniCariKod);

/// <summary>Hedef cari bilgisi (kod + muhKod + ünvan).</summary>
public sealed record BelgeCariHedefDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("unvan")] string Unvan,
    [property: JsonPropertyName("muhKod")] string MuhKod);

/// <summary>Taşıma etkisi — kaç kayıt hangi tabloda güncellenecek.</summary>
public sealed record BelgeCariTasimaEtkiDto(
    [property: JsonPropertyName("cariHareket")] int CariHareket,
    [property: JsonPropertyName("stokHareket")] int StokHareket,
    [property: JsonPropertyName("portfoy")] int Portfoy,
    [property: JsonPropertyName("siparis")] int Siparis,
    [property: JsonPropertyName("appKopya")] int AppKopya);

/// <summary>Belgeyi taşıma önizlemesi.</summary>
public sealed record BelgeCariTasimaOnizlemeDto(
    [property: JsonPropertyName("tur")] string Tur,
    [property: JsonPropertyName("evrakTip")] int EvrakTip,
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("tarih")] DateTime? Tarih,
    [property: JsonPropertyName("tutar")] decimal Tutar,
    [property: JsonPropertyName("mevcutCariKod")] string MevcutCariKod,
    [property: JsonPropertyName("mevcutCariUnvan")] string MevcutCariUnvan,
    [property: JsonPropertyName("hedefCariKod")] string HedefCariKod,
    [property: JsonPropertyName("hedefCariUnvan")] string HedefCariUnvan,
    [property: JsonPropertyName("ortakMuhKod")] string OrtakMuhKod,
    [property: JsonPropertyName("tasinabilir")] bool Tasinabilir,
    [property: JsonPropertyName("engelNedeni")] string EngelNedeni,
    [property: JsonPropertyName("uyarilar")] List<string> Uyarilar,
    [property: JsonPropertyName("etki")] BelgeCariTasimaEtkiDto Etki);
