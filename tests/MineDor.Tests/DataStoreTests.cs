/*
 * Tests for the local data stores: the DI registrations, the JSON settings file, the disk stock
 * metadata cache, the in-memory token holder and the force-update bus. A second instance reading
 * what the first one wrote shows that values persist through the file, not through shared memory.
 * The base class points local application data at a temporary folder, and Dosya builds paths under
 * it so tests can plant broken files or check for deleted ones.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;
using MineDor.Data;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Veri depoları (002): ayar dosyası, stok metadata önbelleği, token ve zorunlu güncelleme yolu.
/// Depolar yolu LocalApplicationData'dan alır; Linux'ta bu XDG_DATA_HOME'dur, her test geçici bir klasöre yönlendirir.
/// </summary>
public sealed class DataStoreTests() : YerelKlasorluTest("minedor-ds-")
{

    /// <summary>
    /// The folder is looked up at call time, so it follows the per-test folder.
    /// </summary>
    private string Dosya(string ad) =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MineDor", ad);

    [Fact]
    public void Kayitlar_HerDepoTekSingleton()
    {
        // Each store interface must be registered exactly once, as a singleton, with the listed
        // implementation type.
        var services = new ServiceCollection().AddLorrelinDataServices();

        foreach (var (servis, uygulama) in new[]
        {
            (typeof(ICredentialStore), typeof(DpapiCredentialStore)),
            (typeof(ISettingsStore), typeof(JsonSettingsStore)),
            (typeof(IStokMetadataCache), typeof(DiskStokMetadataCache)),
            (typeof(ITokenProvider), typeof(InMemoryTokenProvider)),
            (typeof(IForceUpdateBus), typeof(ForceUpdateBus)),
        })
        {
            var d = Assert.Single(services, s => s.ServiceType == servis);
            Assert.Equal(ServiceLifetime.Singleton, d.Lifetime);
            Assert.Equal(uygulama, d.ImplementationType);
        }
    }

    [Fact]
    public void Ayarlar_DosyadanGeriOkunur()
    {
        // A fresh instance reading the values back shows that Set writes through to the file.
        ISettingsStore ilk = new JsonSettingsStore();
        ilk.Set("YerelApiUrl", "http://127.0.0.1:5000");
        ilk.Set("YerelApiAnahtar", "anahtar-1");

        ISettingsStore ikinci = new JsonSettingsStore();
        Assert.Equal("http://127.0.0.1:5000", ikinci.Get("YerelApiUrl"));
        Assert.Equal("anahtar-1", ikinci.Get("YerelApiAnahtar"));
        Assert.Null(ikinci.Get("yok"));
    }

    [Fact]
    public void Ayarlar_BozukDosyaBosBaslarIlkSetOnarir()
    {
        // The MineDor folder may not exist yet in a new temporary folder, so it is created before
        // the invalid JSON is written.
        Directory.CreateDirectory(Path.GetDirectoryName(Dosya("settings.json"))!);
        File.WriteAllText(Dosya("settings.json"), "{bozuk");

        // An unreadable file gives an empty store instead of an exception, and the first Set
        // rewrites the file so a new instance reads the value.
        var store = new JsonSettingsStore();
        Assert.Null(store.Get("tema"));
        store.Set("tema", "Gri");

        Assert.Equal("Gri", new JsonSettingsStore().Get("tema"));
    }

    [Fact]
    public async Task StokMetadata_DiskeYazilirSurumuyleOkunur()
    {
        IStokMetadataCache cache = new DiskStokMetadataCache();
        // With no cache file yet, load returns null.
        Assert.Null(await cache.LoadAsync());

        await cache.SaveAsync(new StokMetadataCacheEntry("v42",
            [new StokMetadataItem("STK001", "Lavabo", "Adet"), new StokMetadataItem("STK002", "Batarya", "Takım")]));

        // A new cache instance reads the version and the items back in order.
        var okunan = await new DiskStokMetadataCache().LoadAsync();
        Assert.NotNull(okunan);
        Assert.Equal("v42", okunan.Version);
        Assert.Equal(
            [new StokMetadataItem("STK001", "Lavabo", "Adet"), new StokMetadataItem("STK002", "Batarya", "Takım")],
            okunan.Items);
    }

    [Fact]
    public async Task StokMetadata_BozukDosyaNullVerirVeSilinir()
    {
        IStokMetadataCache cache = new DiskStokMetadataCache();
        // Invalid JSON makes load return null and delete the file.
        await File.WriteAllTextAsync(Dosya("stok_metadata.json"), "[1,");

        Assert.Null(await cache.LoadAsync());
        Assert.False(File.Exists(Dosya("stok_metadata.json")));
    }

    [Fact]
    public async Task Token_GiristeYazilirCikistaSilinir()
    {
        ITokenProvider tokens = new InMemoryTokenProvider();

        // AuthService token'ı başka bir iş parçacığında yazar; handler'lar okur.
        await Task.Run(() => tokens.Set("jwt-abc"));
        Assert.Equal("jwt-abc", tokens.Token);

        // Setting null clears the token.
        tokens.Set(null);
        Assert.Null(tokens.Token);
    }

    [Fact]
    public void ForceUpdate_YalnizIlkBildirimYayinlanir()
    {
        IForceUpdateBus bus = new ForceUpdateBus();
        var gelenler = new List<ForceUpdateInfo>();
        bus.Notified += (_, info) => gelenler.Add(info);

        // Only the first notice is raised; the second, with a higher version, is dropped.
        bus.Publish(new ForceUpdateInfo("Güncelleme gerekli", "https://example.invalid/guncelle", "2.0.0"));
        bus.Publish(new ForceUpdateInfo("İkinci", "https://example.invalid/x", "3.0.0"));

        Assert.Equal("2.0.0", Assert.Single(gelenler).MinSurum);
    }
}
