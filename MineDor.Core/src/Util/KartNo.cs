using System.Linq;
using System.Text;

namespace MineDor.Core.Util;

/// <summary>
/// Kart numarası biçimleme + Luhn + şema tespiti. Numara alanına yazarken
/// 4 haneli gruplamak içindir; kayda Temiz() ile boşluksuz numara geçer.
/// </summary>
public static class KartNo
{
    /// <summary>Sayı dışındakileri atar - boşluk/tire/harf her şey gider.</summary>
    public static string Temiz(string? numara) =>
        new((numara ?? string.Empty).Where(char.IsDigit).ToArray());

    /// <summary>
    /// Anlık gruplama: 4 haneli (en çok 19 hane). AMEX'te 4+6+5 (15 hane).
    /// Sonda boşluk eklenmez.
    /// </summary>
    public static string Bicimle(string? numara)
    {
        var saf = Temiz(numara);
        // The scheme is detected before truncating, so AMEX is recognised from its first digits
        // even on over-long input.
        var amex = SemaTespit(saf) == "AMEX";
        var tamUzunluk = amex ? 15 : 19;
        if (saf.Length > tamUzunluk)
        {
            saf = saf[..tamUzunluk];
        }

        // These are the indices where a space goes before the digit. Sixteen digits give "1234
        // 5678 9012 3456", and AMEX gives 4+6+5. No space ever ends the text.
        int[] bolme = amex ? [4, 10] : [4, 8, 12, 16];
        var sb = new StringBuilder(saf.Length + bolme.Length);
        for (var i = 0; i < saf.Length; i++)
        {
            if (Array.IndexOf(bolme, i) >= 0)
            {
                sb.Append(' ');
            }

            sb.Append(saf[i]);
        }

        return sb.ToString();
    }

    /// <summary>Luhn kontrolü - 13-19 hane; sağdan ikinci haneden başlayarak
    /// her iki haneden biri ikiyle çarpılır, 9'u geçerse 9 çıkarılır. Toplam
    /// 10'a bölünecek.</summary>
    public static bool LuhnGecerli(string? numara)
    {
        var saf = Temiz(numara);
        if (saf.Length is < 13 or > 19)
        {
            return false;
        }

        var toplam = 0;
        var ikiyle = false;
        // This walks from the rightmost digit, so the check digit is never doubled and the second
        // from the right is.
        for (var i = saf.Length - 1; i >= 0; i--)
        {
            var d = saf[i] - '0';
            if (ikiyle)
            {
                d *= 2;
                if (d > 9)
                {
                    // Subtracting 9 sums the two digits of the product, e.g. 8*2=16 becomes 7.
                    d -= 9;
                }
            }

            toplam += d;
            ikiyle = !ikiyle;
        }

        return toplam % 10 == 0;
    }

    /// <summary>Amex 15 hane, diğerleri ve bilinmeyen şema 16.</summary>
    public static int TamUzunluk(string? numara) =>
        SemaTespit(numara) == "AMEX" ? 15 : 16;

    /// <summary>Şema tespiti (Visa/Troy/Amex/Mastercard). Tanınmayan →
    /// null.</summary>
    public static string? SemaTespit(string? numara)
    {
        var saf = Temiz(numara);
        if (saf.Length == 0)
        {
            return null;
        }

        // This is parsed only when there are at least two digits, so one-digit input can match
        // only the single-digit rules.
        int? ilk2 = saf.Length >= 2 && int.TryParse(saf.AsSpan(0, 2), out var iki)
            ? iki
            : null;
        if (saf.StartsWith('4'))
        {
            return "VISA";
        }

        // Visa is checked first, so a leading 4 never reaches these rules.
        if (saf.StartsWith('9') || saf.StartsWith("65"))
        {
            return "TROY";
        }

        if (saf.StartsWith("34") || saf.StartsWith("37"))
        {
            return "AMEX";
        }

        // Besides a leading 5, a first pair of 22-27, 63 or 67-69 counts as Mastercard.
        if (saf.StartsWith('5') || ilk2 is >= 22 and <= 27 ||
            ilk2 is 63 or (>= 67 and <= 69))
        {
            return "MASTERCARD";
        }

        return null;
    }
}
