/*
 * Holds one candidate teklif row deserialized from JSON and derives display strings from it. These
 * are a number from Seri and Sira, a title with the day from FiyatlamaGosterim.IsoGun, a subline,
 * and quantity, price and warning texts formatted by TrBicim. TarihEskiMi adds a three-month age
 * check on Tarih.
 */
using System.Text.Json.Serialization;
using MineDor.Core.Bicim;

namespace MineDor.Api.Client.Dtos;

public sealed record TeklifAdayiDto
{
    [JsonPropertyName("sipGuid")] public string SipGuid { get; init; } = string.Empty;
    [JsonPropertyName("seri")] public string Seri { get; init; }
    [JsonPropertyName("sira")] public int Sira { get; init; }
    [JsonPropertyName("satirNo")] public int SatirNo { get; init; }
    [JsonPropertyName("tarih")] public string Tarih { get; init; }
    [JsonPropertyName("miktar")] public decimal Miktar { get; init; }
    [JsonPropertyName("teslim")] public decimal Teslim { get; init; }
    [JsonPropertyName("kalan")] public decimal Kalan { get; init; }
    [JsonPropertyName("birimFiyat")] public decimal BirimFiyat { get; init; }
    [JsonPropertyName("plasiyer")] public string Plasiyer { get; init; }
    [JsonPropertyName("yeterli")] public bool Yeterli { get; init; }

    [JsonIgnore]
    public string TeklifNo => string.IsNullOrWhiteSpace(Seri) ? Sira.ToString() : $"{Seri.Trim()}-{Sira}";

    [JsonIgnore]
    public string TarihGun => FiyatlamaGosterim.IsoGun(Tarih);

    [JsonIgnore]
    public string Baslik => string.IsNullOrEmpty(TarihGun) ? TeklifNo : $"{TeklifNo} · {TarihGun}";

    public bool TarihEskiMi(DateOnly bugun)
    {
        // A null Tarih becomes empty, and only the text before any 'T' is parsed, so a timestamp
        // keeps just its yyyy-MM-dd part.
        var ham = (Tarih ?? string.Empty).Split('T')[0].Trim();
        // An unparseable date returns false; a parsed date counts as old only if it is strictly
        // before bugun minus three months.
        return DateOnly.TryParseExact(ham, "yyyy-MM-dd",
                   System.Globalization.CultureInfo.InvariantCulture,
                   System.Globalization.DateTimeStyles.None, out var t)
               && t < bugun.AddMonths(-3);
    }

    /// <summary>Plasiyer + kalem.</summary>
    [JsonIgnore]
    public string AltSatir
    {
        get
        {
            var parcalar = new List<string>(2);
            if (!string.IsNullOrWhiteSpace(Plasiyer)) parcalar.Add(Plasiyer.Trim());
            // SatirNo is shown one-based, so 0 becomes "Kalem 1"; without a Plasiyer this is the
            // whole line.
            parcalar.Add($"Kalem {SatirNo + 1}");
            return string.Join(" · ", parcalar);
        }
    }

    /// <summary>Kalan miktar bilgisi.</summary>
    public string KalanMetni(string birim) => "Kalan " + TrBicim.Miktar(Kalan) + BirimEki(birim);

    /// <summary>
    /// Returns an empty string when Yeterli is true; otherwise the message embeds satirMiktari and
    /// the unit suffix.
    /// </summary>
    public string UyariMetni(decimal satirMiktari, string birim) => Yeterli
        ? string.Empty
        : "Teklifin kalanı irsaliye miktarından (" + TrBicim.Miktar(satirMiktari) + BirimEki(birim)
          + ") az — bağlanırsa teklif kapanmış sayılır.";

    [JsonIgnore]
    public string FiyatMetni => TrBicim.Para(BirimFiyat);

    [JsonIgnore]
    public string BrutFiyatMetni => "Brüt " + FiyatMetni;

    public string MiktarMetni(string birim) => "Teklifte " + TrBicim.Miktar(Miktar) + BirimEki(birim);

    private static string BirimEki(string birim) => string.IsNullOrWhiteSpace(birim) ? string.Empty : " " + birim.Trim();
}
