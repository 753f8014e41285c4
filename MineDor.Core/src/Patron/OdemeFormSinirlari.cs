namespace MineDor.Core.Patron;

/// <summary>
/// Ödeme formunun doğruladığı alan uzunlukları, en büyük tutar ve vade aralığı sınırları.
/// </summary>
public static class OdemeFormSinirlari
{
    public const int Alacakli = 200;
    public const int Banka = 100;
    public const int BelgeNo = 50;
    public const int BorcluFirma = 50;
    public const int Aciklama = 500;
    /// <summary>
    /// Upper limit for an entered amount. As a double, 1e12 still holds whole lira exactly.
    /// </summary>
    public const double EnBuyukTutar = 1e12;

    /// <summary>
    /// Earliest and latest due dates the entry form accepts.
    /// </summary>
    public static readonly DateOnly EnErkenVade = new(2000, 1, 1);
    public static readonly DateOnly EnGecVade = new(2100, 12, 31);
}
