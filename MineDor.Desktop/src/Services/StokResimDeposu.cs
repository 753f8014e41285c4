using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Media.Imaging;
using MineDor.Core.Util;
using Windows.Storage.Streams;

namespace MineDor.Desktop.Services;

/// <summary>
/// Stok resimlerini getirir ve önbelleğe alır: önce bellek, sonra disk, en sonda ağ. Aynı yol için aynı anda
/// başlayan çağrılar tek indirmeyi paylaşır; başarılı sonuçlar ve kalıcı başarısızlıklar bu oturum boyunca
/// akılda tutulur ("bulunamadı" her seferinde yeniden sorulmaz); indirilen baytlar diske yazılır, böylece her
/// resim bir kez iner. Geçici hatalar akılda tutulmaz, bir sonraki çağrıda yeniden denenir.
/// </summary>
public sealed class StokResimDeposu
{
    // Disk önbelleği LocalApplicationData altında tutulur. Dosya adı göreli yolun SHA-256 özetinin ilk 16 hanesidir.
    private static readonly string DiskKlasor = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MineDor", "stok-resim");

    private IHttpClientFactory _istemciFabrikasi;
    private readonly ConcurrentDictionary<string, BitmapImage> _ram = new(StringComparer.Ordinal);
    private readonly ConcurrentDictionary<string, bool> _kalici = new(StringComparer.Ordinal);
    private readonly ConcurrentDictionary<string, Task<BitmapImage?>> _ucustakiler = new(StringComparer.Ordinal);
    private int _cozucuUyarisiYazildi;

    public StokResimDeposu(IHttpClientFactory fabrika) => _istemciFabrikasi = fabrika;

    /// <summary>Stok kodu ve resim damgasına göre resmi getirir; yol çözülemezse ya da resim kalıcı olarak yoksa null döner.</summary>
    public Task<BitmapImage?> ResimAsync(string stokKodu, string? resimDamga)
    {
        var yol = StokResimYolu.Goreli(stokKodu, resimDamga);
        if (yol is null) return Task.FromResult<BitmapImage?>(null);

        if (_ram.TryGetValue(yol, out var hazir)) return Task.FromResult<BitmapImage?>(hazir);
        if (_kalici.ContainsKey(yol)) return Task.FromResult<BitmapImage?>(null);

        // Concurrent callers for the same path receive the one stored task, so a picture is
        // fetched once at a time.
        return _ucustakiler.GetOrAdd(yol, GetirAsync);
    }

    private async Task<BitmapImage?> GetirAsync(string yol)
    {
        try
        {
            // Disk is tried before the network. The awaits keep the captured context because the
            // BitmapImage built later is a XAML object tied to the thread that created it.
            var bayt = DisktenOku(yol) ?? await AgdanIndirAsync(yol).ConfigureAwait(true);
            if (bayt is null) return null; // geçici sonuç — kalıcı listeye alınmaz, sonraki fırsat yeniden dener

            var resim = await GorseleCevirAsync(bayt).ConfigureAwait(true);
            if (resim is null)
            {
                // Unlike the preview path, a decode failure here is remembered for the session, so
                // these bytes are never decoded again.
                _kalici[yol] = true; // indirilebildi ama çözülemedi — bu oturumda yeniden denenmez
                CozucuUyarisiniBirKezYaz(bayt.Length);
                return null;
            }

            _ram[yol] = resim;
            return resim;
        }
        catch
        {
            return null; // her hata yer tutucuya dönüşür
        }
        finally
        {
            // Removing the in-flight entry lets later calls be answered from _ram or _kalici, or
            // retried after a transient failure.
            _ucustakiler.TryRemove(yol, out _);
        }
    }

    private void CozucuUyarisiniBirKezYaz(int baytSayisi)
    {
        // Exchange sets the flag and returns its old value in one step, so even under concurrent
        // failures only the first caller writes the log entry.
        if (Interlocked.Exchange(ref _cozucuUyarisiYazildi, 1) != 0) return;
        CokmeGunlugu.Bilgi($"stok resmi cozulemedi ({baytSayisi} bayt geldi) — WebP kod cozucusu eksik olabilir " +
                           "(Microsoft.WebpImageExtension). Kalem satirlarinda yer tutucu cizilecek.");
    }

    /// <summary>Resmi indirir: 404/410 kalıcı “bulunamadı” sayılır, diğer başarısız durumlar geçicidir.</summary>
    private async Task<byte[]?> AgdanIndirAsync(string yol)
    {
        var istemci = _istemciFabrikasi.CreateClient("LorrelinStokResim");

        using var yanit = await istemci.GetAsync(yol).ConfigureAwait(true);
        // Only 404 and 410 count as a permanent "not found". Every other failure returns null
        // without being remembered.
        if (yanit.StatusCode is HttpStatusCode.NotFound or HttpStatusCode.Gone)
        {
            _kalici[yol] = true;
            return null;
        }

        if (!yanit.IsSuccessStatusCode) return null;

        var bayt = await yanit.Content.ReadAsByteArrayAsync().ConfigureAwait(true);
        // Bytes are written to disk before decoding, so an undecodable file is also kept on disk.
        DiskeYaz(yol, bayt);
        return bayt;
    }

    // ── Ön izleme — sonuç üç durumdan biridir: resim yüklendi / resim yok / hata. Ağ hatası “resim yok” sayılmaz.
    private readonly ConcurrentDictionary<string, StokOnizlemeSonucu> _onizleme = new(StringComparer.Ordinal);
    private readonly ConcurrentDictionary<string, Task<StokOnizlemeSonucu>> _onizlemeUcustakiler = new(StringComparer.Ordinal);
    private readonly Queue<string> _onizlemeSirasi = new();
    private readonly object _onizlemeKilidi = new();
    private const int OnizlemeAzami = 48;

    /// <summary>Stok kodunun resmini o anki önizleme damgasıyla getirir.</summary>
    public Task<StokOnizlemeSonucu> OnizlemeAsync(string stokKodu)
    {
        // The stamp comes from the current time, so the cache key can change as time passes and an
        // older entry then stops being looked up.
        var yol = StokResimYolu.Goreli(stokKodu, StokResimYolu.OnizlemeDamgasi(DateTimeOffset.UtcNow));
        if (yol is null) return Task.FromResult(new StokOnizlemeSonucu(StokOnizlemeDurumu.ResimYok, null));

        if (_onizleme.TryGetValue(yol, out var hazir)) return Task.FromResult(hazir);
        return _onizlemeUcustakiler.GetOrAdd(yol, OnizlemeGetirAsync);
    }

    private async Task<StokOnizlemeSonucu> OnizlemeGetirAsync(string yol)
    {
        try
        {
            var istemci = _istemciFabrikasi.CreateClient("LorrelinStokResim");
            using var yanit = await istemci.GetAsync(yol).ConfigureAwait(true);
            if (yanit.StatusCode is HttpStatusCode.NotFound or HttpStatusCode.Gone)
                return OnizlemeyiSakla(yol, new StokOnizlemeSonucu(StokOnizlemeDurumu.ResimYok, null));
            if (!yanit.IsSuccessStatusCode)
                return new StokOnizlemeSonucu(StokOnizlemeDurumu.Hata, null); // geçici — önbelleğe alınmaz, yeniden denenebilir

            var bayt = await yanit.Content.ReadAsByteArrayAsync().ConfigureAwait(true);
            var resim = await GorseleCevirAsync(bayt, null).ConfigureAwait(true);
            if (resim is null)
            {
                CozucuUyarisiniBirKezYaz(bayt.Length);
                return new StokOnizlemeSonucu(StokOnizlemeDurumu.Hata, null); // çözülemeyen içerik önbelleğe alınmaz, sonraki çağrı yeniden dener
            }
            return OnizlemeyiSakla(yol, new StokOnizlemeSonucu(StokOnizlemeDurumu.Yuklendi, resim));
        }
        catch
        {
            return new StokOnizlemeSonucu(StokOnizlemeDurumu.Hata, null);
        }
        finally
        {
            _onizlemeUcustakiler.TryRemove(yol, out _);
        }
    }

    private StokOnizlemeSonucu OnizlemeyiSakla(string yol, StokOnizlemeSonucu sonuc)
    {
        lock (_onizlemeKilidi) // bellek sınırı aşılırsa en eski girdiler atılır
        {
            // The path is queued only when it is newly added, which keeps the queue holding one
            // entry per cached key.
            if (_onizleme.TryAdd(yol, sonuc)) _onizlemeSirasi.Enqueue(yol);

            // Eviction is first in, first out. With a limit of 48, the 49th new path removes the
            // oldest one.
            while (_onizlemeSirasi.Count > OnizlemeAzami && _onizlemeSirasi.TryDequeue(out var atilan))
                _onizleme.TryRemove(atilan, out _);
        }
        return sonuc;
    }

    /// <summary>Bayt dizisini bellek akışı üzerinden bir görsel kaynağına çevirir; geçici dosya gerekmez.</summary>
    private static async Task<BitmapImage?> GorseleCevirAsync(byte[] bayt, int? decodeGenislik = OnizlemeAzami)
    {
        using var akis = new InMemoryRandomAccessStream();
        using (var yazici = new DataWriter(akis))
        {
            yazici.WriteBytes(bayt);
            await yazici.StoreAsync();
            await yazici.FlushAsync();
            // Detaching stops the disposal of the writer from also closing akis.
            yazici.DetachStream(); // yazıcıyı kapat, akışı yaşat
        }
        // After writing, the position is at the end. Without rewinding, the decoder would read
        // nothing.
        akis.Seek(0);

        var resim = new BitmapImage();
        // When no width is passed, decoding uses OnizlemeAzami (48) as the pixel width. The
        // preview passes null, which decodes at full size.
        if (decodeGenislik is { } g) resim.DecodePixelWidth = g;
        await resim.SetSourceAsync(akis);
        // A zero pixel width means the bytes could not be decoded.
        return resim.PixelWidth > 0 ? resim : null; // çözülemeyen bayt: null döner
    }

    // ——————— disk önbelleği ———————

    private static string DiskYolu(string goreliYol)
    {
        // The name is the first 16 hex characters, which are the first 8 bytes of the SHA-256
        // hash. The same relative path always maps to the same file.
        var ozet = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(goreliYol)))[..16];
        return Path.Combine(DiskKlasor, ozet + ".img");
    }

    private static byte[]? DisktenOku(string goreliYol)
    {
        try
        {
            var yol = DiskYolu(goreliYol);
            // Any read error counts as a cache miss, and the caller falls through to the network.
            return File.Exists(yol) ? File.ReadAllBytes(yol) : null;
        }
        catch
        {
            return null;
        }
    }

    private static void DiskeYaz(string goreliYol, byte[] bayt)
    {
        try
        {
            Directory.CreateDirectory(DiskKlasor);
            var yol = DiskYolu(goreliYol);
            // The file is written under a temporary name and then moved over the target, so a
            // reader never sees a half-written cache file.
            var gecici = yol + ".tmp";
            File.WriteAllBytes(gecici, bayt);
            File.Move(gecici, yol, overwrite: true);
        }
        catch
        {
            // disk önbelleği isteğe bağlıdır — yazamamak resmi engellemez
        }
    }
}

public sealed record StokOnizlemeSonucu(StokOnizlemeDurumu Durum, BitmapImage? Resim);
