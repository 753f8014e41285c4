using System.Globalization;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Kesilecek makbuzun listeye eklenmiş çek/senet kalemi. Makbuz kesilirken
/// <see cref="ToIstek"/> ile sunucu isteğine çevrilir.
/// </summary>
public sealed record KesKalem(
    int Tip,
    decimal Tutar,
    DateOnly Vade,
    string Borclu,
    string CekSenetNo,
    string Banka,
    string Sube,
    string Kesideyeri,
    string VergiDairesi)
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    public string TipEtiket => TahsilatMakbuzTip.Etiket(Tip);

    public string FormatlanmisTutar => "₺" + Tutar.ToString("N2", Tr);

    /// <summary>
    /// Boş metin alanları null gider; vade ISO (yyyy-MM-dd) biçiminde yazılır.
    /// </summary>
    public TahsilatMakbuzKalemIstek ToIstek() => new(
        Tip,
        Tutar,
        Vade.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
        BosIseNull(CekSenetNo),
        BosIseNull(Banka),
        BosIseNull(Sube),
        BosIseNull(Borclu),
        BosIseNull(VergiDairesi));

    private static string? BosIseNull(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();
}
