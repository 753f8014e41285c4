using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Desktop.ViewModels;

#if WINDOWS
using WinRT.Interop;
#endif

namespace MineDor.Desktop.Views;

public sealed partial class SplashPage : Page
{
    public SplashViewModel ViewModel { get; }

    public SplashPage()
    {
        ViewModel = App.Services.GetRequiredService<SplashViewModel>();
        InitializeComponent();
        BrandLogoLoader.Apply(BrandLogo, ActualTheme);
        ActualThemeChanged += (_, _) => BrandLogoLoader.Apply(BrandLogo, ActualTheme);
    }
    
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        App.Window.Activated += Window_Activated;
        await ViewModel.InitializeAsync(CancellationToken.None);

    }

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {
        App.Window.Activated -= Window_Activated;
    }

    private void Window_Activated(object sender, WindowActivatedEventArgs args)
    {

        if (args.WindowActivationState == WindowActivationState.Deactivated)
        {
            return; // Pencere odak almadıysa işlem yapma
        }
        ViewModel.OneDonuldu();
    }
  
}
