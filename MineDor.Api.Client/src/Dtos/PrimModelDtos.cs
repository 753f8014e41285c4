using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Plasiyer bazlı toplu prim özeti satırı (satış yapan plasiyerler).</summary>
public sealed record PrimPlasiyerOzetDto(
    [property: JsonPropertyName("plasiyerKodu")]      string  PlasiyerKodu,
    [property: JsonPropertyName("netMatrah")]          double? NetMatrah,
    [property: JsonPropertyName("normalMatrah")]       double? NormalMatrah,
    [property: JsonPropertyName("seramikMatrah")]      double? SeramikMatrah,
    [property: JsonPropertyName("satisToplam")]        double? SatisToplam,
    [property: JsonPropertyName("iadeToplam")]         double? IadeToplam,
    [property: JsonPropertyName("fiyatFarkiToplam")]   double? FiyatFarkiToplam,
    [property: JsonPropertyName("normalPrim")]         double? NormalPrim,
    [property: JsonPropertyName("seramikPrim")]        double? SeramikPrim,
    [property: JsonPropertyName("toplamPrim")]         double? ToplamPrim,
    [property: JsonPropertyName("satirSayisi")]        int?    SatirSayisi,
    // ─── grup / oran alanları ───
    [property: JsonPropertyName("grupAdi")]            string? GrupAdi        = null,
    [property: JsonPropertyName("grupMatrah")]         double? GrupMatrah     = null,
    [property: JsonPropertyName("primOrani")]          double? PrimOrani      = null,
    [property: JsonPropertyName("yeniSistemMatrah")]   double? YeniSistemMatrah = null,
    // ─── tahsilat primi ───
    [property: JsonPropertyName("tahsilatToplam")]     double? TahsilatToplam = null,
    [property: JsonPropertyName("tahsilatAdet")]       int?    TahsilatAdet   = null,
    [property: JsonPropertyName("tahsilatPrimi")]      double? TahsilatPrimi  = null,
    [property: JsonPropertyName("urunPrimi")]          double? UrunPrimi      = null);

/// <summary>Stok bazlı primlenebilir matrah + prim tutarı (primlenebilirler ekranı).</summary>
public sealed record PrimKalemDto(
    [property: JsonPropertyName("stokKodu")]   string? StokKodu,
    [property: JsonPropertyName("stokIsim")]   string? StokIsim,
    [property: JsonPropertyName("matrah")]     double? Matrah,
    [property: JsonPropertyName("miktar")]     double? Miktar,
    [property: JsonPropertyName("primOrani")]  double? PrimOrani,
    [property: JsonPropertyName("prim")]       double? Prim,
    [property: JsonPropertyName("seramik")]    bool    Seramik      = false,
    [property: JsonPropertyName("fiyatFarki")] bool    FiyatFarki   = false,
    // ─── geri uyumlu, default değerli alan ───
    [property: JsonPropertyName("yeniSistem")] bool    YeniSistem   = false);
