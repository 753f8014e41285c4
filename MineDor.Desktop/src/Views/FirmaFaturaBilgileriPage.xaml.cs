using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using Windows.ApplicationModel.DataTransfer;

namespace MineDor.Desktop.Views;

public sealed partial class FirmaFaturaBilgileriPage : Page
{
    public FirmaFaturaBilgileriPage()
    {
        // The named text blocks exist only after InitializeComponent, so the assignments must
        // follow it.
        InitializeComponent();

        UnvanText.Text   = LorrelinStaticInfo.FirmaUnvan;
        AdresText.Text   = LorrelinStaticInfo.FirmaAdres1 + "\n" + LorrelinStaticInfo.FirmaAdres2;

        VergiDairesiText.Text = LorrelinStaticInfo.FirmaVergiDairesi;
        VergiNoText.Text      = LorrelinStaticInfo.FirmaVergiNo;
        EpostaText.Text       = LorrelinStaticInfo.FirmaEposta;
        TelefonText.Text      = LorrelinStaticInfo.FirmaTelefon;

    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();

        // When GoBack returns false, the page goes home and clears the stack, so the Back button
        // always leaves this page.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    /// <summary>
    /// Copies the prepared sharing text from LorrelinStaticInfo, not the fields shown on the page,
    /// so the clipboard content does not follow edits to those text blocks.
    /// </summary>
    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        var dp = new DataPackage();
        dp.SetText(LorrelinStaticInfo.FirmaPaylasMetni);
        Clipboard.SetContent(dp);
    }

}
