using System.Globalization;

namespace MineDor.Core.Util;

/// <summary>
/// Bir ISO-UTC anından şimdiye kaç dakika geçtiğini Türkçe anlatır.
/// </summary>
public static class GecenSure
{
    public const string KayitYok = "kayıt yok";

    /// <summary>Geçen süreyi "az önce", dk, sa veya gün olarak verir; çözülemeyen girdide <see cref="KayitYok"/>.</summary>
    public static string Etiket(string isoUtc, DateTime simdiUtc)
    {
        var dt = Coz(isoUtc);
        if (dt is null) return KayitYok;

        // Minutes are truncated toward zero, so 59.9 minutes reads as 59 dk and 90 minutes as 1
        // sa; a future time gives a negative value and falls into "az önce".
        var dk = (long)(simdiUtc - dt.Value).TotalMinutes;
        // Hours and days are integer division: 1439 minutes gives 23 sa, 2880 gives 2 gün.
        return dk < 1 ? "az önce" : dk < 60 ? $"{dk} dk önce" : dk < 1440 ? $"{dk / 60} sa önce" : $"{dk / 1440} gün önce";
    }

    public static string Etiket(string isoUtc) => Etiket(isoUtc, DateTime.UtcNow);

    /// <summary>Dakika cinsinden süreyi dk, sa veya gün olarak verir; negatif süre "0 dk" olur.</summary>
    public static string Sure(long dakika) => dakika < 60 ? $"{Math.Max(0L, dakika)} dk" : dakika < 1440 ? $"{dakika / 60} sa" : $"{dakika / 1440} gün";

    /// <summary>ISO-UTC anından şimdiye geçen yalın süre ("5 dk"); çözülemeyen girdide "?".</summary>
    public static string SureEtiketi(string isoUtc, DateTime simdiUtc)
    {
        // Unlike Etiket, there is no "az önce" case; under a minute shows "0 dk".
        return Coz(isoUtc) is { } dt ? Sure((long)(simdiUtc - dt).TotalMinutes) : "?";
    }

    /// <summary>Yerel "gg.AA HH:mm". Geçersiz/boş → "—".</summary>
    public static string KisaTarihSaat(string isoUtc)
    {
        // The parsed value is UTC, so it is converted to the machine's local zone before
        // formatting.
        return (Coz(isoUtc) is not { } dt) ? "—" : dt.ToLocalTime().ToString("dd.MM HH:mm", CultureInfo.GetCultureInfo("tr-TR"));
    }

    /// <summary>
    /// Ham ISO-UTC metni TryParse + AdjustToUniversal ile <see cref="DateTime"/>'a çözer; boş veya çözülemeyen
    /// metinde null döner.
    /// </summary>
    public static DateTime? Coz(string isoUtc) => string.IsNullOrWhiteSpace(isoUtc) || !DateTime.TryParse(isoUtc, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var dt) ? (DateTime?)null : dt;
}
