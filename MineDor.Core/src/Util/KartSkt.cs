/*
 * Masks and validates card expiry input as four digits, MMYY, shown as "MM/YY". Suz filters typed
 * characters one at a time and keeps a digit only if the growing prefix can still become a valid
 * month plus a year inside the allowed window. Gecerli applies the same prefix check to a full
 * four-digit value, and Gecmis compares it with the current month. Every date-dependent method
 * takes an optional (year, month) pair and falls back to BuAy when it is absent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MineDor.Core.Util;

/// <summary>
/// SKT (AA/YY, son kullanma tarihi) maske ve doğrulama kuralları. Ay yerine
/// 2-9 arası tek rakam girilirse başına 0 eklenir ("5" → "05").
/// </summary>
public static class KartSkt
{
    /// <summary>Bu yılın ileri/gerisinde kabul edilen yıl sayısı.</summary>
    public const int IleriYilPayi = 10;
    /// <summary>
    /// Together with IleriYilPayi this makes a 21-year window centred on the current year.
    /// </summary>
    public const int GecmisYilPayi = 10;

    public readonly record struct SuzmeSonuc(string Deger, bool Reddedilen);

    /// <summary>Türkiye saatine göre bugünün yılı ve ayı.</summary>
    public static (int, int) BuAy()
    {
        DateTime simdi;
        try
        {
            // The Windows zone ID is tried first and the IANA ID second; if neither resolves, a
            // fixed UTC+3 offset is used.
            var bolge = TimeZoneInfo.FindSystemTimeZoneById("Turkey Standard Time");
            simdi = TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, bolge).DateTime;
        }
        catch (TimeZoneNotFoundException)
        {
            try
            {
                var bolge = TimeZoneInfo.FindSystemTimeZoneById("Europe/Istanbul");
                simdi = TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, bolge).DateTime;
            }
            catch
            {
                simdi = DateTime.UtcNow.AddHours(3);
            }
        }

        return (simdi.Year, simdi.Month);
    }

    /// <summary>Ham girdiden geçerli SKT önekini seçer; geçersiz rakamlar
    /// atılır ve <c>Reddedilen</c> işaretlenir. İlk rakam 2-9 ise başına 0
    /// eklenir.</summary>
    public static SuzmeSonuc Suz(string? girdi, (int, int)? bugun = null)
    {
        // The allowed years are computed once per call and reused for every character.
        var izin = IzinliYillar(bugun ?? BuAy());
        var satir = new StringBuilder(4);
        var reddedilen = false;
        foreach (var ch in girdi ?? string.Empty)
        {
            // Once four digits are kept, the remaining characters are ignored without setting
            // Reddedilen.
            if (satir.Length == 4)
            {
                break;
            }

            if (!char.IsAsciiDigit(ch))
            {
                continue;
            }

            // For example, after "1", typing "3" gives "13", which is not a month, so the digit is
            // rejected.
            if (OnekGecerli(satir.ToString() + ch, izin))
            {
                satir.Append(ch);
            }
            else if (satir.Length == 0 && ch is >= '2' and <= '9')
            {
                // Only a lone 2-9 reaches this branch, because "0" and "1" are valid one-digit
                // prefixes; "5" becomes "05".
                satir.Append('0').Append(ch);
            }
            else
            {
                reddedilen = true;
            }
        }

        return new SuzmeSonuc(satir.ToString(), reddedilen);
    }

    public static string Normalle(string? girdi, (int, int)? bugun = null) =>
        Suz(girdi, bugun).Deger;

    /// <summary>Rakamları "AA/YY" biçimine getirir. Silme sırasında iki rakam
    /// kalmış ve eğik çizgi silinmişse ikinci rakam da atılır.</summary>
    public static string Bicimle(string? skt, bool silme = false)
    {
        var rakam = Rakamlar(skt);
        if (rakam.Length > 4)
        {
            rakam = rakam[..4];
        }

        // When deleting, "12" without a slash means the slash was just removed, so it drops to "1"
        // instead of getting the slash back at once.
        if (silme && rakam.Length == 2 && (skt ?? string.Empty).IndexOf('/') < 0)
        {
            rakam = rakam[..1];
        }

        if (rakam.Length < 2)
        {
            return rakam;
        }

        // "12" becomes "12/" and "1225" becomes "12/25".
        return rakam.Length == 2 ? rakam + "/" : rakam[..2] + "/" + rakam[2..];
    }

    public static string Rakamlar(string? skt) =>
        new((skt ?? string.Empty).Where(char.IsAsciiDigit).ToArray());

    public static bool Gecerli(string? skt, (int, int)? bugun = null)
    {
        var rakam = Rakamlar(skt);
        return rakam.Length == 4 && OnekGecerli(rakam, IzinliYillar(bugun ?? BuAy()));
    }

    /// <summary>Tam SKT'nin bu aydan önce olup olmadığı.</summary>
    public static bool Gecmis(string? skt, (int, int)? bugun = null)
    {
        var rakam = Rakamlar(skt);
        if (rakam.Length != 4)
        {
            return false;
        }

        if (!int.TryParse(rakam[..2], out var ay) || !int.TryParse(rakam[2..], out var yil))
        {
            return false;
        }

        if (ay is < 1 or > 12)
        {
            return false;
        }

        var (buYil, buAy) = bugun ?? BuAy();
        var tamYil = 2000 + yil;
        // The year is read as 2000 + YY. An expiry in the current month does not count as past.
        return tamYil < buYil || (tamYil == buYil && ay < buAy);
    }

    private static HashSet<int> IzinliYillar((int, int) bugun)
    {
        var yillar = new HashSet<int>(GecmisYilPayi + IleriYilPayi + 1);
        for (var fark = -GecmisYilPayi; fark <= IleriYilPayi; fark++)
        {
            // Years are kept as two digits, so in 2026 the set is 16 through 36, and near a
            // century boundary it wraps around (2095 includes 00 through 05).
            yillar.Add((bugun.Item1 + fark) % 100);
        }

        return yillar;
    }

    private static bool OnekGecerli(string s, HashSet<int> yillar)
    {
        if (s.Length == 0)
        {
            return true;
        }

        if (s.Length == 1)
        {
            return s[0] is '0' or '1';
        }

        if (!int.TryParse(s[..2], out var ay) || ay is < 1 or > 12)
        {
            return false;
        }

        if (s.Length == 2)
        {
            return true;
        }

        if (s.Length == 3)
        {
            var onlar = s[2] - '0';
            // A third digit passes if any allowed year has it as its tens digit; with 16 through
            // 36, "123" passes and "124" does not.
            return yillar.Any(y => y / 10 == onlar);
        }

        return int.TryParse(s.Substring(2, 2), out var yil) && yillar.Contains(yil);
    }
}
