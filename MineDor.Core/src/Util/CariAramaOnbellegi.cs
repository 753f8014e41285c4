/*
 * Caches customer search results per query, ignoring case, so results can be shown while typing
 * before a new search returns. Callers store results with Yaz and read exact queries with Bul.
 * AraGosterim takes the longest cached query that is a shorter prefix of the current text and
 * filters its results locally.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Util;

public sealed class CariAramaOnbellegi
{
    private readonly Dictionary<string, IReadOnlyList<PosCariArama>> _kayit =
        new(StringComparer.OrdinalIgnoreCase);

    public const int DebounceMs = 180;

    public const int EnAzHarf = 2;

    public bool Bul(string sorgu, out IReadOnlyList<PosCariArama> sonuc)
        => _kayit.TryGetValue(sorgu, out sonuc!);

    public void Yaz(string sorgu, IReadOnlyList<PosCariArama> sonuc)
        => _kayit[sorgu] = sonuc;

    public IReadOnlyList<PosCariArama>? AraGosterim(string metin)
    {
        string? anahtar = null;
        foreach (var k in _kayit.Keys)
        {
            // Keys under two characters or not shorter than the text are skipped; e.g. for "ahme",
            // cached "ah" and "ahm" both qualify and "ahm" wins.
            if (k.Length < EnAzHarf || k.Length >= metin.Length) continue;
            if (anahtar == null || k.Length > anahtar.Length)
                if (metin.StartsWith(k, StringComparison.OrdinalIgnoreCase)) anahtar = k;
        }
        if (anahtar == null) return null;

        return Daralt(_kayit[anahtar], metin);
    }

    private static IReadOnlyList<PosCariArama> Daralt(IReadOnlyList<PosCariArama> kaynak, string metin)
    {
        var tokenlar = TurkceArama.Tokenize(metin);
        if (tokenlar.Length == 0) return kaynak;

        // A customer stays only if its normalized title, code and SrmrkGosterim, joined together,
        // contain every token.
        return kaynak.Where(c => TurkceArama.IcerirHepsi(
            TurkceArama.Normalize(c.Unvan + " " + c.CariKod + " " + c.SrmrkGosterim), tokenlar)).ToList();
    }
}
