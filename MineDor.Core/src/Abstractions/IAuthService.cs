using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Login akışı: kullanıcı adı/şifre → token + User. AuthStateChanged event'i
/// oturum durumu değiştiğinde tetiklenir.
/// </summary>
public interface IAuthService
{
    /// <summary>
    /// Both null while no session is open; read them again after AuthStateChanged fires rather than
    /// caching them.
    /// </summary>
    User? CurrentUser { get; }
    string? CurrentToken { get; }

    /// <summary>
    /// Raised when the session state changes, so login, logout and relogin results should be
    /// followed through this event.
    /// </summary>
    event EventHandler? AuthStateChanged;

    /// <summary>
    /// Returns a LoginResult even when login is refused, so callers check the result instead of
    /// expecting an exception for wrong credentials.
    /// </summary>
    Task<LoginResult> LoginAsync(string kullaniciAdi, string sifre, CancellationToken ct = default);

    /// <summary>Kayıtlı bilgiyle servis oturumu kurar. Başarılıysa User, değilse null.</summary>
    Task<User?> TryAutoLoginAsync(CancellationToken ct = default);

    /// <summary>Açılış sessiz login — sonucu LoginResult olarak döndürür.</summary>
    Task<LoginResult> TryAutoLoginSonucAsync(CancellationToken ct = default);

    /// <summary>Oturum süresi dolduğunda yeniden giriş dener.</summary>
    Task<LoginResult> TryReloginAsync(CancellationToken ct = default);

    /// <summary>
    /// Ends only the session; stored credentials stay, unlike ForgetThisDeviceAsync, which also
    /// deletes them.
    /// </summary>
    Task LogoutAsync(CancellationToken ct = default);

    /// <summary>"Bu cihazı unut": oturumu kapatır ve cihazda kayıtlı giriş bilgilerini siler.</summary>
    Task ForgetThisDeviceAsync(CancellationToken ct = default);
}
