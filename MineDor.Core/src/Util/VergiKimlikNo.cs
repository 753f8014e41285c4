namespace MineDor.Core.Util;

/// <summary>
/// VKN/TCKN temizleme ve denetim hanesi doğrulaması.
/// </summary>
public static class VergiKimlikNo
{
    /// <summary>Dizgideki ASCII rakamları dışındaki karakterleri atar.</summary>
    public static string Temizle(string ham) =>
        string.IsNullOrEmpty(ham) ? string.Empty : string.Concat(ham.Where(char.IsAsciiDigit));

    /// <summary>Dizgi tek bir rakamın tekrarından mı oluşuyor?</summary>
    public static bool TekRakamTekrariMi(string ham)
    {
        var rakamlar = Temizle(ham);
        return rakamlar.Length > 0 && rakamlar.All(c => c == rakamlar[0]);
    }

    /// <summary>Dizginin kimlik türü; geçersizse <see cref="VergiNoTipi.Gecersiz"/>.</summary>
    public static VergiNoTipi Tip(string ham)
    {
        var temiz = Temizle(ham);
        // Numbers made of one repeated digit are rejected before the check digits are computed.
        if (TekRakamTekrariMi(temiz))
            return VergiNoTipi.Gecersiz;
        return temiz.Length switch
        {
            10 when VknGecerliMi(temiz) => VergiNoTipi.Vkn,
            11 when TcknGecerliMi(temiz) => VergiNoTipi.Tckn,
            _ => VergiNoTipi.Gecersiz,
        };
    }

    /// <summary>Dizgi tam kimlik biçiminde mi (VKN 10 / TCKN 11)?</summary>
    public static bool TamamlandiMi(string ham)
    {
        var uzunluk = Temizle(ham).Length;
        return uzunluk is 10 or 11;
    }

    /// <summary>Dizgi denetim hanesiyle geçerli bir VKN/TCKN mi?</summary>
    public static bool GecerliMi(string ham) => Tip(ham) != VergiNoTipi.Gecersiz;

    /// <summary>10 haneli VKN denetim hanesi doğrulaması.</summary>
    public static bool VknGecerliMi(string vkn)
    {
        if (vkn is null || vkn.Length != 10 || !vkn.All(char.IsAsciiDigit))
            return false;
        var toplam = 0;
        for (var i = 0; i < 9; i++)
        {
            // Each of the first nine digits is shifted by its distance from the end, mod 10. A
            // result of 0 adds nothing to the sum.
            var deger = (vkn[i] - '0' + (9 - i)) % 10;
            if (deger == 0)
                continue;
            // Powers of two are taken mod 9, with 0 counted as 9. The tenth digit must bring the
            // sum up to the next multiple of 10.
            var kalan = deger * (1 << (9 - i)) % 9;
            toplam += kalan == 0 ? 9 : kalan;
        }
        return (10 - toplam % 10) % 10 == vkn[9] - '0';
    }

    /// <summary>11 haneli TCKN denetim haneleri doğrulaması.</summary>
    public static bool TcknGecerliMi(string tckn)
    {
        if (tckn is null || tckn.Length != 11 || !tckn.All(char.IsAsciiDigit))
            return false;
        var hane = new int[11];
        for (var i = 0; i < 11; i++)
            hane[i] = tckn[i] - '0';
        // A TCKN cannot start with 0.
        if (hane[0] == 0)
            return false;
        var tekler = hane[0] + hane[2] + hane[4] + hane[6] + hane[8];
        var ciftler = hane[1] + hane[3] + hane[5] + hane[7];
        // Adding 10 keeps the result non-negative when the even-position sum is larger than 7
        // times the odd-position sum.
        if (((tekler * 7 - ciftler) % 10 + 10) % 10 != hane[9])
            return false;
        var toplam = 0;
        for (var i = 0; i < 10; i++)
            toplam += hane[i];
        // The last digit is the sum of the first ten digits, mod 10.
        return toplam % 10 == hane[10];
    }
}
