namespace MineDor.Desktop.Models;

/// <summary>PDF'e maliyet bilgisini eklemek için kullanıcı seçimi.</summary>
public sealed record PdfMaliyetSecim(bool Maliyetli, int KarYuzde, bool KdvDahil)
{
    /// <summary>
    /// Off state: no cost added, zero profit percent, VAT excluded.
    /// </summary>
    public static readonly PdfMaliyetSecim Kapali = new(false, 0, false);
}
