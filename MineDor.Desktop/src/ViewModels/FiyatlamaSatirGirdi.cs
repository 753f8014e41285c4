/*
 * Wraps an earlier price record of a product for display, and provides a row collection that
 * forwards each row's user-touch signal. OncekiFiyatGorunum formats the record's quantity and up
 * to three discount tiers with Turkish culture. FiyatlamaSatirGirdiCollection subscribes to rows
 * as they are bound and unsubscribes as they are released.
 */
using System.Globalization;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyat listesinde bir malın önceki fiyat kaydının gösterimi.
/// </summary>
public sealed class OncekiFiyatGorunum
{
    public OncekiFiyatGorunum(OncekiFiyatDto kayit, string listeAdi)
    {
        Kayit = kayit;
        ListeAdi = listeAdi;
    }

    public OncekiFiyatDto Kayit { get; }
    public string ListeAdi { get; }

    public string TarihGosterim => Kayit.TarihGosterim;
    public string BirimFiyatText => Kayit.BirimFiyatText;
    public string NetBirimFiyatText => Kayit.NetBirimFiyatText;
    /// <summary>
    /// Trim drops the trailing space when Birim is empty.
    /// </summary>
    public string MiktarText => $"{Kayit.Miktar.ToString("0.###", Tr)} {Kayit.Birim}".Trim();
    public string BelgeNo => Kayit.BelgeNo;

    public string Isk1Text => Kademe(0);
    public string Isk2Text => Kademe(1);
    public string Isk3Text => Kademe(2);

    private static string Oran(decimal v) => v.ToString("0.####", Tr);

    /// <summary>
    /// Zero and negative rates are filtered out first, so [0, 5, 10] yields tier 1 "5", tier 2
    /// "10", tier 3 "". Without any positive rate, only tier 1 falls back to IskontoYuzde.
    /// </summary>
    private string Kademe(int sira)
    {
        var k = (Kayit.IskontoOranlari ?? Array.Empty<decimal>()).Where(o => o > 0).ToList();
        if (k.Count > 0)
        {
            if (sira >= k.Count) return string.Empty;
            return Oran(k[sira]);
        }
        return sira == 0 && Kayit.IskontoYuzde > 0 ? Oran(Kayit.IskontoYuzde) : string.Empty;
    }

    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
}

/// <summary>
/// Fiyatlama satırları için <see cref="SatirGirdiCollection{T}"/>: satırların
/// <c>KullaniciDokundu</c> sinyalini toplayıp <c>SatirKullaniciDokundu</c>
/// olarak yayınlar.
/// </summary>
public sealed class FiyatlamaSatirGirdiCollection : SatirGirdiCollection<FiyatlamaSatirGirdi>
{
    public event EventHandler? SatirKullaniciDokundu;

    protected override void Bagla(FiyatlamaSatirGirdi satir)
    {
        base.Bagla(satir);
        satir.KullaniciDokundu += OnItemKullaniciDokundu;
    }

    protected override void Coz(FiyatlamaSatirGirdi satir)
    {
        base.Coz(satir);
        // Unsubscribing keeps released rows from still raising the collection event.
        satir.KullaniciDokundu -= OnItemKullaniciDokundu;
    }

    private void OnItemKullaniciDokundu(object? sender, EventArgs e)
    {
        // The touched row is passed on as sender.
        SatirKullaniciDokundu?.Invoke(sender, EventArgs.Empty);
    }
}
