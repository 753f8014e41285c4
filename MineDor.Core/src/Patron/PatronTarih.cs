using System;
using System.Globalization;
using MineDor.Core.Bicim;

namespace MineDor.Core.Patron;

/// <summary>
/// ISO tarih→TR dönüşümü; tanınmayan değer ham metin olarak döner.
/// </summary>
public static class PatronTarih
{
    private static readonly string[] IsoDesenleri =
    [
        "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF",
        "yyyy-MM-dd'T'HH:mm:ss.FFFFFFFzzz",
        "yyyy-MM-dd",
    ];

    /// <summary>ISO <c>yyyy-MM-ddTHH:mm:ss[.fffffff][zone]</c> → TR tarih; tanınmayan değer ham yazıldığı gibi döner.</summary>
    public static string IsoToTrTarih(this string girdi)
    {
        if (string.IsNullOrWhiteSpace(girdi))
            return girdi ?? string.Empty;
        // Formats are tried in order; the first match wins, so a date-only value hits the last
        // pattern.
        foreach (var desen in IsoDesenleri)
            if (DateTime.TryParseExact(girdi, desen, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
                return TrBicim.Tarih(d);
        return girdi;
    }
}
