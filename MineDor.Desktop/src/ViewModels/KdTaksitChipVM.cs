/*
 * Holds one chip's count and rate as a fixed label computed once at construction; only the
 * selection flag raises change notifications.
 */
using System;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

public sealed partial class KdTaksitChipVM : ObservableObject
{
    public KdTaksitChipVM(int n, decimal oran, bool secili)
    {
        N = n;
        // For example, n 3 with rate 2.5 gives "3 · %2,5".
        Etiket = (n == 1 ? "Tek" : n.ToString(CultureInfo.InvariantCulture)) + " · " + OranStr(oran);
        Secili = secili;
    }
    public int N { get; }
    public string Etiket { get; }
    [ObservableProperty] private bool _secili;

    /// <summary>
    /// A rate of zero or below shows a dash, and a whole rate drops its decimals, so 3.00 gives
    /// "%3".
    /// </summary>
    private static string OranStr(decimal o) =>
        o <= 0 ? "—" : (o == Math.Truncate(o)
            ? "%" + ((long)o).ToString()
            : "%" + o.ToString("0.##", CultureInfo.GetCultureInfo("tr-TR")));
}
