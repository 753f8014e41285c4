namespace MineDor.Core.Models;

/// <summary>
/// Kademeli iskonto merdiveni (satırdaki 4 alandan hesap). Satır iskontosu
/// birleştirilmiş oranlar olarak DEĞİL, ARDIŞIK kademeli düşülür:
/// tutar → (−%K1) → (−%K2) → (−%K3) → (−%K4).
/// </summary>
public static class IskontoMerdiveni
{
    /// <summary>
    /// Tutara sırayla tüm yüzdeleri uygular.
    /// Dönüş (indirimToplam, kalanNet). Oran ≤ 0 atlanır (düşüm yok).
    /// Bir kademede indirim kalan tutarı aşarsa kalan tutara sınırlanır.
    /// </summary>
    public static (decimal indirimToplam, decimal kalanNet) Uygula(
        decimal tutar, IReadOnlyList<decimal> oranlar)
    {
        // Each rate applies to what is left after the previous one, so 10% then 10% on 100 leaves
        // 81, not 80.
        var kalan = tutar;
        // A null list is treated as no rates, giving no discount and the full amount as net.
        var liste = oranlar ?? Array.Empty<decimal>();
        for (int i = 0; i < liste.Count; i++)
        {
            var oran = liste[i];
            // Zero or negative rates are skipped rather than raising the net.
            if (oran <= 0m) continue;
            var indirim = kalan * oran / 100m;
            // Caps a rate above 100% so the remainder never goes negative.
            if (indirim > kalan) indirim = kalan;
            kalan -= indirim;
        }
        // The total discount is the difference from the start, so the two results always sum to
        // tutar.
        return (tutar - kalan, kalan);
    }

    /// <summary>
    /// Raporlanan toplam iskontodan kademe indirimleri düşüldükten sonra kalan
    /// (gizli) iskontonun, kademeler sonrası net tutara oranı (%).
    /// Kalan 1 kuruş veya tutarın on binde biri kadar ya da daha azsa 0;
    /// net tutarı aşarsa 100.
    /// </summary>
    public static decimal GizliKademeOrani(
        decimal tutar, decimal raporlananIskonto, IReadOnlyList<decimal> oranlar)
    {
        // A non-positive amount or reported discount means no hidden rate to derive.
        if (tutar <= 0m || raporlananIskonto <= 0m) return 0m;
        var (indirimToplam, kalan) = Uygula(tutar, oranlar);
        // Fully discounted by the steps; guards against dividing by zero.
        if (kalan <= 0m) return 0m;
        var gizli = raporlananIskonto - indirimToplam;
        // Ignores rounding residue, either one kuruş or 0.01% of the amount. For tutar 10000 the
        // bar is 1, so a leftover of 0.80 returns 0.
        if (gizli <= 0.01m || gizli <= tutar * 0.0001m) return 0m;
        if (gizli >= kalan) return 100m;
        // Rate against the post-step net: tutar 1000, rates 10 gives net 900; reported 190 leaves
        // 100 hidden, which is about 11.11%.
        return gizli / kalan * 100m;
    }

    /// <summary>
    /// Düzenle dolgusu için: sırasıyla kademeler (negatifler 0 sayılır).
    /// Sondaki sıfırlar atılır. Max 4.
    /// </summary>
    public static IReadOnlyList<decimal> Kuyruk(IEnumerable<decimal> oranlar)
    {
        var l = (oranlar ?? Array.Empty<decimal>())
            .Select(o => o > 0m ? o : 0m).ToList();
        while (l.Count > 0 && l[^1] <= 0m) l.RemoveAt(l.Count - 1);
        // Trimming trailing zeros first, then cutting to the four discount slots the line has.
        if (l.Count > 4) l.RemoveRange(4, l.Count - 4);
        return l.Count == 0 ? Array.Empty<decimal>() : l;
    }
}
