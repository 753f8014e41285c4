/*
 * Shared wire shape for the Doluluk lists of the Masraf, NakitAkis, Proje and Stok DTOs. Any field
 * the payload omits stays null.
 */
namespace MineDor.Api.Client.Dtos;

public sealed class PatronKirilimDolulukDto
{
    public string? Alan { get; set; }
    public string? Etiket { get; set; }
    public string? Donem { get; set; }
    public int? Dolu { get; set; }
    public int? Toplam { get; set; }
    public double? Oran { get; set; }
    public bool? Anlamli { get; set; }
    public string? Not { get; set; }
}
