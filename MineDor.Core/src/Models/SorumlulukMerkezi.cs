/*
 * Holds one center's debit, credit and balance, and derives a tr-TR currency string of the
 * absolute balance plus a sign-based status and Turkish label, computed exactly as in Firma.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public enum BakiyeDurumu { Borclu, Alacakli, Sifir }

/// <summary>
/// Bir firma için bir "sorumluluk merkezi" ve o merkezdeki
/// borç/alacak/bakiye.
/// </summary>
public sealed record SorumlulukMerkezi(
    string SrmrkKodu,
    decimal Borc,
    decimal Alacak,
    decimal Bakiye,
    bool Hareketsiz = false)
{
    /// <summary>
    /// The sign is dropped: a Bakiye of -1234567 gives "₺1.234.567", and BakiyeDurumu carries the
    /// sign as Alacakli.
    /// </summary>
    public string FormatlanmisBakiye =>
        "₺" + Math.Abs(Bakiye).ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));

    public BakiyeDurumu BakiyeDurumu => Bakiye > 0 ? BakiyeDurumu.Borclu
        : Bakiye < 0 ? BakiyeDurumu.Alacakli : BakiyeDurumu.Sifir;

    public string BakiyeDurumuLabel => BakiyeDurumu switch
    {
        BakiyeDurumu.Borclu   => "Borç",
        BakiyeDurumu.Alacakli => "Alacak",
        _                     => "Sıfır",
    };
}
