namespace MineDor.Core.Abstractions;

/// <summary>
/// Zorunlu güncelleme bildirimlerinin yayınlandığı olay yolu.
/// </summary>
public interface IForceUpdateBus
{
    /// <summary>
    /// Subscribers receive every ForceUpdateInfo passed to Publish; subscribe before publishing
    /// starts or earlier notices are missed.
    /// </summary>
    event EventHandler<ForceUpdateInfo>? Notified;
    void Publish(ForceUpdateInfo info);
}
