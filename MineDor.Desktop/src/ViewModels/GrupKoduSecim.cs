/*
 * Represents one group code as a checkable entry with a display name, and RefreshChecked re-syncs
 * its checked flag from a set of active codes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
namespace MineDor.Desktop.ViewModels;
public sealed partial class GrupKoduSecim : ObservableObject
{
    public GrupKoduSecim(string kodu, string gosterimAdi, bool isChecked)
    {
        Kodu = kodu;
        GosterimAdi = gosterimAdi;
        Checked = isChecked;
    }

    public string Kodu { get; }
    public string GosterimAdi { get; }

    [ObservableProperty] public partial bool Checked { get; set; }

    /// <summary>
    /// A code absent from the set unchecks the entry, and matching uses the set's own comparer.
    /// </summary>
    public void RefreshChecked(HashSet<string> aktif) => Checked = aktif.Contains(Kodu);
}
