namespace MineDor.Desktop.Models;

/// <summary>
/// Teklif Ekranı'na önerinin başlığına kart olarak gömülü gösterilecek cari.
/// </summary>
public sealed record TeklifEkraniCariArg(string? CariKodu);

/// <summary>
/// Teklif Ekranı'nın gömülü modunda hangi sekmenin seçileceğini bildiren çağrı.
/// </summary>
public sealed class TeklifEkraniGomuluArg
{
    /// <summary>Seçilecek sekmenin indeksi ile çağrılır.</summary>
    public required System.Action<int> SekmeSec { get; init; }
}
