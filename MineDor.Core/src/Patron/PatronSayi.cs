using System;
using System.Globalization;
using MineDor.Core.Bicim;

namespace MineDor.Core.Patron;

/// <summary>
/// Patron raporlarının para eşiği ile para/tutar/miktar/yüzde biçimleri.
/// Para biçim örüntüleri <see cref="TrBicim"/>'de.
/// </summary>
public static class PatronSayi
{
    public static CultureInfo Tr => TrBicim.Tr;

    /// <summary>Kuruş yuvarlama eşiği.</summary>
    public const double KurusEsigi = 0.005;

    /// <summary>Para: kurus=false → ondalıksız; kurus=true → iki ondalıklı.</summary>
    public static string TlFormat(this double tutar, bool kurus = false)
        => Ondalik(tutar) is { } d
            ? kurus ? TrBicim.Para(d) : TrBicim.ParaTam(d)
            : (tutar < 0 ? "-₺" : "₺") + Math.Abs(tutar).ToString(kurus ? "#,##0.00" : "#,##0", Tr);

    /// <summary>Para birimsiz tutar/bakiye: kurus=false → "1.234"; kurus=true → "1.234,56".</summary>
    public static string TutarFormat(this double tutar, bool kurus = false)
    {
        var biçim = kurus ? "#,##0.00" : "#,##0";
        return Ondalik(tutar) is { } d ? d.ToString(biçim, Tr) : tutar.ToString(biçim, Tr);
    }

    /// <summary>Ondalıksız biçimde "0" görünen (yuvarlanarak sıfırlanan) değeri tespit eder.</summary>
    public static bool KurussuzSifirMi(this double tutar) => Math.Abs(tutar).TutarFormat() == "0";

    /// <summary>Miktar/adetler: en çok iki ondalık → "2.136,5".</summary>
    public static string MiktarFormat(this double miktar) => miktar.ToString("#,##0.##", Tr);

    /// <summary>Stok miktarı: en çok üç ondalık; eksi-sıfır "0" yazılır; işaret korunur.</summary>
    public static string StokMiktarFormat(double miktar)
    {
        var s = miktar.ToString("#,##0.###", Tr);
        // Small negatives such as -0.0001 round to "-0"; shown as plain "0".
        return s == "-0" ? "0" : s;
    }

    /// <summary>Yüzde: 12.5 → "12,50".</summary>
    public static string PatronYuzdeFormat(this double yuzde) => yuzde.ToString("#,##0.00", Tr);

    /// <summary>
    /// Values beyond about 7.9e28 overflow decimal, and NaN or infinity cannot convert; those fall
    /// back to double formatting. Decimal conversion keeps 0.005-style values from the binary
    /// rounding drift of double.
    /// </summary>
    private static decimal? Ondalik(double d)
        => double.IsFinite(d) && Math.Abs(d) < 7.9e27 ? (decimal)d : null;
}
