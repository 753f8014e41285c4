using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MineDor.Core.Util;

/// <summary>
/// Teklifteki birim fiyat ile iskonto kademelerini siparişe aktarılacak karara çevirir.
/// </summary>
public static class TeklifFiyatAktarimi
{
    /// <summary>Mutlak değeri bu değerin ALTINDA kalan oranlar SIFIR sayılır.</summary>
    private const decimal GurultuEsigi = 0.00005m;

    /// <summary>
    /// Discount rates, including a merged compound rate, are rounded to 5 decimals with midpoint
    /// away from zero.
    /// </summary>
    private const int OranHanesi = 5;

    /// <summary>
    /// Unit price is rounded to 6 decimals, so 12.3456785 becomes 12.345679.
    /// </summary>
    private const int FiyatHanesi = 6;

    /// <summary>TR ondalık virgülü.</summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>En çok 3 kademe olduğu gibi aktarılır; daha fazlası tek bir
    /// bileşik kademeye birleştirilir. Negatif kademe ya da %100 iskonto
    /// kabul edilmez.</summary>
    public static Karar? Coz(
        decimal birimFiyat,
        IEnumerable<decimal> iskontoOranlari,
        out string? hata)
    {
        hata = null;
        if (birimFiyat <= 0m)
        {
            hata = "Teklifteki birim fiyat 0.";
            return null;
        }

        // Values with magnitude under 0.00005 become exactly 0, so rounding noise such as -0.00001
        // is not rejected as a surcharge tier.
        var kademeler = iskontoOranlari
            .Select(o => Math.Abs(o) < GurultuEsigi ? 0m : o)
            .ToList();
        if (kademeler.Any(o => o < 0m))
        {
            hata = "Teklifte iskonto yerine ek masraf kademesi var.";
            return null;
        }
        // Zero tiers are dropped before counting, so 10, 0, 5 is two tiers and is never merged.
        var gercek = kademeler.Where(o => o > 0m).ToList();
        if (gercek.Any(o => o >= 100m))
        {
            hata = "Teklifte %100 iskonto var.";
            return null;
        }
        // Merging multiplies the remaining fractions; for 10, 10, 10, 10 that is 0.9^4 = 0.6561,
        // so the single tier is 34.39.
        var birlestirildi = gercek.Count > 3;
        var sonKademeler = birlestirildi
            ? new List<decimal> { Math.Round((1m - Carpan(gercek)) * 100m, OranHanesi, MidpointRounding.AwayFromZero) }
            : gercek.Select(o => Math.Round(o, OranHanesi, MidpointRounding.AwayFromZero)).ToList();
        // Kademeler may be empty when there is no discount; then NetBirim equals BirimFiyat.
        return new Karar(Math.Round(birimFiyat, FiyatHanesi, MidpointRounding.AwayFromZero), sonKademeler, birlestirildi);
    }

    /// <summary>Kalemin iskonto metni ve varsa kullanıcıya gösterilecek uyarı.</summary>
    public sealed record Ozet(string IskontoMetni, string? Uyari);

    /// <summary>Teklif satırının iskonto metnini ve aktarım kararından doğan
    /// uyarıyı üretir.</summary>
    public static Ozet Ozetle(decimal birimFiyat, IEnumerable<decimal> iskontoOranlari)
    {
        var oranlar = iskontoOranlari.ToList();
        var metin = IskontoMetni(oranlar);
        // The list is materialized first so the source is enumerated once and both the text and
        // the decision see the same rates.
        var karar = Coz(birimFiyat, oranlar, out var hata);
        if (karar is null)
        {
            return new Ozet(metin, $"Fiyatı kaleme uygulanamaz: {hata} Kalemin kendi fiyatı kalır.");
        }
        if (karar.Birlestirildi)
        {
            // Counted with the same noise threshold as Coz, so the number shown matches the tiers
            // that were merged.
            var kademeSayisi = oranlar.Count(o => o >= GurultuEsigi);
            var baz = karar.Kademeler[0].ToString("0.##", Tr);
            return new Ozet(metin, $"Teklifte {kademeSayisi} iskonto kademesi var; kağıtta tek kademeye (%{baz}) birleştirilir.");
        }
        return new Ozet(metin, null);
    }

    /// <summary>Sıfırdan büyük kademeleri 2 ondalığa yuvarlayıp "%a+b" biçiminde yazar.</summary>
    public static string IskontoMetni(IEnumerable<decimal> iskontoOranlari)
    {
        var kağit = iskontoOranlari
            .Select(o => Math.Round(o, 2, MidpointRounding.AwayFromZero))
            .Where(o => o > 0m)
            .Select(o => o.ToString("0.##", Tr))
            .ToList();
        return kağit.Count == 0 ? string.Empty : "%" + string.Join("+", kağit);
    }

    /// <summary>
    /// Tiers compound rather than add: 10 and 20 give 0.9 * 0.8 = 0.72, a 28% total, not 30%.
    /// </summary>
    private static decimal Carpan(IEnumerable<decimal> kademeler) =>
        kademeler.Aggregate(1m, (k, o) => k * (1m - o / 100m));

    /// <summary>
    /// Aktarım kararı: 6 ondalığa yuvarlanmış birim fiyat ve uygulanacak kademeler.
    /// </summary>
    public sealed record Karar(decimal BirimFiyat, IReadOnlyList<decimal> Kademeler, bool Birlestirildi)
    {
        /// <summary>
        /// Uses the rounded price and rates, so the result can differ slightly from the quote's
        /// unrounded values.
        /// </summary>
        public decimal NetBirim => BirimFiyat * Carpan(Kademeler);

        public decimal BilesikYuzde => (1m - Carpan(Kademeler)) * 100m;
    }
}
