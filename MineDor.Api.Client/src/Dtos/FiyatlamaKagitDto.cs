using System.Text.Json.Serialization;

using MineDor.Core.Util;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Fiyatlama evrak verisi: cari adres ve vergi bilgileri, <see cref="Vade"/>, <see cref="OncekiBakiye"/>,
/// <see cref="Irsaliyeler"/>, <see cref="EvrakAciklama"/> ve iade fatura referansı.
/// </summary>
public sealed record FiyatlamaKagitDto
{
    [JsonPropertyName("cariAdres")]
    public string? CariAdres { get; init; }

    [JsonPropertyName("cariIlce")]
    public string? CariIlce { get; init; }

    [JsonPropertyName("cariIl")]
    public string? CariIl { get; init; }

    [JsonPropertyName("cariPostaKodu")]
    public string? CariPostaKodu { get; init; }

    [JsonPropertyName("cariTel")]
    public string? CariTel { get; init; }

    [JsonPropertyName("cariVergiDairesi")]
    public string? CariVergiDairesi { get; init; }

    [JsonPropertyName("cariVergiDaireNo")]
    public string? CariVergiDaireNo { get; init; }

    [JsonPropertyName("cariVergiNo")]
    public string? CariVergiNo { get; init; }

    [JsonPropertyName("vade")]
    public string? Vade { get; init; }

    /// <summary>
    /// Initialized with null!, yet it is only non-null if the server sends "vadeVarsayilan";
    /// nothing here checks for it.
    /// </summary>
    [JsonPropertyName("vadeVarsayilan")]
    public string VadeVarsayilan { get; init; } = null!;

    /// <summary>
    /// Null means no day count was sent, which is different from zero.
    /// </summary>
    [JsonPropertyName("vadeOverrideGun")]
    public int? VadeOverrideGun { get; init; }

    [JsonPropertyName("oncekiBakiye")]
    public decimal OncekiBakiye { get; init; }

    /// <summary>
    /// Defaults to an empty list when "irsaliyeler" is absent, so the paper can always loop over
    /// waybills.
    /// </summary>
    [JsonPropertyName("irsaliyeler")]
    public IReadOnlyList<KagitIrsaliyeDto> Irsaliyeler { get; init; } = new List<KagitIrsaliyeDto>();

    [JsonPropertyName("evrakAciklama")]
    public string? EvrakAciklama { get; init; }

    [JsonPropertyName("iade")]
    public bool Iade { get; init; }

    [JsonPropertyName("iadeFaturaNo")]
    public string? IadeFaturaNo { get; init; }

    [JsonPropertyName("iadeFaturaTarihi")]
    public string? IadeFaturaTarihi { get; init; }

    /// <summary>
    /// İade referansı için hazır metin: fatura numarası ve varsa biçimlenmiş tarih;
    /// fatura numarası boşsa boş dize.
    /// </summary>
    [JsonIgnore]
    public string IadeReferansText => string.IsNullOrWhiteSpace(IadeFaturaNo)
        ? string.Empty
        : $"İade edilen fatura: {IadeFaturaNo.Trim()}"
        + (FiyatlamaGosterim.IsoGun(IadeFaturaTarihi) is { Length: > 0 } gun ? $"  ·  {gun}" : "");

    /// <summary>
    /// İade var ama fatura numarası boş ya da tarihi boş/geçersiz.
    /// </summary>
    [JsonIgnore]
    public bool IadeReferansEksik
    {
        get
        {
            // Documents that are not returns are never flagged, even when the invoice fields hold
            // partial or stale values.
            if (!Iade)
            {
                return false;
            }

            // Flags a blank invoice number, or a date that the IsoGun helper returns null for.
            // This uses a different helper from IadeReferansText, so a date could be hidden in the
            // text yet still count as valid here.
            return string.IsNullOrWhiteSpace(IadeFaturaNo)
                || IadeReferansGirdisi.IsoGun(IadeFaturaTarihi) is null;
        }
    }

    /// <summary>Vergi daire no doluysa o, değilse vergi no; ikisi de boşsa null.</summary>
    [JsonIgnore]
    public string? VergiNumarasi =>
        string.IsNullOrWhiteSpace(CariVergiDaireNo)
            ? (string.IsNullOrWhiteSpace(CariVergiNo) ? null : CariVergiNo)
            : CariVergiDaireNo;

    /// <summary>İki boşlukla birleştirilmiş ilçe/il satırı; ikisi de boşsa boş dize.</summary>
    [JsonIgnore]
    public string IlceIl => string.Join(
        "  ",
        new[] { CariIlce, CariIl }.Where(s => !string.IsNullOrWhiteSpace(s)));
}
