using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Geri bildirim özet yanıtı.
/// </summary>
public sealed record GeriBildirimOzetDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("kategori")] string Kategori,
    [property: JsonPropertyName("baslik")] string Baslik,
    [property: JsonPropertyName("durum")] string Durum,
    [property: JsonPropertyName("sonMesajOnizleme")] string? SonMesajOnizleme,
    [property: JsonPropertyName("sonMesajTarihi")] string? SonMesajTarihi,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("okunmamisSayisi")] int OkunmamisSayisi,
    [property: JsonPropertyName("gonderenAd")] string? GonderenAd,
    [property: JsonPropertyName("gonderenRol")] string? GonderenRol
);

/// <summary>
/// Geri bildirimdeki tek mesaj.
/// </summary>
public sealed record GeriBildirimMesajDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("gelistiriciMi")] bool GelistiriciMi,
    [property: JsonPropertyName("icerik")] string Icerik,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("gonderenAd")] string GonderenAd
);

/// <summary>
/// Geri bildirim detay yanıtı — başlık bilgileri ve mesaj akışı.
/// </summary>
public sealed record GeriBildirimDetayDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("kategori")] string? Kategori,
    [property: JsonPropertyName("baslik")] string? Baslik,
    [property: JsonPropertyName("durum")] string? Durum,
    [property: JsonPropertyName("cihazMeta")] string? CihazMeta,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("gonderenAd")] string? GonderenAd,
    [property: JsonPropertyName("gonderenRol")] string? GonderenRol,
    [property: JsonPropertyName("mesajlar")] List<GeriBildirimMesajDto>? Mesajlar
);

/// <summary>
/// Yeni geri bildirim isteği.
/// </summary>
public sealed record GeriBildirimOlusturIstek(
    [property: JsonPropertyName("kategori")] string Kategori,
    [property: JsonPropertyName("baslik")] string? Baslik,
    [property: JsonPropertyName("icerik")] string Icerik,
    [property: JsonPropertyName("cihazMeta")] string? CihazMeta
);

/// <summary>
/// Oluşturulan geri bildirimin kimliği.
/// </summary>
public sealed record GeriBildirimOlusturYanitDto(
    [property: JsonPropertyName("id")] long Id
);

/// <summary>
/// Okunmamış geri bildirim mesajı sayısı (rozet).
/// </summary>
public sealed record GeriBildirimOkunmamisDto(
    [property: JsonPropertyName("sayi")] int Sayi
);

/// <summary>
/// Geri bildirime eklenen mesaj.
/// </summary>
public sealed record GeriBildirimMesajIstek(
    [property: JsonPropertyName("icerik")] string Icerik
);
