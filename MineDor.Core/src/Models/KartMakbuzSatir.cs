/*
 * Immutable POS collection row for one bank and instalment count. Its display texts are computed
 * on each read from the stored values through the KartTahsilatFormat helpers.
 */
namespace MineDor.Core.Models;

/// <summary>
/// Bir faturadaki POS tahsilat satırı (banka × taksit).
/// </summary>
public sealed record KartMakbuzSatir(
    string BankaKod,
    string BankaAd,
    bool Tanimli,
    int Taksit,
    decimal Oran,
    decimal Brut,
    decimal Komisyon,
    decimal Net,
    string? Aciklama)
{
    public string AdSade => KartTahsilatFormat.BankaAdSade(BankaAd);
    public string TaksitEtiket => KartTahsilatFormat.TaksitEtiket(Taksit);
    /// <summary>
    /// A rate of zero or below shows a dash; otherwise the rate gets a % prefix and at most two
    /// decimals, formatted with KartTahsilatFormat.Tr.
    /// </summary>
    public string OranText => Oran <= 0 ? "—" : "%" + Oran.ToString("0.##", KartTahsilatFormat.Tr);
    public string BrutText => KartTahsilatFormat.Para(Brut);
    public string KomisyonText => KartTahsilatFormat.Para(Komisyon);
    public string NetText => KartTahsilatFormat.Para(Net);

    public bool Tanimsiz => !Tanimli;
}
