/*
 * Keeps the ordered list of pricing detail entries and finds one by series, number, account and
 * date, all compared exactly. Removal and account change copy the list, edit the copy and reassign
 * it. Both return false when nothing matches.
 */
using MineDor.Desktop.Models;

namespace MineDor.Desktop.Services;

/// <summary>Fiyatlama detay ekranları arasında gezinme sırasını tutar.</summary>
public sealed class FiyatlamaGezinmeState : IFiyatlamaGezinmeState
{
    public IReadOnlyList<FiyatlamaDetayArg> Sira { get; set; } = Array.Empty<FiyatlamaDetayArg>();

    /// <summary>
    /// Returns the index of the first match, or -1; if entries are duplicated, only the first is
    /// found.
    /// </summary>
    public int Yeri(string seri, int sira, string cari, string tarih)
    {
        for (var i = 0; i < Sira.Count; i++)
        {
            var arg = Sira[i];
            if (arg.Sira == sira
                && string.Equals(arg.Seri, seri, StringComparison.Ordinal)
                && string.Equals(arg.Cari, cari, StringComparison.Ordinal)
                && string.Equals(arg.Tarih, tarih, StringComparison.Ordinal))
            {
                return i;
            }
        }

        return -1;
    }

    public bool Dus(string seri, int sira, string cari, string tarih)
    {
        var yer = Yeri(seri, sira, cari, tarih);
        if (yer < 0)
        {
            return false;
        }

        var liste = new List<FiyatlamaDetayArg>(Sira);
        liste.RemoveAt(yer);
        Sira = liste;
        return true;
    }

    public bool CariDegistir(string seri, int sira, string eskiCari, string tarih, string yeniCari)
    {
        var yer = Yeri(seri, sira, eskiCari, tarih);
        if (yer < 0)
        {
            return false;
        }

        var liste = new List<FiyatlamaDetayArg>(Sira);
        // The record copy changes only the account, so the other three keys stay as they were.
        liste[yer] = liste[yer] with { Cari = yeniCari };
        Sira = liste;
        return true;
    }
}
