namespace MineDor.Core.Abstractions;

/// <summary>Kullanıcı ayarlarının kalıcı depolaması.</summary>
public interface ISettingsStore
{
    /// <summary>
    /// Returns null for a key that has never been stored.
    /// </summary>
    string? Get(string key);
    /// <summary>
    /// value is not nullable.
    /// </summary>
    void Set(string key, string value);
}
