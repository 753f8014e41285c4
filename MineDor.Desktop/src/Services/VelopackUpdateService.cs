/*
 * Wraps Velopack's UpdateManager, pointed at the Updates:Url setting. If the URL is missing or the
 * manager cannot be created, _mgr stays null. In that case IsInstalled returns false, CheckAsync
 * returns null, and downloading or applying does nothing. Callers run CheckAsync, then
 * DownloadAsync, then ApplyAndRestart or ApplyOnExit, and pass the same PendingUpdate through,
 * since it carries the UpdateInfo the later steps need.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Velopack;

namespace MineDor.Desktop.Services;

public sealed class PendingUpdate
{
    /// <summary>
    /// Info is internal, so code outside this assembly sees only the version string, while the
    /// service reads the Velopack data.
    /// </summary>
    internal UpdateInfo Info { get; }
    public string Version { get; }

    internal PendingUpdate(UpdateInfo info)
    {
        Info = info;
        Version = info.TargetFullRelease.Version.ToString();
    }
}

public sealed class VelopackUpdateService : IUpdateService
{
    private readonly UpdateManager? _mgr;
    private readonly ILogger<VelopackUpdateService> _log;

    public VelopackUpdateService(IConfiguration cfg, ILogger<VelopackUpdateService> log)
    {
        _log = log;
        var url = cfg["Updates:Url"];
        if (string.IsNullOrWhiteSpace(url))
        {
            _log.LogInformation("Updates:Url tanimli degil; otomatik guncelleme devre disi.");
            return;
        }
        try
        {
            // A failure here is logged and swallowed, so the app starts with updates turned off
            // instead of crashing.
            _mgr = new UpdateManager(url);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "UpdateManager olusturulamadi.");
        }
    }
    public bool IsInstalled => _mgr?.IsInstalled ?? false;

    public async Task<PendingUpdate?> CheckAsync(CancellationToken ct = default)
    {
        // Update checks also run only for an installed app, so a build that is not installed never
        // contacts the feed.
        if (_mgr is null || !_mgr.IsInstalled)
        {
            return null;
        }

        try
        {
            // Exceptions become null, just like a result of no update, so callers cannot tell a
            // failed check from an up-to-date app.
            var info = await _mgr.CheckForUpdatesAsync().ConfigureAwait(false);
            return info is null ? null : new PendingUpdate(info);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Guncelleme kontrolu basarisiz.");
            return null;
        }
    }

    /// <summary>
    /// Unlike CheckAsync, this method does not catch download failures, so they reach the caller.
    /// Velopack reports progress as a whole-number percentage.
    /// </summary>
    public Task DownloadAsync(PendingUpdate update, Action<int>? progress = null, CancellationToken ct = default)
    {
        if (_mgr is null)
        {
            return Task.CompletedTask;
        }

        return _mgr.DownloadUpdatesAsync(update.Info, progress);
    }

    public void ApplyAndRestart(PendingUpdate update)
    {
        // Velopack applies the update and restarts the app, so code after this call should not be
        // expected to run.
        _mgr?.ApplyUpdatesAndRestart(update.Info);
    }

    public void ApplyOnExit(PendingUpdate update)
    {
        // Velopack waits for the app to exit, then applies the update silently without starting it
        // again.
        _mgr?.WaitExitThenApplyUpdates(update.Info, silent: true, restart: false);
    }
}
