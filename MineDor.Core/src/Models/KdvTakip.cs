/*
 * Holds a year of monthly KDV tracking rows, a summary of the declaration month, the current month
 * and the days left, plus an unpaid accrual total. Each row carries computed amounts and an
 * optional issued KDV slip, and exposes display strings built through TrBicim, with near-zero
 * amounts shown as a dash.
 */
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

public sealed record KdvTakip(
    int Yil,
    IReadOnlyList<KdvTakipAy> Aylar,
    KdvTakipOzet Ozet,
    decimal OdenmemisTahakkuk);

public sealed record KdvTakipOzet(
    KdvTakipAy BeyanDonemi,
    KdvTakipAy CariAy,
    int KalanGun);

/// <summary>
/// Ay İçi KDV Takibi tablosunun bir satırı — ham Hareketler + dönemin
/// önceki devreden KDV'si üzerinden izleyen KDV (KdvParser.TakipHesapla).
/// </summary>
public sealed record KdvTakipAy(
    int Yil,
    int Ay,
    decimal Hesaplanan,
    decimal Indirilecek,
    decimal OncekiDevreden,
    decimal Sonuc,
    decimal Odenecek,
    decimal Devreden,
    decimal SorumluKdv,
    bool TahakkukVar,
    decimal? TahakkukOdenecek,
    decimal? TahakkukDevreden,
    decimal? TahakkukFarki,
    string Durum,
    DateOnly SonOdemeTarihi)
{
    public bool OdenecekVar => Odenecek > FarkEsigi;
    public bool Devam => Durum == "devam";
    public string DonemText => DonemBaslik(Yil, Ay);

    /// <summary>API'deki Donem.baslik karşılığı: "Nisan 2026".</summary>
    public static string DonemBaslik(int yil, int ay)
    {
        // The month is formatted with the Turkish culture and its first character is upper-cased
        // with the same culture, e.g. (2026, 4) gives "Nisan 2026"; the empty check guards the
        // s[0] index.
        string s = new DateOnly(yil, ay, 1).ToString("MMMM yyyy", TrBicim.Tr);
        return string.IsNullOrEmpty(s) ? s : char.ToUpper(s[0], TrBicim.Tr) + s[1..];
    }
    public string HesaplananText => TrBicim.ParaTam(Hesaplanan);
    public string IndirilecekText => TrBicim.ParaTam(Indirilecek);
    public string OncekiDevredenText =>
        OncekiDevreden > FarkEsigi ? TrBicim.ParaTam(OncekiDevreden) : "—";
    public string OdenecekText => OdenecekVar ? TrBicim.ParaTam(Odenecek) : "—";
    public string DevredenText =>
        Devreden > FarkEsigi ? TrBicim.ParaTam(Devreden) : "—";
    public string SorumluKdvText =>
        SorumluKdv > FarkEsigi ? TrBicim.ParaTam(SorumluKdv) : "—";
    public string SonOdemeText => TrBicim.Tarih(SonOdemeTarihi);

    /// <summary>GİB'in çıkardığı KDV Fişi — ödenecek görünümü veya devreden.</summary>
    public string TahakkukText
    {
        get
        {
            // This check must come first so that a month still in progress without a slip reads
            // "Ay devam ediyor" rather than the generic no-slip text.
            if (Devam && !TahakkukVar) return "Ay devam ediyor";
            if (!TahakkukVar) return "Fiş henüz atılmadı";
            // A null TahakkukOdenecek fails the pattern and falls to the devreden branch, where a
            // null TahakkukDevreden prints as zero.
            string fis = TahakkukOdenecek is > FarkEsigi
                ? "Fiş: ödenecek " + TrBicim.ParaTam(TahakkukOdenecek!.Value)
                : "Fiş: devreden "
                    + TrBicim.ParaTam(TahakkukDevreden.GetValueOrDefault());
            // The warning is appended only when the slip difference exceeds the threshold in
            // either direction, so -3 shows but 0.004 does not.
            return TahakkukFarki is { } f
                   && Math.Abs(f) > FarkEsigi
                ? fis + " · ⚠ fark " + TrBicim.ParaTam(f)
                : fis;
        }
    }

    /// <summary>
    /// Half a kuruş: any amount at or below 0.005, including negatives, is treated as nothing and
    /// rendered as "—".
    /// </summary>
    private const decimal FarkEsigi = 0.005m;
}
