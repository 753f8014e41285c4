using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Toplu iskontonun bir marka grubu: görünen etiket, stok adı ön ekleri (eşanlamlı
/// yazılışlar) ve gruptaki kalem sayısı.
/// </summary>
public sealed record FiyatlamaIskontoGrubu(string Etiket, IReadOnlyList<string> OnEkler, int KalemSayisi)
{
    /// <summary>Çip metni: "Marka (n)".</summary>
    public string CipEtiket => $"{Etiket} ({KalemSayisi})";

    /// <summary>Grubun rolü: normalize marka adı (ör. "Poşetli" → "posetli").</summary>
    public string Rol => OnEkler.Select(TurkceArama.Normalize).Min(StringComparer.Ordinal) ?? string.Empty;
}
