namespace MineDor.Core.Abstractions;

/// <summary>
/// "Bu cihazı hatırla": kayıtlı giriş bilgilerinin yüklenmesi, saklanması ve silinmesi.
/// </summary>
public interface ICredentialStore
{
    /// <summary>
    /// Returns null when nothing is stored; SaveAsync overwrites and ClearAsync removes the stored
    /// credentials.
    /// </summary>
    Task<Auth.StoredCredentials?> LoadAsync(CancellationToken ct = default);
    Task SaveAsync(Auth.StoredCredentials credentials, CancellationToken ct = default);
    Task ClearAsync(CancellationToken ct = default);
}
