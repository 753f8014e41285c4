/*
 * Signs the user in against the server, keeps the current user and token, and stores credentials
 * for later starts. LoginAsync saves credentials, sets CurrentUser and CurrentToken, passes the
 * token to the token provider and raises AuthStateChanged. It then starts a background fetch of
 * the local API address. Automatic login reuses a stored token while it is still valid, and
 * otherwise logs in again with the stored username and password. Logout clears only memory, while
 * ForgetThisDeviceAsync also clears the store.
 */
using System.Net;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class AuthService : IAuthService
{
    private readonly ILorrelinApi _api;
    private readonly ICredentialStore _store;
    private readonly ITokenProvider _tokens;
    private readonly ISettingsStore _ayarlar;
    private readonly ApiRotaYoneticisi _rota;
    private User? _currentUser;

    public AuthService(ILorrelinApi api, ICredentialStore store, ITokenProvider tokens,
                       ISettingsStore ayarlar, ApiRotaYoneticisi rota)
    {
        _api = api;
        _store = store;
        _tokens = tokens;
        _ayarlar = ayarlar;
        _rota = rota;
    }

    public User? CurrentUser
    {
        get => _currentUser;
        // Each change also copies the username into CokmeGunlugu.AktifKullanici, or null on
        // sign-out.
        private set
        {
            _currentUser = value;
            CokmeGunlugu.AktifKullanici = value?.KullaniciAdi;
        }
    }
    public string? CurrentToken { get; private set; }

    public event EventHandler? AuthStateChanged;

    public async Task<LoginResult> LoginAsync(string kullaniciAdi, string sifre, CancellationToken ct = default)
    {
        try
        {
            var response = await _api.LoginAsync(
                new LoginRequestDto(kullaniciAdi, sifre, "pritelix_windows"),
                ct).ConfigureAwait(false);

            // Basarili is compared with true, so a null value counts as a failed login.
            if (response.Basarili != true)
                return LoginResult.Fail("Kullanıcı adı veya şifre hatalı.", 401);

            var user = DtoMapping.ToDomain(response);
            if (user is null)
                return LoginResult.Fail("Sunucudan eksik kullanıcı bilgisi geldi.");

            // An empty or unparsable expiry stays null, which TryAutoLoginSonucAsync treats as a
            // token that never expires.
            DateTimeOffset? sonKullanma = null;
            if (!string.IsNullOrEmpty(response.TokenSonKullanma)
                && DateTimeOffset.TryParse(response.TokenSonKullanma, out var parsed))
                sonKullanma = parsed;

            var kaydedilecek = new StoredCredentials(
                kullaniciAdi, sifre,
                response.Token,
                sonKullanma,
                user);

            // Saving comes before any state change. If the store throws, the final catch reports
            // an unexpected error and the current user and token are left as they were.
            await _store.SaveAsync(kaydedilecek, ct).ConfigureAwait(false);

            CurrentUser = user;
            CurrentToken = response.Token;

            _tokens.Set(response.Token);

            AuthStateChanged?.Invoke(this, EventArgs.Empty);
            YerelApiKesfiBaslat();
            return LoginResult.Ok(user);
        }
        catch (Refit.ApiException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
        {
            return LoginResult.Fail("Kullanıcı adı veya şifre hatalı.", 401);
        }
        catch (Refit.ApiException ex) when (ex.StatusCode == HttpStatusCode.Forbidden)
        {
            return LoginResult.Fail(HataBildir.Mesaj(ex), 403);
        }
        catch (Refit.ApiException ex)
        {
            return LoginResult.Fail(HataBildir.Mesaj(ex), (int)ex.StatusCode);
        }
        catch (Exception ex) when (ApiHata.AgHatasiZinciri(ex))
        {
            return LoginResult.Fail(HataBildir.Mesaj(ex));
        }
        catch (Exception ex) when (ApiHata.IptalZinciri(ex))
        {
            return LoginResult.Fail("İstek zaman aşımına uğradı. İnternet bağlantını kontrol et.");
        }
        catch (Exception ex)
        {
            return LoginResult.Fail($"Beklenmedik hata: {HataBildir.Mesaj(ex)}");
        }
    }

    public async Task<User?> TryAutoLoginAsync(CancellationToken ct = default) =>
        (await TryAutoLoginSonucAsync(ct).ConfigureAwait(false)).User;

    public async Task<LoginResult> TryAutoLoginSonucAsync(CancellationToken ct = default)
    {
        var stored = await _store.LoadAsync(ct).ConfigureAwait(false);
        if (stored is null) return LoginResult.Fail(string.Empty, 401);

        // The stored token is reused if it is non-empty and either has no expiry or expires more
        // than a minute from now. One expiring in 30 seconds falls through to a fresh LoginAsync
        // with the stored password.
        if (!string.IsNullOrEmpty(stored.Token) &&
            (stored.TokenSonKullanma is not { } sonKullanma ||
             sonKullanma > DateTimeOffset.UtcNow.AddMinutes(1)))
        {
            CurrentUser = stored.User;
            CurrentToken = stored.Token;
            _tokens.Set(stored.Token);
            AuthStateChanged?.Invoke(this, EventArgs.Empty);
            YerelApiKesfiBaslat();
            return LoginResult.Ok(CurrentUser);
        }

        return await LoginAsync(stored.KullaniciAdi, stored.Sifre, ct).ConfigureAwait(false);
    }

    public async Task<LoginResult> TryReloginAsync(CancellationToken ct = default)
    {
        try
        {
            var stored = await _store.LoadAsync(ct).ConfigureAwait(false);
            if (stored is null) return LoginResult.Fail("Bu cihazda kayıtlı kimlik yok.");
            return await LoginAsync(stored.KullaniciAdi, stored.Sifre, ct).ConfigureAwait(false);
        }
        catch (Exception) when (ct.IsCancellationRequested) { throw; }
        catch (Exception ex)
        {
            return LoginResult.Fail($"Kayıtlı kimlik okunamadı: {HataBildir.Mesaj(ex)}");
        }
    }

    /// <summary>
    /// Stored credentials are kept, so a later automatic login can sign in again.
    /// </summary>
    public Task LogoutAsync(CancellationToken ct = default)
    {
        CurrentUser = null;
        CurrentToken = null;
        _tokens.Set(null);
        AuthStateChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public async Task ForgetThisDeviceAsync(CancellationToken ct = default)
    {
        CurrentUser = null;
        CurrentToken = null;
        _tokens.Set(null);
        // The store is cleared before AuthStateChanged fires, so handlers already see no saved
        // credentials.
        await _store.ClearAsync(ct).ConfigureAwait(false);
        AuthStateChanged?.Invoke(this, EventArgs.Empty);
    }

    private void YerelApiKesfiBaslat()
    {
        // Runs on the thread pool without the caller's token and swallows every exception, so
        // login never waits on it or fails because of it. Settings are written only when they
        // change, with null saved as an empty string, while the raw values go to _rota.
        _ = Task.Run(async () =>
        {
            try
            {
                var adres = await _api.YerelApiAdresiGetirAsync().ConfigureAwait(false);
                var url = adres.Url ?? string.Empty;
                var anahtar = adres.Anahtar ?? string.Empty;

                if (_ayarlar.Get("YerelApiUrl") != url)
                    _ayarlar.Set("YerelApiUrl", url);
                if (_ayarlar.Get("YerelApiAnahtar") != anahtar)
                    _ayarlar.Set("YerelApiAnahtar", anahtar);

                await _rota.YerelAdresGuncelleAsync(adres.Url, adres.Anahtar).ConfigureAwait(false);
            }
            catch { }
        });
    }

}
