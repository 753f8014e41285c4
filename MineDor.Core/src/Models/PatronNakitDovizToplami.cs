/*
 * Per-currency total and count, listed by PatronNakitAkis.DovizliKrediTaksitleri.
 */
namespace MineDor.Core.Models
{
    /// <summary>
    /// DovizCinsi holds the currency as an integer, not text.
    /// </summary>
    public sealed record PatronNakitDovizToplami(int DovizCinsi, double Toplam, int Adet,
        PatronTutarAdet Gecikmis, PatronTutarAdet EskiKapatilmamis, PatronTutarAdet Sonra);
}
