using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Günlük plasiyer listesinin satırı. Plasiyer boşsa bu "Tümü" satırıdır;
/// uygulama <see cref="TumuMu"/> ile ayırıyor, yazısı yerelde.
/// </summary>
public sealed record GunlukPlasiyerDto
{
    [JsonPropertyName("plasiyer")]
    public string Plasiyer { get; init; } = string.Empty;

    [JsonPropertyName("faturaSayisi")]
    public int FaturaSayisi { get; init; }

    /// <summary>
    /// Whitespace-only salesperson names also count as the "all" row, not only empty ones.
    /// </summary>
    [JsonIgnore]
    public bool TumuMu => string.IsNullOrWhiteSpace(Plasiyer);

    /// <summary>Açılır listede ve tetikleyicide görünen etiket.</summary>
    [JsonIgnore]
    public string Etiket => TumuMu ? "Tümü" : Plasiyer;

    /// <summary>
    /// For example, a blank salesperson with 12 invoices shows "Tümü  ·  12 fatura".
    /// </summary>
    [JsonIgnore]
    public string Gosterim => $"{Etiket}  ·  {FaturaSayisi} fatura";
}
