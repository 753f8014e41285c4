namespace MineDor.Core.Models;

/// <summary>
/// Çek/senet sekmesinin ana tip kodu (<see cref="CekSenetSekmeExtensions.Tip"/> ile aynı değerler:
/// 0 Çek, 1 Senet, <see cref="CekSenet.FirmaCekTipi"/> Firma Çeki).
/// </summary>
public static class CekSenetAnaTip
{
    /// <summary>Müşteri çeki.</summary>
    public const int Cek = 0;
}
