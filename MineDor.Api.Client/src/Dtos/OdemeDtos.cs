using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>POST /api/kartlar — kullanıcı için KK kaydı.</summary>
public sealed record KrediKartiKaydetDto(
    [property: JsonPropertyName("kartFirma")] string KartFirma,
    [property: JsonPropertyName("kartBanka")] string KartBanka,
    [property: JsonPropertyName("kartSahibi")] string KartSahibi,
    [property: JsonPropertyName("kartRengiHex")] string KartRengiHex,
    [property: JsonPropertyName("kartOzelligi")] string KartOzelligi,
    [property: JsonPropertyName("kartNo")] string KartNo,
    [property: JsonPropertyName("sonKullanmaAy")] int SonKullanmaAy,
    [property: JsonPropertyName("sonKullanmaYil")] int SonKullanmaYil,
    [property: JsonPropertyName("cvv")] string Cvv,
    [property: JsonPropertyName("kartSemasi")] string KartSemasi,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null);

/// <summary>POST /api/kartlar — Kart kaydı yanıtı (yeni ekli id).</summary>
public sealed record KrediKartiEkleYanitDto(
    [property: JsonPropertyName("id")] int Id);

/// <summary>POST /api/kartlar/{kartId}/oturum-ac — doğrulama onayı ve tipi.</summary>
public sealed record KartOturumAcIstekDto(
    [property: JsonPropertyName("dogrulamaOnaylandi")] bool DogrulamaOnaylandi,
    [property: JsonPropertyName("dogrulamaTipi")] string DogrulamaTipi);

/// <summary>POST /api/kartlar/{kartId}/oturum-ac — kartToken ve son kullanma zamanı döner.</summary>
public sealed record KartOturumAcYanitDto(
    [property: JsonPropertyName("kartToken")] string KartToken,
    [property: JsonPropertyName("sonKullanmaUtc")] string SonKullanmaUtc);
