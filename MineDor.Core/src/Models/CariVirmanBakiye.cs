/*
 * Formats a balance for the transfer preview: positive as debt, negative as credit with the sign
 * flipped, and zero as a fixed word. Draft amounts, found by account code or 0 when missing, are
 * subtracted from the ledger balance.
 */
namespace MineDor.Core.Models;

using MineDor.Core.Bicim;

/// Cari virman önizlemesinde gösterilen bakiye durumlarını üretir.
public static class CariVirmanBakiye
{
    public static string Metni(decimal bakiye)
    {
        if (bakiye > 0) return "Borç " + TrBicim.Para(bakiye);
        if (bakiye < 0) return "Alacak " + TrBicim.Para(-bakiye);
        return "Sıfır";
    }

    public static decimal TaslakTutari(CariTaslakToplamlari taslak, string? kod)
        => string.IsNullOrWhiteSpace(kod)
            ? 0m
            : taslak.Toplamlar.TryGetValue(kod, out var tutar) ? tutar : 0m;

    public static decimal TaslakDahil(decimal defterBakiye, decimal taslak)
        => defterBakiye - taslak;

    /// <summary>
    /// Returns null for a zero draft; for example, ledger 100 and draft 30 formats 70 as debt.
    /// </summary>
    public static string? TaslakDahilMetni(decimal defterBakiye, decimal taslak)
        => taslak == 0 ? null : Metni(TaslakDahil(defterBakiye, taslak));
}
