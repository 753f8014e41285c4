namespace MineDor.Core.Models
{

    /// <summary>Muhasebe fişlerinin aylık hareketi.</summary>
    public sealed record PatronAkisAyi(
        /// <summary>Ay ("yyyy-AA").</summary>
        string Ay,
        /// <summary>O aydaki artış toplamı.</summary>
        double Artis,
        /// <summary>O aydaki azalış toplamı.</summary>
        double Azalis,
        /// <summary>Net hareket.</summary>
        double Net);
}
