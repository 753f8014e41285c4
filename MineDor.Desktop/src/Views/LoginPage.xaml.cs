/*
 * Login page that gets its view model from the app's service container and fills stored
 * credentials on each navigation to it. Pressing Enter in the password box runs the same login
 * command as the form.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.ViewModels;
using Windows.System;

namespace MineDor.Desktop.Views;

/// <summary>Giriş ekranı: LoginViewModel'e bağlı kullanıcı adı / şifre formu.</summary>
public sealed partial class LoginPage : Page
{
    public LoginViewModel ViewModel { get; } = App.Services.GetRequiredService<LoginViewModel>();

    public LoginPage()
    {
        InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // "Bu cihazı hatırla" ile saklanan kimlik boş alanları doldurur.
        await ViewModel.KimligiOnDoldurAsync();
    }

    private void Sifre_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Checking CanExecute first means Enter does nothing while the command is disabled, as the
        // button would.
        if (e.Key == VirtualKey.Enter && ViewModel.LoginCommand.CanExecute(null))
        {
            ViewModel.LoginCommand.Execute(null);
        }
    }
}
