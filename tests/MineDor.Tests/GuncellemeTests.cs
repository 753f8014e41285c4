/*
 * Tests the update check end to end: a development settings file points Updates:Url at an empty
 * release folder, Velopack runs with a locator that reports an installed 1.0.0 copy, and
 * IUpdateService is taken from the app's own container. The check must find nothing in the empty
 * folder, then report 1.1.0 once a release feed for the current OS channel is written there.
 * Dispose deletes the settings file before the base cleanup.
 */
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Desktop;
using MineDor.Desktop.Services;
using Velopack;
using Velopack.Locators;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Güncelleme: Program.Main ilk iş olarak VelopackApp.Build().Run() çağırır; App'in kabındaki
/// VelopackUpdateService Updates:Url'deki sürüm klasörünü denetler. Geliştirme kopyası kurulu sayılmaz
/// (denetim yapılmaz): konum bilgisi burada kurulu bir 1.0.0 kopyasınınkidir.
/// </summary>
public sealed class GuncellemeTests() : YerelKlasorluTest("minedor-guncelleme-")
{
    /// <summary>
    /// Settings file beside the test binaries, so the app's container picks up the Updates:Url
    /// written here.
    /// </summary>
    private readonly string _gelistirmeAyari = Path.Combine(AppContext.BaseDirectory, "appsettings.Development.json");

    public override void Dispose()
    {
        // Deleting may fail when the file was never written; the error is ignored so the base
        // cleanup still runs.
        try { File.Delete(_gelistirmeAyari); } catch { }
        base.Dispose();
    }

    [Fact]
    public async Task Denetim_bos_surum_klasorunde_guncelleme_bulmaz_yayimlanan_yeni_surumu_bulur()
    {
        var surumler = Directory.CreateDirectory(Path.Combine(_kok, "surumler")).FullName;
        var paketler = Directory.CreateDirectory(Path.Combine(_kok, "paketler")).FullName;
        File.WriteAllText(_gelistirmeAyari, JsonSerializer.Serialize(new { Updates = new { Url = surumler } }));
        // The locator reports MineDor 1.0.0 as installed, with its packages in the temporary
        // folder.
        VelopackApp.Build().SetLocator(new TestVelopackLocator("MineDor", "1.0.0", paketler, null)).Run();
        var guncelleme = App.BuildServiceProvider().GetRequiredService<IUpdateService>();

        Assert.True(guncelleme.IsInstalled);
        Assert.Null(await guncelleme.CheckAsync());

        // Klasöre 1.1.0 yayımlanınca aynı denetim onu bildirir.
        var kanal = OperatingSystem.IsWindows() ? "win" : OperatingSystem.IsMacOS() ? "osx" : "linux";
        // The feed file name carries the channel of the OS the test runs on.
        File.WriteAllText(Path.Combine(surumler, $"releases.{kanal}.json"),
            """{"Assets":[{"PackageId":"MineDor","Version":"1.1.0","Type":"Full","FileName":"MineDor-1.1.0-full.nupkg","Size":1}]}""");
        // 1.1.0 is newer than the located 1.0.0, so the same service now returns it.
        Assert.Equal("1.1.0", (await guncelleme.CheckAsync())?.Version);
    }
}
