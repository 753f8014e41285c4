namespace MineDor.Core.Util;

/// <summary>
/// Dolgu karakterli biçimli alanlarda imleci, önündeki anlamlı karakter sayısını koruyarak
/// biçimlenmiş yeni metne taşıyan saf mantık.
/// </summary>
public static class GirdiImleci
{
    /// <summary>İmlecin önündeki anlamlı karakter sayısını biçimli metinde bulur; anlamlı karakter arttıysa imleç yeni metnin sonuna gider.</summary>
    public static int Tasi(string? oncekiMetin, int imlec, string? bicimliMetin, char dolgu)
    {
        string once = oncekiMetin ?? string.Empty, yeni = bicimliMetin ?? string.Empty;
        if (imlec < 0) imlec = 0;
        if (imlec > once.Length) imlec = once.Length;

        // If the formatted text holds more meaningful characters than before, a character was
        // typed or pasted, and the caret goes to the end.
        if (AnlamliSay(yeni, yeni.Length, dolgu) > AnlamliSay(once, once.Length, dolgu)) return yeni.Length;

        int k = AnlamliSay(once, imlec, dolgu);
        // No meaningful characters before the caret keeps it at the start, ahead of any leading
        // padding.
        if (k == 0) return 0;
        for (int i = 0, n = 0; i < yeni.Length; i++)
        {
            if (yeni[i] != dolgu) n++;
            // Caret lands just after the k-th meaningful character, then past any padding that
            // follows it; e.g. "12__" with k = 2 gives 4.
            if (n == k) return DolguyuAtla(yeni, i + 1, dolgu);
        }
        // Reached when the new text has fewer meaningful characters than k.
        return yeni.Length;
    }

    /// <summary>Verilen konumdan sonraki dolgu karakterlerini atlar.</summary>
    private static int DolguyuAtla(string metin, int konum, char dolgu)
    {
        while (konum < metin.Length && metin[konum] == dolgu) konum++;
        return konum;
    }

    private static int AnlamliSay(string metin, int sinir, char dolgu)
    {
        var sayi = 0;
        for (var i = 0; i < Math.Min(sinir, metin.Length); i++)
        {
            if (metin[i] != dolgu)
            {
                sayi++;
            }
        }
        return sayi;
    }
}
