using System.IO.Compression;

namespace MineDor.Core.Util;

/// <summary>
/// Excel (.xlsx) hücre stili.
/// </summary>
public sealed record XlsxStil
{
    public bool Kalin { get; init; }
    public string? Renk { get; init; }
    public string? Zemin { get; init; }
    public XlsxBicim Bicim { get; init; } = XlsxBicim.Genel;
    public XlsxHiza Hiza { get; init; } = XlsxHiza.Sol;
    public int Girinti { get; init; }
    public bool AltCizgi { get; init; }
    public double Punto { get; init; } = 11;
    public static readonly XlsxStil Varsayilan = new();
}

public readonly record struct XlsxHucre(string? Metin, decimal? Sayi, string? Formul, XlsxStil Stil)
{
    /// <summary>
    /// The given style passes through as is, and when it is omitted Stil is left without a value.
    /// Only Gun falls back to Varsayilan.
    /// </summary>
    public static XlsxHucre Bos(XlsxStil? stil = null) => new(null, null, null, stil!);
    public static XlsxHucre Yazi(string? metin, XlsxStil? stil = null) =>
        new(string.IsNullOrWhiteSpace(metin) ? null : metin, null, null, stil!);
    public static XlsxHucre Deger(decimal? sayi, XlsxStil? stil = null) => new(null, sayi, null, stil!);
    public static XlsxHucre Gun(DateOnly? gun, XlsxStil? stil = null)
    {
        var zaman = gun?.ToDateTime(TimeOnly.MinValue);
        // The date is stored as a serial day count from SeriBasi, so 01.01.1900 becomes 2. The
        // cell's format is forced to Tarih so it shows as a date.
        return new(null, zaman is null ? null : (decimal?)(zaman.Value - SeriBasi).TotalDays, null,
            (stil ?? XlsxStil.Varsayilan) with { Bicim = XlsxBicim.Tarih });
    }
    /// <summary>
    /// onbellek is the value shown for the formula until the spreadsheet recalculates it.
    /// </summary>
    public static XlsxHucre Hesap(string formul, decimal? onbellek, XlsxStil? stil = null) =>
        new(null, onbellek, formul, stil!);
    private static readonly DateTime SeriBasi = new(1899, 12, 30);
}

public sealed class XlsxSayfa
{
    public string Ad { get; init; } = "Sayfa1";
    public int DondurulanSatir { get; set; }
    /// <summary>Otomatik süzgeç aralığı (üst, sol, alt, sağ).</summary>
    public (int Ust, int Sol, int Alt, int Sag)? Suzgec { get; set; }
    public IList<double> KolonGenislikleri { get; } = new List<double>();
    public IList<IReadOnlyList<XlsxHucre>> Satirlar { get; } = new List<IReadOnlyList<XlsxHucre>>();
    /// <summary>
    /// The params array is stored as given, so later changes to a passed array show up in the row.
    /// </summary>
    public void Ekle(params XlsxHucre[] hucreler) => Satirlar.Add(hucreler);
}
