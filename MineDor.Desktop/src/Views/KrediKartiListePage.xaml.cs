/*
 * Shows the KrediKartiListesiViewModel data behind a password check. On load, RolGuard may
 * redirect first; otherwise the page either opens the verification dialog when OturumYok is true
 * or calls YukleAsync. The view model can also reopen the dialog by setting DogrulamaGerekiyor to
 * true. A failed or cancelled dialog calls DogrulamayiIptalEt and leaves the page. Leaving the
 * page always calls Temizle on IKrediKartiService.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

public sealed partial class KrediKartiListePage : Page
{
    /// <summary>
    /// The property initializer runs before the constructor body, so ViewModel exists when the
    /// PropertyChanged handler is attached.
    /// </summary>
    public KrediKartiListesiViewModel ViewModel { get; } = App.Services.GetRequiredService<KrediKartiListesiViewModel>();

    public KrediKartiListePage()
    {
        InitializeComponent();
        // The async lambda is not awaited by the event source, so the dialog runs fire-and-forget
        // each time DogrulamaGerekiyor turns true.
        ViewModel.PropertyChanged += async (_, e) =>
        {
            if (e.PropertyName == nameof(ViewModel.DogrulamaGerekiyor) && ViewModel.DogrulamaGerekiyor)
                await DogrulamaAkisiAsync();
        };
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // When the guard returns true, neither the dialog nor YukleAsync runs.
        if (RolGuard.GelistiriciDegilseYonlendir()) return;
        if (ViewModel.OturumYok) await DogrulamaAkisiAsync();
        else await ViewModel.YukleAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // This runs on every navigation away, including to KrediKartiFormPage.
        App.Services.GetRequiredService<IKrediKartiService>().Temizle();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // If there is no back entry, the page navigates to HomePage and clears the stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    private void Yeni_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.OturumYok) return;
        App.Services.GetRequiredService<INavigationService>().Navigate<KrediKartiFormPage>();
    }

    private void Kart_Pressed(object sender, PointerRoutedEventArgs e)
    {
        // Only elements whose Tag is a KrediKartiOzet react, and its Id becomes the navigation
        // parameter.
        if (sender is FrameworkElement fe && fe.Tag is KrediKartiOzet k)
            App.Services.GetRequiredService<INavigationService>().Navigate<KrediKartiFormPage>(k.Id);
    }

    private async Task DogrulamaAkisiAsync()
    {
        // LoadAsync may yield null, and then savedSifre is null, so every Primary click fails.
        var savedCreds = await App.Services.GetRequiredService<MineDor.Core.Abstractions.ICredentialStore>().LoadAsync();
        string? savedSifre = savedCreds?.Sifre;

        var passwordBox = new PasswordBox { PlaceholderText = "Hesap şifreniz", Width = 300 };
        var errorText = new TextBlock
        {
            Foreground = (Microsoft.UI.Xaml.Media.Brush)Microsoft.UI.Xaml.Application.Current.Resources["SystemFillColorCriticalBrush"],
            FontSize = 12,
            Margin = new Microsoft.UI.Xaml.Thickness(0, 8, 0, 0),
            Visibility = Microsoft.UI.Xaml.Visibility.Collapsed
        };
        var panel = new StackPanel { Spacing = 8, MinWidth = 320 };
        panel.Children.Add(new TextBlock { Text = "Kart bilgilerine erişmek için hesap şifrenizi girin." });
        panel.Children.Add(passwordBox);
        panel.Children.Add(errorText);

        var dialog = new ContentDialog
        {
            Title = "Şifre Doğrulama", Content = panel,
            PrimaryButtonText = "Onayla", CloseButtonText = "İptal",
            DefaultButton = ContentDialogButton.Primary, XamlRoot = XamlRoot
        };

        // ButonDili returns the dialog, which is reassigned here before the handler is attached
        // and the dialog is shown.
        dialog = MineDor.Desktop.Controls.DiyalogStili.ButonDili(
            dialog,
            MineDor.Desktop.Controls.DiyalogRol.Onay,
            MineDor.Desktop.Controls.DiyalogRol.Notr,
            MineDor.Desktop.Controls.DiyalogRol.Vazgec);

        dialog.PrimaryButtonClick += (s, ev) =>
        {
            if (savedSifre == null || passwordBox.Password != savedSifre) // Şifre eşleşmezse iptal et
            {
                errorText.Text = "Şifre yanlış. Tekrar deneyin.";
                errorText.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
                passwordBox.Password = string.Empty;
                // Cancelling keeps the dialog open, so ShowAsync returns Primary only after a
                // match.
                ev.Cancel = true;
            }
        };

        var result = await dialog.ShowAsync();
        // Close, Escape or a null saved password all fall through to the cancel-and-leave branch.
        if (result == ContentDialogResult.Primary && savedSifre != null)
            await ViewModel.OturumOnaylaAsync("parola");
        else
        {
            ViewModel.DogrulamayiIptalEt();
            var nav = App.Services.GetRequiredService<INavigationService>();
            if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
        }
    }
}
