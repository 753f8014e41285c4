/*
 * Shows a no-access notice whose title, message and icon may be overridden by a YetkiYokArg
 * navigation parameter; the back button returns to the previous page, or resets the stack to
 * HomePage when going back fails.
 */
using System.CodeDom.Compiler;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

public sealed partial class YetkiYokPage : Page
{
    public YetkiYokPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Without a YetkiYokArg parameter, the title, message and icon set in XAML stay unchanged.
        if (e.Parameter is not YetkiYokArg arg)
        {
            return;
        }

        // Blank or whitespace values also keep the XAML text.
        if (!string.IsNullOrWhiteSpace(arg.Baslik))
        {
            Baslik.Text = arg.Baslik;
        }

        if (!string.IsNullOrWhiteSpace(arg.Mesaj))
        {
            Mesaj.Text = arg.Mesaj;
        }

        // Bekleme only swaps the icon glyph.
        if (arg.Bekleme)
        {
            Ikon.Glyph = "\uE121";
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack returns false, HomePage becomes the only page in the stack.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }
}
