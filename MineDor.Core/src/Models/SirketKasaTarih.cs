using System.Globalization;
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

/// <summary>
/// Şirket kasası tarih biçimi. Veritabanındakiler ISO
/// (<c>yyyy-MM-dd</c>); ekrandakiler Türkçe.
/// </summary>
public static class SirketKasaTarih
{
    /// <summary>ISO metnini Türkçe gösterim biçimine çevirir; çözülmezse olduğu gibi döner.</summary>
    public static string Gosterim(string? iso) =>
        string.IsNullOrWhiteSpace(iso)
            ? string.Empty
            : DateOnly.TryParseExact(iso, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t)
                ? TrBicim.Tarih(t)
                : iso;

    /// <summary>Takvim tarihini veritabanına giden metne çevirir.</summary>
    public static string Iso(DateOnly tarih) => TrBicim.TelTarih(tarih);

    /// <summary>ISO metnini çözer; çözülemezse null.</summary>
    public static DateOnly? Coz(string iso) =>
        DateOnly.TryParseExact(iso, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? t : null;
}
