/*
 * Keeps a fixed list of banks, each with a display name and alternate names, and searches it by
 * partial text. Ara runs the query and every candidate name through TrLower, then returns matches
 * in list order up to a limit. The list is static, read-only data shared by all callers.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MineDor.Core.Util;

/// <summary>
/// Ad is the name shown to the user. Aliaslar holds other spellings and former names that should
/// also find this entry, and may be empty.
/// </summary>
public sealed record TurkBanka(string Ad, IReadOnlyList<string> Aliaslar);

public static class TurkBankalari
{
    /// <summary>
    /// Ara keeps this order, so when more entries match than the limit allows, the ones listed
    /// earlier are returned.
    /// </summary>
    public static readonly IReadOnlyList<TurkBanka> Hepsi = new List<TurkBanka>
    {
        new("Ziraat Bankası", new[] { "T.C. Ziraat Bankası", "Ziraat" }),
        new("Halkbank", new[] { "Türkiye Halk Bankası", "Halk Bankası" }),
        new("VakıfBank", new[] { "Türkiye Vakıflar Bankası", "Vakıflar Bankası", "Vakıf Bank" }),
        new("Türkiye İş Bankası", new[] { "İş Bankası", "İşbank", "İş Bank" }),
        new("Akbank", System.Array.Empty<string>()),
        new("Garanti BBVA", new[] { "Garanti Bankası", "Garanti", "Türkiye Garanti Bankası" }),
        new("Yapı Kredi", new[] { "Yapı ve Kredi Bankası", "Yapıkredi", "YKB", "Pamukbank", "Koçbank" }),
        new("QNB", new[] { "QNB Finansbank", "Finansbank", "Finans Bank", "Finans Bankası" }),
        new("DenizBank", new[] { "Deniz Bank" }),
        new("TEB", new[] { "Türk Ekonomi Bankası", "Fortis", "Fortis Bank", "Dışbank" }),
        new("Şekerbank", new[] { "Şeker Bank" }),
        new("ING", new[] { "ING Bank", "Oyak Bank", "Oyakbank" }),
        new("HSBC", new[] { "HSBC Bank" }),
        new("Odeabank", new[] { "Odea Bank" }),
        new("Fibabanka", new[] { "Fiba Banka", "Fiba Bank", "Millennium Bank" }),
        new("Alternatifbank", new[] { "ABank", "Alternatif Bank" }),
        new("Anadolubank", new[] { "Anadolu Bank" }),
        new("Burgan Bank", new[] { "Eurobank Tekfen", "Tekfenbank", "Eurobank" }),
        new("ICBC Turkey", new[] { "Tekstilbank", "Tekstil Bankası", "ICBC" }),
        new("Turkish Bank", System.Array.Empty<string>()),
        new("Citibank", new[] { "Citi", "Citi Bank" }),
        new("Deutsche Bank", System.Array.Empty<string>()),
        new("TSKB", new[] { "Türkiye Sınai Kalkınma Bankası" }),
        new("Aktif Bank", new[] { "Aktif Yatırım Bankası" }),
        new("Pasha Bank", new[] { "Pasha Yatırım Bankası", "PashaBank" }),
        new("Rabobank", System.Array.Empty<string>()),
        new("Bank of China Turkey", new[] { "Bank of China" }),
        new("MUFG Bank Turkey", new[] { "MUFG" }),
        new("Intesa Sanpaolo", System.Array.Empty<string>()),
        new("Birleşik Fon Bankası", new[] { "Bayındırbank" }),
        new("Adabank", System.Array.Empty<string>()),
        new("Türk Eximbank", new[] { "Eximbank" }),
        new("Türkiye Kalkınma ve Yatırım Bankası", new[] { "TKYB", "Kalkınma Bankası" }),
        new("İller Bankası", new[] { "İlbank" }),
        new("Kuveyt Türk", new[] { "Kuveyt Türk Katılım Bankası", "Kuveytturk" }),
        new("Türkiye Finans", new[] { "Türkiye Finans Katılım Bankası" }),
        new("Albaraka Türk", new[] { "Albaraka", "Albaraka Türk Katılım Bankası" }),
        new("Ziraat Katılım", new[] { "Ziraat Katılım Bankası" }),
        new("Vakıf Katılım", new[] { "Vakıf Katılım Bankası" }),
        new("Emlak Katılım", new[] { "Türkiye Emlak Katılım Bankası", "Emlak Katılım Bankası" }),
        new("Hayat Finans", new[] { "Hayat Katılım Bankası", "Hayat Katılım" }),
        new("TOM Katılım", new[] { "TOM Bank", "TOM Katılım Bankası" }),
        new("Dünya Katılım", new[] { "Dünya Katılım Bankası" }),
    };

    public static IReadOnlyList<TurkBanka> Ara(string? metin, int limit = 8)
    {
        // Null becomes empty and surrounding spaces are trimmed before folding, so a query of only
        // spaces counts as empty.
        var q = TrLower((metin ?? string.Empty).Trim());
        if (q.Length == 0)
        {
            return System.Array.Empty<TurkBanka>();
        }

        // Each entry is a substring test against its name and every alias. A bank whose name and
        // alias both match still appears once, because the test runs per entry. A limit of zero or
        // less gives an empty list.
        return Hepsi
            .Where(b => TrLower(b.Ad).Contains(q) || b.Aliaslar.Any(a => TrLower(a).Contains(q)))
            .Take(limit)
            .ToList();
    }

    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Turkish lowering turns 'I' into 'ı' and 'İ' into 'i'. Replacing 'ı' with 'i' then makes both
    /// i forms equal, so "ZIRAAT" folds to "ziraat" and matches "Ziraat". Other Turkish letters
    /// such as 'ş' are not folded, so "is" does not match "iş".
    /// </summary>
    private static string TrLower(string s) =>
        s.ToLower(TrCulture).Replace('ı', 'i').Replace('İ', 'i');
}
