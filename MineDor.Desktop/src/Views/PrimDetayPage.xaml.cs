/*
 * Code-behind that resolves its view model from the app's service container, passes it the
 * navigation argument, calls Yukle once the page loads and Iptal when navigating away.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class PrimDetayPage : Page
{
    public PrimDetayViewModel ViewModel { get; } = App.Services.GetRequiredService<PrimDetayViewModel>();

    public PrimDetayPage()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Any other parameter type skips Initialize, so the view model keeps its prior state.
        if (e.Parameter is PrimDetayArg arg)
        {
            ViewModel.Initialize(arg);
        }
    }

    /// <summary>
    /// Frame navigation raises Loaded after OnNavigatedTo, so Initialize has already run.
    /// </summary>
    private void Page_Loaded(object sender, RoutedEventArgs e) => ViewModel.Yukle();

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        ViewModel.Iptal();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack returns false, HomePage opens with the back stack cleared.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }
}
