/*
 * Code-behind for a page that lets the user pick a destination folder and passes its path to the
 * view model's export command. It also cancels the view model's list and export commands when the
 * user leaves the page, and handles back navigation.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Windows.Storage.Pickers;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using WinRT.Interop;

namespace MineDor.Desktop.Views;

public sealed partial class EBelgeXmlPage : Page
{
    public EBelgeXmlViewModel ViewModel { get; } = App.Services.GetRequiredService<EBelgeXmlViewModel>();

    public EBelgeXmlPage() => InitializeComponent();

    /// <summary>
    /// True only when a list exists and no export is running, e.g. (true, false) gives true and
    /// (true, true) gives false.
    /// </summary>
    public bool AktarEtkin(bool listeVar, bool aktarimSuruyor)
        => listeVar && !aktarimSuruyor;

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Cancels the list and export commands on leaving so they do not keep running after
        // navigation away.
        ViewModel.ListeleCommand.Cancel();
        ViewModel.AktarCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // If there is no page to go back to, the code opens HomePage and clears the navigation
        // stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private async void Aktar_Click(object sender, RoutedEventArgs e)
    {
        var picker = new FolderPicker { SuggestedStartLocation = PickerLocationId.Downloads };
        picker.FileTypeFilter.Add("*");
        // A desktop WinUI picker must be tied to the app's window handle before it is shown.
        InitializeWithWindow.Initialize(picker, App.WindowHandle);

        var folder = await picker.PickSingleFolderAsync();
        // The user cancelled the picker, so nothing is exported.
        if (folder is null) return;
        if (ViewModel.AktarCommand.CanExecute(folder.Path))
            await ViewModel.AktarCommand.ExecuteAsync(folder.Path);
    }
}
