namespace MineDor.Core.Models;

/// <summary>
/// Kullanıcıların Türkçe metin aramalarında kullandığı normalize etme kuralları. LIKE/Contains'in harfe duyarlı olmasından kaçınmak için
/// (kullanıcı "düğün" yazınca "dugun" yazan kaydı kaçırma) hedef metin ile arama metni aynı merkezî kuralla daraltılır.
/// </summary>
public static class TurkceArama
{
    private static readonly string[] Empty = Array.Empty<string>();

    /// <summary>
    /// Türkçe harfleri Latin karşılığına katlar, büyük Latin I küçük `i` sayılır; diğer karakterler küçük harfe dönüştürülür.
    /// </summary>
    public static string Normalize(string? s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return string.Empty;
        }

        var sb = new System.Text.StringBuilder(s.Length);
        foreach (var c in s)
        {
            sb.Append(c switch
            {
                'Ç' or 'ç' => 'c',
                'Ş' or 'ş' => 's',
                'Ü' or 'ü' => 'u',
                'Ğ' or 'ğ' => 'g',
                'I' or 'i' or 'İ' or 'ı' => 'i',
                'Ö' or 'ö' => 'o',
                _ => char.ToLowerInvariant(c),
            });
        }

        return sb.ToString();
    }

    /// <summary>
    /// Ham aramayı normalize edip boşluklardan token'lara ayırır. Boş/whitespace giriş boş token dizisi döndürür.
    /// </summary>
    public static string[] Tokenize(string? arama) =>
        string.IsNullOrWhiteSpace(arama)
            ? Empty
            : Normalize(arama).Split(' ', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Normalize edilmiş hedef metin tüm token'ları içeriyor mu? Her token aynı hedef içinde geçtiği adet kadar ayrı eşleşmelidir.
    /// Token sırası bilinçli olarak serbest bırakılmıştır: "lorrelin mouse" hem "Mouse Lorrelin"yu hem "Lorrelin Mouse"u bulsun.
    /// </summary>
    public static bool IcerirHepsi(string normalizedHedef, string[] tokenlar)
    {
        // With no tokens every target matches, so an empty search lists all records.
        if (tokenlar.Length == 0)
        {
            return true;
        }

        for (var i = 0; i < tokenlar.Length; i++)
        {
            var token = tokenlar[i];

            // Yinelenen token'ı bir kez işle; hedef en az o token'ın kendi yinelenme sayısı kadar aynı token'ı içermek zorunda.
            var ilkKez = true;
            // Only the first occurrence of a token is checked, so the count loop below does not
            // run again for its duplicates.
            for (var j = 0; j < i; j++)
            {
                if (tokenlar[j] == token)
                {
                    ilkKez = false;
                    break;
                }
            }

            if (!ilkKez)
            {
                continue;
            }

            int gerekenSayisi = 0;
            // Counting over the whole array gives the total demand for this token, e.g. "vida
            // vida" requires two separate "vida" occurrences.
            for (var j = 0; j < tokenlar.Length; j++)
            {
                if (tokenlar[j] == token)
                {
                    gerekenSayisi++;
                }
            }

            int baslangic = 0;
            for (var k = 0; k < gerekenSayisi; k++)
            {
                // The search resumes just past the previous match, so repeated tokens need
                // non-overlapping hits: "ab ab" matches "abab" but not "aba".
                int bulunan = normalizedHedef.IndexOf(token, baslangic, StringComparison.Ordinal);
                if (bulunan < 0)
                {
                    return false;
                }

                baslangic = bulunan + token.Length;
            }
        }

        return true;
    }

    /// <summary>
    /// Stok kataloğunda arar: kod tam eşleşmesi önce, sonra bütün kelimeleri içerenler; boş metin boş liste.
    /// </summary>
    public static IReadOnlyList<Stok> StokAra(IReadOnlyList<Stok> katalog, string? metin, int limit, bool sadeceStoktakiler)
    {
        var tokenlar = Tokenize(metin);
        if (tokenlar.Length == 0) return Array.Empty<Stok>();
        var aranan = Normalize((metin ?? string.Empty).Trim());
        return katalog
            .Where(s => !sadeceStoktakiler || s.StokVar)
            .Where(s => s.AramaIndeksiKod == aranan || IcerirHepsi(s.AramaIndeksi, tokenlar))
            .OrderByDescending(s => s.AramaIndeksiKod == aranan)
            .Take(limit)
            .ToList();
    }
}
