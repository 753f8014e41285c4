using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Seri, Sira and the plain bool members are non-nullable, so a missing field yields null, 0 or
/// false. The trailing members default to null or false when omitted.
/// </summary>
public sealed record FaturaGibDurumDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("tarih")] DateTime? Tarih,
    [property: JsonPropertyName("bulundu")] bool Bulundu,
    [property: JsonPropertyName("gonderildi")] bool Gonderildi,
    [property: JsonPropertyName("gonderilebilir")] bool Gonderilebilir,
    [property: JsonPropertyName("engel")] string? Engel,
    [property: JsonPropertyName("gerekce")] string? Gerekce,
    [property: JsonPropertyName("oncekiSira")] int? OncekiSira,
    [property: JsonPropertyName("oncekiTarih")] DateTime? OncekiTarih,
    [property: JsonPropertyName("oncekiGonderildi")] bool OncekiGonderildi,
    [property: JsonPropertyName("baglandi")] bool? Baglandi = null,
    [property: JsonPropertyName("oncekiBaglandi")] bool? OncekiBaglandi = null,
    [property: JsonPropertyName("kuyrukAktif")] bool? KuyrukAktif = null,
    [property: JsonPropertyName("kuyrukDurum")] string? KuyrukDurum = null,
    [property: JsonPropertyName("kuyrukSirasi")] int? KuyrukSirasi = null,
    [property: JsonPropertyName("kuyrukNot")] string? KuyrukNot = null,
    [property: JsonPropertyName("numaraOnayGerekli")] bool NumaraOnayGerekli = false);

/// <summary>
/// Fatura numara sirası (Seri-Sira geriye git) analizi — istemci tarafında.
/// </summary>
public static class FaturaGibTarihSirasi
{
    /// <summary>
    /// Önceki fatura & seçili fatura arasındaki tarih sırası ters mi?
    /// true = önceki fatura TARİH'te SONRA geliyor.
    /// false = tarihler normal sırada ya da bilgi eksik.
    /// </summary>
    public static bool GeriGidiyor(FaturaGibDurumDto? d)
    {
        // A null status or one not found yields false, so an unknown invoice is never reported as
        // out of order.
        if (d is not { Bulundu: true }) return false;
        // Only the date parts are compared, so times on the same day never count. Example: Tarih
        // 03-01 vs OncekiTarih 03-05 gives true; equal days give false.
        return d.OncekiSira.HasValue && d.Tarih.HasValue
            && d.OncekiTarih.HasValue && d.Tarih.Value.Date < d.OncekiTarih.Value.Date;
    }
}
