/*
 * Holds one invoice line's amounts, discount rates and price-list data as an immutable record. Its
 * computed properties turn these into display text using tr-TR formatting with a ₺ prefix.
 * Discount rates are gathered into one array so they can be shown exactly or rounded. Document
 * type decides the debt flag and the net-amount colour.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public sealed record FaturaSatir(
    string SatirGuid,
    string StokKodu,
    string Isim,
    decimal Miktar,
    string Birim,
    decimal BirimFiyat,
    decimal BrutTutar,
    decimal IskontoToplamTutar,
    decimal NetTutar,
    decimal GenelTutar,
    decimal KdvOrani,
    decimal KdvTutar,
    string Aciklama,
    int? EvrakTip = null,
    decimal Iskonto1Oran = 0m,
    decimal Iskonto2Oran = 0m,
    decimal Iskonto3Oran = 0m,
    decimal Iskonto4Oran = 0m,
    decimal Iskonto5Oran = 0m,
    decimal Iskonto6Oran = 0m,
    int FiyatListeNo = 0,
    string? FiyatListeAdi = null,
    string? ResimDamga = null,
    string? TeklifNo = null
)
{
    public bool ResimVar => !string.IsNullOrWhiteSpace(ResimDamga);

    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    public string FormatlanmisGenelTutar => $"₺{GenelTutar.ToString("N2", Tr)}";
    public string FormatlanmisBirimFiyat => $"₺{BirimFiyat.ToString("N2", Tr)}";
    public string FormatlanmisBrutTutar => $"₺{BrutTutar.ToString("N2", Tr)}";
    public string FormatlanmisNetTutar => $"₺{NetTutar.ToString("N2", Tr)}";

    /// <summary>
    /// Derives the unit net price, for example NetTutar 150 and Miktar 4 give 37.5; a zero or
    /// negative quantity yields 0 instead of dividing.
    /// </summary>
    public decimal NetFiyat => Miktar > 0 ? NetTutar / Miktar : 0m;
    public string FormatlanmisNetFiyat => Miktar > 0 ? $"₺{NetFiyat.ToString("N2", Tr)}" : "";

    public string FiyatListeGosterim
    {
        get
        {
            // A named price list wins over its number, and a number of 0 or less shows nothing.
            if (!string.IsNullOrEmpty(FiyatListeAdi)) return FiyatListeAdi!;
            return FiyatListeNo > 0 ? $"Liste {FiyatListeNo}" : "";
        }
    }

    private decimal[] Oranlar => new[]
    {
        Iskonto1Oran, Iskonto2Oran, Iskonto3Oran, Iskonto4Oran, Iskonto5Oran, Iskonto6Oran
    };

    public string? ToplamIskontoOranGosterim
    {
        get
        {
            // Zero rates are dropped and the rest are joined, so rates 10, 5, 2.5 give "10+5+2,5".
            // With no positive rate the result is null, which IskontoGosterimi turns into an empty
            // string.
            var parcalar = Oranlar
                .Where(o => o > 0m)
                .Select(FormatOran)
                .ToList();
            return parcalar.Count > 0 ? string.Join("+", parcalar) : null;
        }
    }

    public string IskontoGosterimi =>
        ToplamIskontoOranGosterim is { } s ? $"%{s}" : "";

    private static string FormatOran(decimal o) => FaturaOran.Metin(o);

    public string? ToplamIskontoOranYuvarliGosterim
    {
        get
        {
            // Rounding happens before filtering, so 0.4 drops out while 2.5 becomes "3".
            var parcalar = Oranlar
                .Select(o => (long)Math.Round(o, MidpointRounding.AwayFromZero))
                .Where(o => o > 0L)
                .Select(o => o.ToString(Tr))
                .ToList();
            return parcalar.Count > 0 ? string.Join("+", parcalar) : null;
        }
    }

    /// <summary>
    /// Only document types 3 and 13 count as not debt; a null type counts as debt and shows the net
    /// amount in red.
    /// </summary>
    public bool CariBorcMu => EvrakTip is not (3 or 13);
    public string NetTutarRenkHex => CariBorcMu ? "EF4444" : "1F9D3A";
}
