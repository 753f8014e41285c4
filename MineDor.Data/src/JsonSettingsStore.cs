using System.Collections.Concurrent;
using System.IO;
using System.Text.Json;
using MineDor.Core.Abstractions;

namespace MineDor.Data;

/// <summary>
/// Flat key/value JSON file under %LocalAppData%\MineDor\settings.json. Thread-safe via a
/// simple per-write lock — writes are rare, so there's no need for buffered or debounced persistence.
/// </summary>
public sealed class JsonSettingsStore : ISettingsStore
{
    private readonly string _filePath;
    private readonly ConcurrentDictionary<string, string?> _cache;
    private readonly object _writeLock = new();

    public JsonSettingsStore()
    {
        var dir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "MineDor");
        Directory.CreateDirectory(dir);
        _filePath = Path.Combine(dir, "settings.json");
        _cache = LoadFromDisk();
    }

    public string? Get(string key) => _cache.TryGetValue(key, out var v) ? v : null;

    /// <summary>
    /// Null removes the key, so Get then returns null, the same as a key never set.
    /// </summary>
    public void Set(string key, string? value)
    {
        if (value is null) _cache.TryRemove(key, out _);
        else _cache[key] = value;

        // The lock keeps two writers from writing the file at once. The whole dictionary is
        // rewritten on every Set.
        lock (_writeLock)
        {
            try
            {
                // Snapshots the concurrent dictionary, so a Set from another thread may already be
                // included before its own write runs.
                var bytes = JsonSerializer.SerializeToUtf8Bytes(_cache);
                File.WriteAllBytes(_filePath, bytes);
            }
            catch
            {
                // Settings aren't critical; swallowing prevents a single write failure from
                // breaking the UI flow. The in-memory cache still reflects the new value.
            }
        }
    }

    private ConcurrentDictionary<string, string?> LoadFromDisk()
    {
        if (!File.Exists(_filePath)) return new ConcurrentDictionary<string, string?>();
        try
        {
            var bytes = File.ReadAllBytes(_filePath);
            // A file holding the JSON literal null deserializes to null and is replaced with an
            // empty dictionary.
            var dict = JsonSerializer.Deserialize<Dictionary<string, string?>>(bytes) ?? new Dictionary<string, string?>();
            return new ConcurrentDictionary<string, string?>(dict);
        }
        catch
        {
            // Unreadable or malformed settings start empty, and the file is left in place until
            // the next Set overwrites it.
            return new ConcurrentDictionary<string, string?>();
        }
    }
}
