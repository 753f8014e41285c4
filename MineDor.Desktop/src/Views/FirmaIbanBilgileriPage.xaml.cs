/*
 * Shows the company title and the IBAN list from LorrelinStaticInfo, and copies an IBAN to the
 * clipboard from the clicked element's Tag, so each list item carries its own value.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

public sealed partial class FirmaIbanBilgileriPage : Page
{
    public FirmaIbanBilgileriPage()
    {
        InitializeComponent();

        UnvanText.Text = LorrelinStaticInfo.FirmaUnvan;
        IbanList.ItemsSource = LorrelinStaticInfo.LorrelinIbanlar;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();

        // When GoBack fails, opens HomePage on a cleared stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        // Clicks from a sender without a string Tag do nothing.
        if (sender is not FrameworkElement fe || fe.Tag is not string iban)
            return;

        var dp = new DataPackage();
        // Spaces are removed, so "AB12 3456" is copied as "AB123456".
        dp.SetText(iban.Replace(" ", string.Empty));
        Clipboard.SetContent(dp);
    }
}
