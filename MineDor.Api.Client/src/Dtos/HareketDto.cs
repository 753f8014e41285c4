using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Cari hesap hareket satırı.
/// </summary>
/// <param name="Tarih">Hareket tarihi</param>
/// <param name="EvrakTip">Evrak tipi numarası</param>
/// <param name="Seri">Belge serisi</param>
/// <param name="Sira">Belge sırası</param>
/// <param name="BelgeNo">Belge numarası</param>
/// <param name="Aciklama">Açıklama</param>
/// <param name="Meblag">Tutar</param>
/// <param name="Tip">Tip numarası</param>
/// <param name="FaturaGuid">Fatura GUID</param>
/// <param name="Cinsi">Cins numarası</param>
/// <param name="Borc">Borç tutarı</param>
/// <param name="Alacak">Alacak tutarı</param>
/// <param name="Bakiye">Bakiye</param>
/// <param name="EBelgeGonderildi">E-belge gönderildi mi</param>
/// <param name="CekSenetBorclu">Çek/Senet borçlusu</param>
/// <param name="CekSenetVade">Çek/Senet vadesi</param>
/// <param name="Guid">Hareket GUID</param>
public sealed record HareketDto(
    [property: JsonPropertyName("tarih")]            string? Tarih,
    [property: JsonPropertyName("evrakTip")]         int? EvrakTip,
    [property: JsonPropertyName("seri")]             string? Seri,
    [property: JsonPropertyName("sira")]             int? Sira,
    [property: JsonPropertyName("belgeNo")]          string? BelgeNo,
    [property: JsonPropertyName("aciklama")]         string? Aciklama,
    [property: JsonPropertyName("meblag")]           double? Meblag,
    [property: JsonPropertyName("tip")]              int? Tip,
    [property: JsonPropertyName("faturaGuid")]       string? FaturaGuid,
    [property: JsonPropertyName("cinsi")]            int? Cinsi,
    [property: JsonPropertyName("borc")]             double? Borc,
    [property: JsonPropertyName("alacak")]           double? Alacak,
    [property: JsonPropertyName("bakiye")]           double? Bakiye,
    [property: JsonPropertyName("eBelgeGonderildi")] bool? EBelgeGonderildi,
    [property: JsonPropertyName("cekSenetBorclu")]   string? CekSenetBorclu = null,
    [property: JsonPropertyName("cekSenetVade")]     string? CekSenetVade = null,
    [property: JsonPropertyName("guid")]             string? Guid = null
);
