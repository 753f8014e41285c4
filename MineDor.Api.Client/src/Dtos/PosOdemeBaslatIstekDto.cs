/*
 * Carries a POS payment-start request whose properties serialize under the given JSON names, with
 * installments defaulting to 1 and 3D use to true. PrintMembers is overridden so the record's
 * built-in ToString reveals no card data.
 */
using System.Text;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>POS ödeme başlatma isteği.</summary>
public sealed record PosOdemeBaslatIstekDto(
    [property: JsonPropertyName("bankaPosAyarId")] int BankaPosAyarId,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan = null,
    [property: JsonPropertyName("plasiyerKod")] string? PlasiyerKod = null,
    [property: JsonPropertyName("taksit")] int Taksit = 1,
    [property: JsonPropertyName("pan")] string? Pan = null,
    [property: JsonPropertyName("expiry")] string? Expiry = null,
    [property: JsonPropertyName("cvv2")] string? Cvv2 = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("kartSahibi")] string? KartSahibi = null,
    [property: JsonPropertyName("uc3dKullan")] bool Uc3dKullan = true)
{
    /// <summary>
    /// The record's ToString calls this method to write its members. Returning true tells ToString
    /// that members were written, so it closes the output accordingly.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        builder.Append("BankaPosAyarId = ").Append(BankaPosAyarId);
        builder.Append(", CariKod = ").Append(CariKod);
        builder.Append(", Tutar = ").Append(Tutar);
        builder.Append(", CariUnvan = ").Append(CariUnvan);
        builder.Append(", PlasiyerKod = ").Append(PlasiyerKod);
        builder.Append(", Taksit = ").Append(Taksit);
        // Pan, Expiry and Cvv2 print as "***" whenever set and as nothing when null, so neither
        // their content nor their length appears.
        builder.Append(", Pan = ").Append(Pan is null ? null : "***");
        builder.Append(", Expiry = ").Append(Expiry is null ? null : "***");
        builder.Append(", Cvv2 = ").Append(Cvv2 is null ? null : "***");
        // The remaining fields print their actual values.
        builder.Append(", SrmrkKodu = ").Append(SrmrkKodu);
        builder.Append(", KartSahibi = ").Append(KartSahibi);
        builder.Append(", Uc3dKullan = ").Append(Uc3dKullan);
        return true;
    }
}
