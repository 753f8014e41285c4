/*
 * Holds one selectable filter option: a fixed value and label set at construction, and a selection
 * flag that raises change notifications for binding.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiltreSecenekGorunum : ObservableObject
{
    public FiltreSecenekGorunum(string deger, string etiket)
    {
        Deger = deger;
        Etiket = etiket;
    }

    public string Deger { get; }

    public string Etiket { get; }

    [ObservableProperty]
    private bool secili;
}
