/*
 * Holds display models for stock items: an immutable record of code, name and unit, and a
 * selectable variant whose Secili flag notifies bindings when it changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

public sealed record MuadilKalemGoruntu(
    string StoKod,
    string StoIsim,
    string Birim)
{
    /// <summary>
    /// Joins code and unit for display, e.g. "A100 · KG".
    /// </summary>
    public string BilgiText => $"{StoKod} · {Birim}";
}

public sealed partial class MuadilStokSecimGoruntu : ObservableObject
{
    public MuadilStokSecimGoruntu(
        string stoKod,
        string stoIsim,
        string birim,
        bool secili)
    {
        StoKod = stoKod;
        StoIsim = stoIsim;
        Birim = birim;
        Secili = secili;
    }

    public string StoKod { get; }
    public string StoIsim { get; }
    public string Birim { get; }
    public string BilgiText => $"{StoKod} · {Birim}";

    /// <summary>
    /// The toolkit generates Secili's body, which raises change notifications when it is set.
    /// </summary>
    [ObservableProperty]
    public partial bool Secili { get; set; }
}
