using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Satırlardan türetilmiş tek bir KDV kırılımı: oran, matrah ve KDV tutarı.
/// Oran bilinmiyorsa etikette oran basılmaz.
/// </summary>
public sealed record FaturaKdvKirilim(decimal Oran, decimal Matrah, decimal Tutar,
                                      bool OranBilinmiyor = false)
{
    /// <summary>
    /// A single cached tr-TR culture gives the same grouping and decimal marks on every machine, so
    /// 1234.5m prints as "1.234,50".
    /// </summary>
    static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>"Hesaplanan KDV(%20)" / "Hesaplanan KDV".</summary>
    public string Etiket => OranBilinmiyor
        ? "Hesaplanan KDV"
        : $"Hesaplanan KDV(%{FaturaOran.Metin(Oran)})";

    /// <summary>
    /// Amounts print with two decimals, with the lira sign in front.
    /// </summary>
    public string FormatlanmisTutar => "₺" + Tutar.ToString("N2", Tr);
}
