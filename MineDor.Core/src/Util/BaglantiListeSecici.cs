/*
 * Picks the price list a linked rule applies to by comparing list names after Turkish
 * normalization and trimming: an exact name match wins, otherwise the first list whose name starts
 * with the target.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Util;

public static class BaglantiListeSecici
{
    private static string ListeAdiNormal(StokFiyatListe l)
        => TurkceArama.Normalize((l.ListeAdi ?? string.Empty).Trim());

    public static StokFiyatListe? Sec(
        string stokIsim,
        IReadOnlyCollection<string> esPrefiksler,
        string token,
        bool insertKurali,
        string insertHedef,
        IReadOnlyList<StokFiyatListe> listeler)
    {
        Func<StokFiyatListe, bool> uygun;
        string hedef;
        // With the insert rule the target is insertHedef and any currency-0 list qualifies;
        // otherwise the normalized item name must start with one of the given prefixes, else null
        // is returned, and only currency-0 lists numbered 2 to 999 qualify.
        if (insertKurali)
        {
            hedef = insertHedef;
            uygun = x => x.DovizCinsi == 0;
        }
        else
        {
            string ad = TurkceArama.Normalize(stokIsim);
            if (!esPrefiksler.Any(p => ad.StartsWith(p, StringComparison.Ordinal)))
                return null;

            hedef = token;
            uygun = x => x.DovizCinsi == 0 && x.ListeNo > 1 && x.ListeNo < 1000;
        }

        return listeler.FirstOrDefault(x => uygun(x) && string.Equals(ListeAdiNormal(x), hedef, StringComparison.Ordinal))
            ?? listeler.FirstOrDefault(x => uygun(x) && ListeAdiNormal(x).StartsWith(hedef, StringComparison.Ordinal));
    }
}
