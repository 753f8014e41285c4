/*
 * Keeps one metadata entry as a JSON file under the user's local application data folder, with
 * loads and saves serialized through one semaphore. A file that cannot be read or deserialized is
 * deleted and reported as null, which callers see as a cache miss.
 */
using System.IO;
using System.Text.Json;
using MineDor.Core.Abstractions;

namespace MineDor.Data;

/// <summary>
/// Disk cache for the stok metadata, persisted at
/// %LocalAppData%\MineDor\stok_metadata.json.
/// </summary>
public sealed class DiskStokMetadataCache : IStokMetadataCache
{
    private readonly string _filePath;
    private readonly SemaphoreSlim _gate = new(1, 1);

    public DiskStokMetadataCache()
    {
        var dir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "MineDor");
        Directory.CreateDirectory(dir);
        _filePath = Path.Combine(dir, "stok_metadata.json");
    }

    public async Task<StokMetadataCacheEntry?> LoadAsync(CancellationToken ct = default)
    {
        // Checked before taking the gate, so a missing file returns null without waiting.
        if (!File.Exists(_filePath)) return null;
        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            var bytes = await File.ReadAllBytesAsync(_filePath, ct).ConfigureAwait(false);
            return JsonSerializer.Deserialize<StokMetadataCacheEntry>(bytes);
        }
        catch
        {
            // Reached on a read error, a parse error or cancellation during the read; a failed
            // delete is ignored.
            try { File.Delete(_filePath); } catch { }
            return null;
        }
        finally { _gate.Release(); }
    }

    public async Task SaveAsync(StokMetadataCacheEntry entry, CancellationToken ct = default)
    {
        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            var bytes = JsonSerializer.SerializeToUtf8Bytes(entry);
            await File.WriteAllBytesAsync(_filePath, bytes, ct).ConfigureAwait(false);
        }
        finally { _gate.Release(); }
    }
}
