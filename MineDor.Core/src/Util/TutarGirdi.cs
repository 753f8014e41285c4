/*
 * Cleans and formats money amounts typed as text, using dots for thousands and a comma before at
 * most two fraction digits. Normalle reduces input to plain digits and one comma, and Ayristir
 * parses that into a decimal. Yaz reformats a cell on each keystroke, grouping thousands through
 * BinlikEkle. Minus signs and every character other than digits, dots and commas are dropped, so
 * results are never negative.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MineDor.Core.Util;

public static class TutarGirdi
{
    /// <summary>Girdiyi binlik ayırıcısız, virgül ondalıklı biçime indirir; tam kısım
    /// <paramref name="enCokTamHane"/>, kuruş 2 hane ile sınırlanır.</summary>
    public static string Normalle(string? girdi, int enCokTamHane = TamHaneSiniri)
    {
        var kaba = new string((girdi ?? string.Empty).Where(c => char.IsDigit(c) || c is ',' or '.').ToArray());

        // "1.500" → TR binlik; "1,500.20" → US binlik; aksi hâlde nokta ondalık sayılır.
        var oncul = TrBinlikDeseni(kaba) ? kaba.Replace(".", string.Empty)
            : UsBinlik.IsMatch(kaba) ? kaba.Replace(",", string.Empty).Replace('.', ',')
            : kaba.Replace('.', ',');
        // For example, "1,500.257" fits the US pattern, becomes "1500,257", and the loop cuts it
        // to "1500,25". "1,500" has no dot, so its comma is the decimal mark and it ends as
        // "1,50".
        var sonuc = new StringBuilder(oncul.Length);
        var ondalik = false;
        var tam = 0;
        var kusurat = 0;
        foreach (var ch in oncul)
        {
            // Only the first comma is kept. Later commas are skipped but their digits stay, so
            // "1.5.7" becomes "1,5,7" and then "1,57".
            if (ch == ',')
            {
                if (!ondalik)
                {
                    ondalik = true;
                    sonuc.Append(',');
                }
                continue;
            }

            if (ondalik)
            {
                if (kusurat == KurusHaneSiniri)
                {
                    continue;
                }
                kusurat++;
            }
            else
            {
                // Extra integer digits are dropped, not rounded. With the default limit of 9,
                // every digit after the ninth, before the comma, vanishes.
                if (tam == enCokTamHane)
                {
                    continue;
                }
                tam++;
            }
            sonuc.Append(ch);
        }
        return sonuc.ToString();
    }

    /// <summary>
    /// Tutar hücresi düzenlenirken her tuş vuruşunda çağrılır: tam kısmı noktalı
    /// binlik gruplarıyla, kuruşu virgülden sonra en çok 2 haneyle yazar. Virgül yoksa
    /// ve silme yapılmıyorsa, sondan en çok 2 hane önceki nokta ondalık ayırıcı sayılır.
    /// </summary>
    public static string Yaz(string? girdi, bool silme, int enCokTamHane = TamHaneSiniri)
    {
        var kaba = new string((girdi ?? string.Empty).Where(c => char.IsDigit(c) || c is ',' or '.').ToArray());
        if (kaba.Length == 0)
        {
            return string.Empty;
        }

        var ayiriciIdx = kaba.IndexOf(',');
        // While deleting, a dot is never promoted to the separator. Removing a digit from "1.234"
        // gives "123" rather than reading "1.23" as 1,23.
        if (ayiriciIdx < 0 && !silme)
        {
            var noktaIdx = kaba.LastIndexOf('.');
            // A dot followed by at most two digits counts as the decimal mark, so "12345.6"
            // becomes "12.345,6" while "1.234" stays a thousands group.
            if (noktaIdx >= 0 && kaba.Length - noktaIdx - 1 <= KurusHaneSiniri)
            {
                ayiriciIdx = noktaIdx;
            }
        }

        var tamKisim = SadeceRakam(ayiriciIdx >= 0 ? kaba[..ayiriciIdx] : kaba);
        var kusur = ayiriciIdx >= 0 ? SadeceRakam(kaba[(ayiriciIdx + 1)..]) : string.Empty;
        if (tamKisim.Length > enCokTamHane)
        {
            tamKisim = tamKisim[..Math.Max(enCokTamHane, 0)];
        }

        if (kusur.Length > KurusHaneSiniri)
        {
            kusur = kusur[..KurusHaneSiniri];
        }

        var binlikli = BinlikEkle(tamKisim);
        if (ayiriciIdx < 0)
        {
            return binlikli;
        }

        // The comma is written even when no fraction digits follow, so a comma the user has just
        // typed is kept.
        return binlikli + "," + kusur;
    }

    private static string SadeceRakam(string s) => new(s.Where(char.IsDigit).ToArray());

    /// <summary>
    /// Rakamları 3'er haneli gruplara ayırır; en soldaki grup 1..3 hanedir.
    /// </summary>
    private static string BinlikEkle(string rakamlar)
    {
        if (rakamlar.Length <= 3)
        {
            return rakamlar;
        }

        var sb = new StringBuilder(rakamlar.Length + rakamlar.Length / 3);
        // "1234567" has 7 digits and 7 % 3 = 1, so "1" is written first, then ".234" and ".567".
        var ilkGrup = rakamlar.Length % 3 == 0 ? 3 : rakamlar.Length % 3;
        sb.Append(rakamlar, 0, ilkGrup);
        for (var i = ilkGrup; i < rakamlar.Length; i += 3)
        {
            sb.Append('.');
            sb.Append(rakamlar, i, 3);
        }
        return sb.ToString();
    }

    public static decimal? Ayristir(string? s)
    {
        if (string.IsNullOrWhiteSpace(s))
        {
            return null;
        }
        // Commas become dots so the invariant culture reads the decimal mark. Only a decimal point
        // is allowed, and text that still fails to parse gives null.
        var temiz = Normalle(s).Replace(',', '.');
        if (temiz.Length == 0)
        {
            return null;
        }
        return decimal.TryParse(temiz, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d) ? d : null;
    }

    private const int KurusHaneSiniri = 2;

    private const int TamHaneSiniri = 9;

    /// <summary>«1.500»/«1.234.567» = TR binlik deseni.</summary>
    public static bool TrBinlikDeseni(string s) => TrBinlik.IsMatch(s ?? string.Empty);

    private static readonly Regex TrBinlik = new(@"\A\d{1,3}(\.\d{3})+(,\d*)?\z", RegexOptions.Compiled);

    /// <summary>
    /// Same shape as the TR pattern with commas as group marks, but a dot must follow the groups,
    /// so a bare "1,500" is not read as US grouping.
    /// </summary>
    private static readonly Regex UsBinlik = new(@"\A\d{1,3}(,\d{3})+\.\d*\z", RegexOptions.Compiled);
}
