using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// Çek-senet kaydından açılabilecek makbuzun türü.
/// </summary>
public enum CekMakbuzTuru
{
    Tahsilat,
    Tediye
}

/// <summary>
/// Çek-senet kaydına bağlı bir makbuz hedefi: tür, cari ve kaynak evrak bilgisi.
/// </summary>
public sealed record CekMakbuzHedefi(
    CekMakbuzTuru Tur, string CariKod, string CariUnvan, int? EvrakTip, string? Seri, int? Sira)
{
    // Tanınmış evrak tipi → Makbuz.Baslik; bulunmazsa türün adı («Tahsilat»/«Tediye») yedek.
    public string Baslik => EvrakTip is { } t && Makbuz.EvrakTipleri.Contains(t)
        ? Makbuz.Baslik(t)
        : Tur == CekMakbuzTuru.Tediye ? "Tediye" : "Tahsilat";

    // Seri doluysa «Seri-Sira», değilse Sira; Sira yoksa null.
    public string? EvrakNo
    {
        get
        {
            // With no Sira, no document number exists, even if Seri is set.
            if (Sira is not { } sira)
                return null;
            var seri = Seri?.Trim() ?? string.Empty;
            var belgeNo = sira.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // For example, Seri " A " with Sira 15 gives "A-15", and a blank Seri gives "15".
            return seri.Length > 0 ? $"{seri}-{belgeNo}" : belgeNo;
        }
    }
}

public static class CekMakbuzHedefleri
{
    /// <summary>
    /// Kaydın sahip carisine ait makbuz (DEV ise tediye, değilse tahsilat) ve DEV olmayan kayıtta
    /// tediye bilgisi tamsa bulunduğu yerin tediye makbuzu.
    /// </summary>
    public static IReadOnlyList<CekMakbuzHedefi> Hedefler(CekSenet kayit)
    {
        var liste = new List<CekMakbuzHedefi>(2);
        var sahip = Dolu(kayit.SahipCariKodu);
        if (sahip is not null)
        {
            // The title falls back to the debtor, then to the account code itself, so it is never
            // empty.
            var unvan = Dolu(kayit.SahipCariUnvan) ?? Dolu(kayit.Borclu) ?? sahip;
            // Type 2 (DEV) records open a payment receipt for the owner, and all other types open
            // a collection receipt.
            liste.Add(new CekMakbuzHedefi(kayit.Tip == 2 ? CekMakbuzTuru.Tediye : CekMakbuzTuru.Tahsilat,
                sahip, unvan, kayit.KaynakEvrakTip, kayit.KaynakSeri, kayit.KaynakSira));
        }

        var nerede = Dolu(kayit.NeredeKodu);
        // The second target is added only for non-DEV records that have a location code and both a
        // payment document type and number. This means the list holds 0, 1 or 2 items.
        if (nerede is not null && kayit.Tip != 2 &&
            kayit.TediyeEvrakTip is not null && kayit.TediyeSira is not null)
            liste.Add(new CekMakbuzHedefi(CekMakbuzTuru.Tediye, nerede, Dolu(kayit.NeredeUnvan) ?? nerede,
                kayit.TediyeEvrakTip, kayit.TediyeSeri, kayit.TediyeSira));

        return liste;
    }

    private static string? Dolu(string? s) => string.IsNullOrWhiteSpace(s) ? null : s;
}
