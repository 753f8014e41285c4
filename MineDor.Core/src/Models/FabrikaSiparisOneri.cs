/*
 * Computes a suggested factory order per group from monthly average and net stock.
 */
namespace MineDor.Core.Models;

public sealed record FabrikaSiparisOnerisiRapor(int HedefAy, IReadOnlyList<FabrikaSiparisOnerisiSatir> Satirlar)
{
    /// <summary>
    /// Average 10 over 3 months minus net 12 gives 18; negatives become zero.
    /// </summary>
    public static double OnerilenHesapla(FabrikaSiparisOnerisiSatir satir, int hedefAy) => Math.Max(0, (satir.AylikOrt * hedefAy) - satir.NetEldeki);
}

public sealed record FabrikaSiparisOnerisiSatir(string GrupAnahtari, string GrupAd, string Birim, bool BirimTutarsiz, double AylikOrt, double Eldeki, double OnayliAcik, double NetEldeki, double OnerilenSiparis, IReadOnlyList<double> Son12Ay);
