using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Çökme-raporu isteği — <c>POST /api/pulse/cokme-raporu</c> gövdesi.
/// </summary>
/// <param name="Surum">Sürüm etiketi (örn. "2.6.0").</param>
/// <param name="Kullanici">Aktif kullanıcı adı.</param>
/// <param name="BaslangicUtc">UTC başlangıç zamanı.</param>
/// <param name="Pid">Süreç kimliği.</param>
/// <param name="Makine">Makine adı.</param>
/// <param name="IsletimSistemi">İşletim sistemi tanımı.</param>
/// <param name="GunlukKuyrugu">Çökme günlüğünün kuyruğu.</param>
public sealed record CokmeRaporuIstek(
    [property: JsonPropertyName("surum")] string Surum,
    [property: JsonPropertyName("kullanici")] string Kullanici,
    [property: JsonPropertyName("baslangicUtc")] string BaslangicUtc,
    [property: JsonPropertyName("pid")] int Pid,
    [property: JsonPropertyName("makine")] string Makine,
    [property: JsonPropertyName("isletimSistemi")] string IsletimSistemi,
    [property: JsonPropertyName("gunlukKuyrugu")] string GunlukKuyrugu);
