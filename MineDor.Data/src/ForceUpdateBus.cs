using System.Threading;
using MineDor.Core.Abstractions;

namespace MineDor.Data;

/// <summary>
/// Dedupes force-update notifications — the first push wins, subsequent signals are dropped.
/// Singleton.
/// </summary>
public sealed class ForceUpdateBus : IForceUpdateBus
{
    private int _fired;

    public event EventHandler<ForceUpdateInfo>? Notified;

    public void Publish(ForceUpdateInfo info)
    {
        // Exchange sets the flag and returns the old value atomically, so exactly one Publish ever
        // raises the event, even when calls race. The latch never resets.
        if (Interlocked.Exchange(ref _fired, 1) != 0) return;
        // Handlers attached after the first Publish never hear of it.
        Notified?.Invoke(this, info);
    }
}
