/*
 * Runs the login screen: it fills the username from settings and from an optional stored
 * credential, and sends the login through IAuthService. On success it saves the trimmed username,
 * navigates to HomePage and may also open PatronPanoPage. The constructor reads the last username
 * and the first ErrorMessage. KimligiOnDoldurAsync, called after it, fills only fields that are
 * still empty. LoginCommand's CanExecute is re-checked whenever the username, the password or
 * IsBusy changes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;
using MineDor.Desktop.Views;

namespace MineDor.Desktop.ViewModels;

public sealed partial class LoginViewModel : ObservableObject
{
    /// <summary>
    /// Settings key that is written only after a successful login, with the trimmed username.
    /// </summary>
    private const string LastUsernameKey = "LastUsername";

    private readonly IAuthService _authService;
    private readonly INavigationService _navigationService;
    private readonly ISettingsStore _settings;
    private readonly ICredentialStore _credentials;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(LoginCommand))]
    private string kullaniciAdi = string.Empty;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(LoginCommand))]
    private string sifre = string.Empty;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(LoginCommand))]
    private bool isBusy;

    [ObservableProperty]
    private string? errorMessage;

    public LoginViewModel(
        IAuthService authService,
        INavigationService navigationService,
        ISettingsStore settings,
        ICredentialStore credentials)
    {
        _authService = authService;
        _navigationService = navigationService;
        _settings = settings;
        _credentials = credentials;

        var lastUsername = _settings.Get(LastUsernameKey);

        if (!string.IsNullOrEmpty(lastUsername))
        {
            KullaniciAdi = lastUsername;
        }

        // ErrorMessage starts as whatever GirisUyariBus.Tuket returns.
        ErrorMessage = GirisUyariBus.Tuket();
    }

    public async Task KimligiOnDoldurAsync(CancellationToken ct = default)
    {
        try
        {
            // Any exception while loading stored credentials is swallowed and the form stays as it
            // was.
            StoredCredentials? kimlik = await _credentials.LoadAsync(ct).ConfigureAwait(true);

            if (kimlik is null)
            {
                return;
            }

            // Only empty fields are filled, so a username restored from settings or typed by the
            // user is kept.
            if (string.IsNullOrEmpty(KullaniciAdi))
            {
                KullaniciAdi = kimlik.KullaniciAdi;
            }

            if (string.IsNullOrEmpty(Sifre))
            {
                Sifre = kimlik.Sifre;
            }
        }
        catch
        {
        }
    }

    [RelayCommand(CanExecute = nameof(CanLogin))]
    private async Task LoginAsync()
    {
        // IsBusy makes CanLogin false, so a second login cannot start while this one runs.
        IsBusy = true;
        ErrorMessage = null;

        try
        {
            // The username is trimmed but the password is sent exactly as typed.
            var result = await _authService.LoginAsync(KullaniciAdi.Trim(), Sifre);

            if (result.Success)
            {
                _settings.Set(LastUsernameKey, KullaniciAdi.Trim());

                _navigationService.NavigateAndClearStack<HomePage>();

                // The pano opens automatically only when PanoyaAcilir approves the current user's
                // role and blocked operations, with no deep link and the module state Kapali.
                if (PatronAcilisi.PanoyaAcilir(
                    _authService.CurrentUser?.Rol,
                    _authService.CurrentUser?.EngellenenIslemler,
                    derinBaglantiVar: false,
                    PatronModulDurumu.Kapali))
                {
                    _navigationService.NavigateHarici<PatronPanoPage>(new PatronPanoAcilisi(Otomatik: true));
                }
            }
            else
            {
                // A failed result shows its own message. Exceptions thrown by LoginAsync are not
                // caught here; only finally resets IsBusy.
                ErrorMessage = result.ErrorMessage;
            }
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// A username or password that is empty or only whitespace disables the command.
    /// </summary>
    private bool CanLogin() => !IsBusy
        && !string.IsNullOrWhiteSpace(KullaniciAdi)
        && !string.IsNullOrWhiteSpace(Sifre);
}
