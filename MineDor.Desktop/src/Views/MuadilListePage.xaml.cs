/*
 * Code-behind for a list page of muadil groups and suggestions. It resolves its view model from
 * App.Services, runs the load command when the page loads, and passes button clicks either to view
 * model commands or to navigation. Each item button carries its item in Tag, and a handler does
 * nothing when Tag holds another type. Deleting a group first asks for confirmation in a dialog.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class MuadilListePage : Page
{
    /// <summary>
    /// Field initializers run before the constructor body, so ViewModel is set before
    /// InitializeComponent builds the XAML that binds to it.
    /// </summary>
    public MuadilListeViewModel ViewModel { get; } = App.Services.GetRequiredService<MuadilListeViewModel>();

    public MuadilListePage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The CanExecute check means no load starts when the command reports it can't run.
        if (ViewModel.YukleCommand.CanExecute(null))
        {
            await ViewModel.YukleCommand.ExecuteAsync(null);
        }
    }

    private void YeniGrup_Click(object sender, RoutedEventArgs e)
    {
        var navigationService = App.Services.GetRequiredService<INavigationService>();
        // Passing null opens MuadilFormPage with no group id, while Grup_Click passes grup.GrupId
        // to open an existing group.
        navigationService.Navigate<MuadilFormPage>(null);
    }

    private void Grup_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { Tag: MuadilGrupGoruntu grup })
        {
            return;
        }

        var navigationService = App.Services.GetRequiredService<INavigationService>();
        navigationService.Navigate<MuadilFormPage>(grup.GrupId);
    }

    private async void GrupSil_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { Tag: MuadilGrupGoruntu grup })
        {
            return;
        }

        // ContentDialog needs XamlRoot to show in WinUI. With DefaultButton set to Close, pressing
        // Enter cancels rather than deletes.
        var dialog = new ContentDialog
        {
            Title = "Grubu Sil",
            Content = $"'{grup.GrupAd}' muadil grubu silinecek. Emin misiniz?",
            PrimaryButtonText = "Sil",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };

        DiyalogStili.ButonDili(dialog, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec);
        var result = await dialog.ShowAsync();

        // Only the Primary result deletes. Vazgeç or closing the dialog leaves the group
        // unchanged.
        if (result == ContentDialogResult.Primary)
        {
            ViewModel.SilGrupCommand.Execute(grup);
        }
    }

    private void OneriOnayla_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { Tag: MuadilOneriGoruntu oneri })
        {
            ViewModel.OneriOnaylaCommand.Execute(oneri);
        }
    }

    private void OneriReddet_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { Tag: MuadilOneriGoruntu oneri })
        {
            ViewModel.OneriReddetCommand.Execute(oneri);
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var navigationService = App.Services.GetRequiredService<INavigationService>();
        // When GoBack returns false, the page falls back to HomePage and clears the navigation
        // stack.
        if (!navigationService.GoBack())
        {
            navigationService.NavigateAndClearStack<HomePage>();
        }
    }
}
