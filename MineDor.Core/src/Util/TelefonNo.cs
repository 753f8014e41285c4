using System;
using System.Linq;

namespace MineDor.Core.Util;

/// <summary>
/// Telefon numarasındaki baştaki sıfırlar ve ülke kodu «90» ayıklanır.
/// </summary>
public static class TelefonNo
{
    public const int Hane = 10;

    private const string UlusalIlkHaneler = "23458";

    /// <summary>Yalnız ASCII rakamlar alınır (char.IsAsciiDigit); diğer
    /// alfabelerin rakamları char.IsDigit ile geçerdi.</summary>
    public static string Normalize(string? ham)
    {
        if (string.IsNullOrEmpty(ham))
        {
            return string.Empty;
        }

        // Leading zeros are trimmed first, so "0090 532..." and "+90 532..." both reach the
        // 12-digit country-code check.
        var rakam = new string(ham.Where(char.IsAsciiDigit).ToArray()).TrimStart('0');
        // The "90" prefix is removed only when the next digit is 2 to 5; otherwise all digits are
        // returned unchanged.
        return rakam.Length == 12 && rakam.StartsWith(UlusalKodu, System.StringComparison.Ordinal)
            && rakam[2] is >= '2' and <= '5'
            ? rakam[2..]
            : rakam;
    }

    /// <summary>
    /// Empty counts as valid, so the field is optional; anything else must be exactly 10
    /// characters.
    /// </summary>
    public static bool GecerliMi(string? deger) => string.IsNullOrEmpty(deger) || deger.Length == Hane;

    private const string UlusalKodu = "90";

    /// <summary>10 haneli ulusal numarayı döndürür; tanınmazsa <c>null</c>.</summary>
    public static string? UlusalNumara(string? ham)
    {
        if (string.IsNullOrEmpty(ham))
        {
            return null;
        }

        var rakam = new string(ham.Where(char.IsAsciiDigit).ToArray());
        // Accepts 10 digits as given, 11 with a leading 0, or 12 with a leading 90; any other
        // length gives null.
        var son = rakam.Length == Hane
            ? rakam
            : rakam.Length == 11 && rakam[0] == '0' ? rakam[1..]
            : rakam.Length == 12 && rakam.StartsWith(UlusalKodu, StringComparison.Ordinal)
                ? rakam[2..]
            : null;
        // The first national digit must be one of 2, 3, 4, 5 or 8, otherwise the number is not
        // recognized.
        return son is not null && UlusalIlkHaneler.Contains(son[0]) ? son : null;
    }

    /// <summary>Tanınan numarayı «0XXX XXX XX XX» biçiminde, diğerlerini olduğu gibi gösterir.</summary>
    public static string Gosterim(string? ham)
    {
        var text = ham?.Trim() ?? string.Empty;
        var son = UlusalNumara(text);
        // Unrecognized input is returned trimmed but otherwise unformatted, so nothing the user
        // typed is lost.
        return son is null
            ? text
            : $"0{son[..3]} {son[3..6]} {son[6..8]} {son[8..]}";
    }
}
