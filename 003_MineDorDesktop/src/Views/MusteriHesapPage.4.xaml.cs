using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    public MusteriHesapViewModel ViewModel { get; } = new();

    public MusteriHesapPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The account list reloads on every navigation to this page.
    /// </summary>
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        await ViewModel.ListeyiYukleCommand.ExecuteAsync(null);
    }

    /// <summary>
    /// Enter only acts while no customer is chosen and the search left exactly one suggestion;
    /// otherwise the key passes through to the text box unchanged.
    /// </summary>
    private async void Arama_OnKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter || !ViewModel.CariSecilmedi || ViewModel.Oneriler.Count != 1)
        {
            return;
        }

        e.Handled = true;
        // The parameter is null here, not the suggestion itself.
        await ViewModel.CariSecCommand.ExecuteAsync(null);
    }
}
