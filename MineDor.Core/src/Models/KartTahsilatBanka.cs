/*
 * Per-bank card collection totals whose read-only display texts come from the same
 * KartTahsilatFormat helpers the receipt row uses.
 */
namespace MineDor.Core.Models;

/// <summary>
/// Kart tahsilatı — bankaya göre toplam / tahsil.
/// </summary>
public sealed record KartTahsilatBanka(
    string BankaKod,
    string BankaAd,
    bool Tanimli,
    int IslemSayisi,
    decimal Brut,
    decimal Komisyon,
    decimal Net)
{
    public string AdSade => KartTahsilatFormat.BankaAdSade(BankaAd);

    public string BrutText => KartTahsilatFormat.Para(Brut);
    public string KomisyonText => KartTahsilatFormat.Para(Komisyon);
    public string NetText => KartTahsilatFormat.Para(Net);

    /// <summary>
    /// The count is inserted without culture formatting, so 3 reads "3 işlem".
    /// </summary>
    public string IslemText => $"{IslemSayisi} işlem";

    public bool Tanimsiz => !Tanimli;
}
