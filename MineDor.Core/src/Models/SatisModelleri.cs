using System;

namespace MineDor.Core.Models;

/// <summary>
/// Satış analizinin tek bir ekseni (Plasiyer/Cari/Ürün/Belge).
/// </summary>
public enum SatisEkseni
{
    /// <summary>Plasiyer listesi. Alt eksen: <see cref="Cari"/>.</summary>
    Plasiyer = 0,
    /// <summary>Müşteri listesi. Alt eksen: <see cref="Belge"/>.</summary>
    Cari = 1,
    /// <summary>Belge listesi; alt ekseni yok.</summary>
    Belge = 2,
    /// <summary>Ürün listesi. Alt eksen: <see cref="Cari"/>.</summary>
    Urun = 3,
}

/// <summary>Zaman filtreleri.</summary>
public enum SatisDonemi
{
    /// <summary>Yalnız seçilen gün.</summary>
    Bugun,
    /// <summary>Ayın 1'i … ay sonu (içinde bulunulan ayda bugün).</summary>
    BuAy,
    /// <summary>1 Ocak … 31 Aralık (içinde bulunulan yılda bugün).</summary>
    BuYil,
    /// <summary>Kullanıcının girdiği aralık.</summary>
    Ozel,
}

/// <summary>
/// Satış analizi sıralaması.
/// </summary>
public enum SatisSiralama
{
    Ciro,
    Kar,
    Belge,
    Ad,
}

/// <summary>
/// Satış analizi enumlarının değer ve başlık çevirileri.
/// </summary>
public static class SatisAnaliziEnumlari
{
    /// <summary>
    /// These strings are the wire values. An unknown enum value maps to the default axis rather
    /// than throwing.
    /// </summary>
    public static string Deger(this SatisEkseni e) => e switch
    {
        SatisEkseni.Plasiyer => "plasiyer",
        SatisEkseni.Cari => "cari",
        SatisEkseni.Urun => "urun",
        SatisEkseni.Belge => "belge",
        _ => "plasiyer",
    };

    /// <summary>
    /// An unknown value yields an empty title, not an exception.
    /// </summary>
    public static string Baslik(this SatisEkseni e) => e switch
    {
        SatisEkseni.Plasiyer => "Plasiyer",
        SatisEkseni.Cari => "Müşteri",
        SatisEkseni.Urun => "Ürün",
        SatisEkseni.Belge => "Belge",
        _ => "",
    };

    /// <summary>
    /// Bir eksenden inilen alt eksen: plasiyerden ve üründen müşterilere,
    /// müşteriden belgelere. Belgenin altı yok.
    /// </summary>
    public static SatisEkseni? AltEksen(this SatisEkseni e) => e switch
    {
        SatisEkseni.Plasiyer => SatisEkseni.Cari,
        SatisEkseni.Cari => SatisEkseni.Belge,
        SatisEkseni.Urun => SatisEkseni.Cari,
        _ => null,
    };

    public static string Baslik(this SatisDonemi d) => d switch
    {
        SatisDonemi.Bugun => "Bugün",
        SatisDonemi.BuAy => "Bu ay",
        SatisDonemi.BuYil => "Bu yıl",
        SatisDonemi.Ozel => "Özel",
        _ => "",
    };

    /// <summary>
    /// An unknown value falls back to "ciro", the first sort order.
    /// </summary>
    public static string Deger(this SatisSiralama s) => s switch
    {
        SatisSiralama.Ciro => "ciro",
        SatisSiralama.Kar => "kar",
        SatisSiralama.Belge => "belge",
        SatisSiralama.Ad => "ad",
        _ => "ciro",
    };

    public static string Baslik(this SatisSiralama s) => s switch
    {
        SatisSiralama.Ciro => "Ciro",
        SatisSiralama.Kar => "Kâr",
        SatisSiralama.Belge => "Belge sayısı",
        SatisSiralama.Ad => "Ad",
        _ => "",
    };
}

/// <summary>
/// Zaman diliminden tarih aralığına çeviri, aralıklar arasında gezinme
/// ve Türkçe dönem başlıkları.
/// </summary>
public static class SatisDonemAraligi
{
    /// <summary>
    /// Shared by all labels, so month names and dd.MM.yyyy output never depend on the thread
    /// culture.
    /// </summary>
    private static readonly System.Globalization.CultureInfo Tr =
        System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Servisin kendi saatine göre bugünün tarihi.
    /// </summary>
    public static DateOnly Bugun() => DateOnly.FromDateTime(DateTime.Today);

    public static (DateOnly Baslangic, DateOnly Bitis) Uygula(
        SatisDonemi donem, DateOnly? referans = null, DateOnly? bugunIcin = null)
    {
        // Tests and callers can pin "today" through bugunIcin so that ranges are deterministic.
        var bugun = bugunIcin ?? Bugun();
        var g = referans ?? bugun;

        switch (donem)
        {
            case SatisDonemi.Bugun:
                return (g, g);

            case SatisDonemi.BuAy:
            {
                var bas = new DateOnly(g.Year, g.Month, 1);
                // This is the last day of the month, so it handles 28, 29, 30 and 31-day months
                // alike.
                var son = bas.AddMonths(1).AddDays(-1);
                // In the current month the range stops at today, not at month end. On the 20th the
                // range is 1–20.
                return g.Year == bugun.Year && g.Month == bugun.Month
                    ? (bas, bugun)
                    : (bas, son);
            }

            case SatisDonemi.BuYil:
            {
                var bas = new DateOnly(g.Year, 1, 1);
                // Likewise, the current year ends at today, and past years end on 31 December.
                return g.Year == bugun.Year
                    ? (bas, bugun)
                    : (bas, new DateOnly(g.Year, 12, 31));
            }

            // Ozel and unknown values collapse to a single day at the reference date.
            default:
                return (g, g);
        }
    }

    /// <summary>
    /// Aralığı bir dönem birimi ileri/geri kaydırır: Bugün/Ay/Yıl bir birim
    /// kayar, özel aralıkta başlangıç günü döner.
    /// </summary>
    public static (DateOnly Baslangic, DateOnly Bitis) Kaydir(
        SatisDonemi donem, DateOnly mevcutBaslangic, int adim, DateOnly? bugunIcin = null)
    {
        // A custom range cannot be stepped. It collapses to one day at its start.
        if (donem == SatisDonemi.Ozel)
        {
            return (mevcutBaslangic, mevcutBaslangic);
        }

        // Shifting starts from the range start. For BuAy that is day 1, so AddMonths never clamps
        // the day.
        var referans = donem switch
        {
            SatisDonemi.Bugun => mevcutBaslangic.AddDays(adim),
            SatisDonemi.BuAy => mevcutBaslangic.AddMonths(adim),
            SatisDonemi.BuYil => mevcutBaslangic.AddYears(adim),
            _ => mevcutBaslangic,
        };
        // Uygula re-applies the today clamp, so stepping into the current period ends at today.
        return Uygula(donem, referans, bugunIcin);
    }

    /// <summary>
    /// İleri gidilebilir mi: özel aralıkta hayır, aksi halde aralığın bitişi
    /// bugünden önceyse evet.
    /// </summary>
    public static bool SonrakiyeGidilebilir(
        SatisDonemi donem, DateOnly bitis, DateOnly? bugunIcin = null)
    {
        // An end equal to today is false, so the user cannot step into the future.
        return donem != SatisDonemi.Ozel && bitis < (bugunIcin ?? Bugun());
    }

    /// <summary>
    /// Bir önceki aralık — Bugün/Ay/Yıl bir birim geri, özel aralıkta aynı
    /// uzunlukta hemen önceki aralık.
    /// </summary>
    public static (DateOnly Baslangic, DateOnly Bitis) OncekiAralik(
        SatisDonemi donem, DateOnly baslangic, DateOnly bitis)
    {
        return donem switch
        {
            SatisDonemi.Bugun => (baslangic.AddDays(-1), bitis.AddDays(-1)),
            SatisDonemi.BuAy => (baslangic.AddMonths(-1),
                bitis == baslangic.AddMonths(1).AddDays(-1) ? baslangic.AddDays(-1) : bitis.AddMonths(-1)),
            SatisDonemi.BuYil => (baslangic.AddYears(-1), bitis.AddYears(-1)),
            _ => OzelOnceki(baslangic, bitis),
        };
    }

    /// <summary>
    /// A span that includes both ends counts 10–16 as 7 days. The previous range is therefore 3–9,
    /// with no overlap.
    /// </summary>
    private static (DateOnly, DateOnly) OzelOnceki(DateOnly bas, DateOnly bit)
    {
        // Süresi kadar önceki aralık.
        var fark = bit.DayNumber - bas.DayNumber + 1;
        return (bas.AddDays(-fark), bit.AddDays(-fark));
    }

    /// <summary>
    /// Türkçe dönem başlığı.
    /// </summary>
    public static string Etiket(SatisDonemi donem, DateOnly bas, DateOnly bit)
    {
        return donem switch
        {
            SatisDonemi.Bugun => $"{bas.Day} {AyAdi(bas)} {bas.Year}",
            SatisDonemi.BuAy => AyEtiketi(bas, bit),
            SatisDonemi.BuYil => YilEtiketi(bas, bit),
            _ => bas.ToString("dd.MM.yyyy", Tr) + " – " + bit.ToString("dd.MM.yyyy", Tr),
        };
    }

    private static string AyEtiketi(DateOnly bas, DateOnly bit)
    {
        // Aralık ayın tamamıysa ayı, değilse gün aralığını gösteriyoruz.
        if (bit == new DateOnly(bas.Year, bas.Month, 1).AddMonths(1).AddDays(-1))
        {
            return $"{AyAdi(bas)} {bas.Year}";
        }

        return $"{bas.Day}–{bit.Day} {AyAdi(bas)} {bas.Year}";
    }

    private static string YilEtiketi(DateOnly bas, DateOnly bit)
    {
        // A partial year uses abbreviated month names on both ends and prints the year once, at
        // the end.
        return bit == new DateOnly(bas.Year, 12, 31)
            ? bas.Year.ToString(System.Globalization.CultureInfo.InvariantCulture)
            : $"{bas.Day} {AyKisa(bas)} – {bit.Day} {AyKisa(bit)} {bit.Year}";
    }

    private static string AyAdi(DateOnly d) => Tr.DateTimeFormat.GetMonthName(d.Month);

    private static string AyKisa(DateOnly d) =>
        Tr.DateTimeFormat.GetAbbreviatedMonthName(d.Month);
}
