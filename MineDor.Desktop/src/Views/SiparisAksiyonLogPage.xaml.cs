/*
 * Displays the order-action log in a grid and lets the user filter it, reverse entries and
 * navigate back. The view model is resolved from the app service container, and the page gives it
 * a callback that shows a confirmation dialog. Each click handler forwards to the view model:
 * clear filters, undo a row, or set the action filter from a chip's Tag. The log is loaded once
 * the page's Loaded event fires.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class SiparisAksiyonLogPage : Page
{
    /// <summary>
    /// The property initializer runs before the constructor body, so the header loop and the
    /// callback assignment can already use the view model.
    /// </summary>
    public SiparisAksiyonLogViewModel ViewModel { get; } = App.Services.GetRequiredService<SiparisAksiyonLogViewModel>();

    public SiparisAksiyonLogPage()
    {
        InitializeComponent();

        // Otomatik üretilen başlıklar ("DataGridTextColumnN") yerine, ViewModel'deki Türkçe başlıklar
        // sırayla geçirilir — filtre satırı da aynı sırayla okuduğu için bu satırlar başlıkla hizalı kalır.
        for (var i = 0; i < ViewModel.Filtreler.Count && i < LogGrid.Columns.Count; i++)
            LogGrid.Columns[i].Header = ViewModel.Filtreler[i];

        // The view model awaits this delegate before acting. It gets true only when the user
        // confirms.
        ViewModel.OnayIsteyici = OnayIsteAsync;
    }

    private void FiltreleriTemizle_Click(object sender, RoutedEventArgs e)
        => ViewModel.FiltreleriTemizle();

    private async Task<bool> OnayIsteAsync(string baslik, string mesaj)
    {
        // If the page is not yet in the visual tree, this falls back to the main window's root.
        // With neither, it sets an error and returns false, so the operation never starts.
        var xamlRoot = this.XamlRoot ?? (App.Window.Content as FrameworkElement)?.XamlRoot;
        if (xamlRoot is null)
        {
            ViewModel.ErrorMessage = "Onay penceresi açılamadı, işlem başlatılmadı.";
            return false;
        }

        // Close is the default button, so pressing Enter cancels rather than confirms.
        var diyalog = new ContentDialog
        {
            Title = baslik,
            Content = new TextBlock { Text = mesaj, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = "Devam",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot
        };
        return await Controls.DiyalogStili.ButonDili(diyalog,
            Controls.DiyalogRol.Onay,
            Controls.DiyalogRol.Notr,
            Controls.DiyalogRol.Vazgec).ShowAsync() == ContentDialogResult.Primary;
    }

    private async void GeriAl_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe) return;
        // A row button's DataContext carries its log entry. Any other context is ignored.
        if (fe.DataContext is not Core.Models.SiparisAksiyonLog log) return;

        await ViewModel.GeriAlAsync(log);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
        => await ViewModel.YukleAsync();

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        // With no back history, the app goes to the home page and clears the navigation stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private void AksiyonChip_Click(object sender, RoutedEventArgs e)
    {
        // A blank or whitespace Tag becomes null, so a chip tagged " " sets the action filter to
        // null.
        if (sender is FrameworkElement fe && fe.Tag is string tag)
            ViewModel.AksiyonFiltresi = string.IsNullOrWhiteSpace(tag) ? null : tag;
    }
}
