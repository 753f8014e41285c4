using System.IO;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;

namespace MineDor.Data;

/// <summary>
/// Windows-only credential persistence using DPAPI (CurrentUser scope).
/// The ciphertext is stored at %LocalAppData%\MineDor\credentials.dat;
/// only the same Windows user account can decrypt it.
/// </summary>
[SupportedOSPlatform("windows")]
public sealed class DpapiCredentialStore : ICredentialStore
{
    // App-scoped entropy: makes it harder for a sibling Windows program running
    // under the same user to decrypt the blob without also knowing this string.
    private static readonly byte[] Entropy =
        Encoding.UTF8.GetBytes("MineDor-Windows-CredentialStore-v1");

    private static readonly JsonSerializerOptions JsonOpts = new()
    {
        Converters = { new ReadOnlySetStringConverter() },
    };

    private readonly string _filePath;
    private readonly SemaphoreSlim _gate = new(1, 1);

    /// <summary>
    /// Creates the folder up front so later reads and writes never fail on a missing directory. The
    /// path is fixed per Windows user, so instances share one file.
    /// </summary>
    public DpapiCredentialStore()
    {
        var dir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "MineDor");
        Directory.CreateDirectory(dir);
        _filePath = Path.Combine(dir, "credentials.dat");
    }

    public async Task<StoredCredentials?> LoadAsync(CancellationToken ct = default)
    {
        // Checked before taking the gate, so a file deleted by another caller in between lands in
        // the catch and yields null.
        if (!File.Exists(_filePath)) return null;

        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            var protectedBytes = await File.ReadAllBytesAsync(_filePath, ct).ConfigureAwait(false);
            // Throws if the blob was written by another Windows user, with different entropy, or
            // is damaged. All such cases reach the catch below.
            var plain = ProtectedData.Unprotect(protectedBytes, Entropy, DataProtectionScope.CurrentUser);
            return JsonSerializer.Deserialize<StoredCredentials>(plain, JsonOpts);
        }
        catch
        {
            // Corrupted file (or a different Windows user touched it) — delete and force re-login.
            try { File.Delete(_filePath); } catch { }
            // Any failure, including cancellation, deletes the file and returns null. Callers
            // cannot tell a missing file from an unreadable one.
            return null;
        }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// Overwrites the whole file in one write. The gate keeps a concurrent LoadAsync from reading a
    /// half-written blob.
    /// </summary>
    public async Task SaveAsync(StoredCredentials credentials, CancellationToken ct = default)
    {
        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            var plain = JsonSerializer.SerializeToUtf8Bytes(credentials, JsonOpts);
            var enc = ProtectedData.Protect(plain, Entropy, DataProtectionScope.CurrentUser);
            await File.WriteAllBytesAsync(_filePath, enc, ct).ConfigureAwait(false);
        }
        finally { _gate.Release(); }
    }

    public async Task ClearAsync(CancellationToken ct = default)
    {
        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            if (File.Exists(_filePath))
            {
                try { File.Delete(_filePath); } catch { }
            }
        }
        finally { _gate.Release(); }
    }

    // Needed because IReadOnlySet<string> has no default JSON mapping; round-trip as a JSON array.
    private sealed class ReadOnlySetStringConverter : JsonConverter<IReadOnlySet<string>>
    {
        /// <summary>
        /// Reads back as a HashSet, so duplicate entries in the stored array collapse to one.
        /// </summary>
        public override IReadOnlySet<string>? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => JsonSerializer.Deserialize<HashSet<string>>(ref reader, options);

        public override void Write(Utf8JsonWriter writer, IReadOnlySet<string> value, JsonSerializerOptions options)
            => JsonSerializer.Serialize(writer, (IEnumerable<string>)value, options);
    }
}
