namespace MineDor.Core.Util;

/// <summary>
/// "Yeniler" blogunun tarih etiketi.
/// </summary>
public static class KasaDefteriGuncelleme
{
    /// <summary>Tarihin "gg.aa.yyyy" biçimindeki etiketi.</summary>
    public static string Etiket => Tarih.ToString("dd.MM.yyyy",
        System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// This is a fixed date. Etiket formats it with the invariant culture, so it always reads like
    /// "14.09.2026".
    /// </summary>
    public static readonly DateOnly Tarih = new(2026, 9, 14);
}
