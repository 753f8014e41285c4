/*
 * Pressing Enter in the search box picks the only remaining suggestion, but only while no account
 * is selected yet.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    private void Arama_OnKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter || !ViewModel.CariSecilmedi || ViewModel.Oneriler.Count != 1)
        {
            return;
        }

        // Marking the key handled keeps this Enter from reaching further handlers.
        e.Handled = true;
        ViewModel.CariSec(ViewModel.Oneriler[0]);
    }
}
