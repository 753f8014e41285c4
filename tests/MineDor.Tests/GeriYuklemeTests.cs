/*
 * Integration tests for two flows through the real services and API client: opening a receipt
 * detail with its route context, and reading a transfer preview whose date is null. KurAsync
 * registers the API client and the two services, logs in as patron and returns the provider, which
 * each test disposes.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Views;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// İlk sürümün geri gelen yolları: makbuz detayının rota bağlamı ve tarihsiz virman önizlemesi, gerçek
/// servis ve API istemcisiyle API stand-in'ine karşı.
/// </summary>
public sealed class GeriYuklemeTests() : YerelKlasorluTest("minedor-gy-")
{
    /// <summary>
    /// Every test gets its own container and login, and the caller owns the returned provider.
    /// </summary>
    private static async Task<ServiceProvider> KurAsync()
    {
        var s = new ServiceCollection();
        s.ApiKabi();
        s.AddSingleton<ITahsilatMakbuzService, TahsilatMakbuzService>();
        s.AddSingleton<IGelistiriciService, GelistiriciService>();
        var sp = s.BuildServiceProvider();
        await TestOrtami.GirisAsync(sp, "patron", "patron123");
        return sp;
    }

    [Fact]
    public async Task Makbuz_detayi_kesen_firma_icin_acilir_etkin_kurumu_bilir()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("GET /pos/tahsilat-makbuz/52", new
        {
            id = 52, tip = 0, cariKod = "120.01.002", cariUnvan = "Kuzey Gıda", tutar = 500, seri = "MK", sira = 9,
            durum = "AKTIF", olusturmaT = "2026-12-02T09:00:00", teslimDurumu = "BEKLIYOR",
        });
        // The view model is created from the container, so it gets the real receipt service.
        var vm = ActivatorUtilities.CreateInstance<TahsilatMakbuzDetayViewModel>(sp);

        // Sayfanın SetRouteContext'i gibi: kesen firma rota bağlamından, etkin kurum ana sayfadan.
        await vm.SetRouteContext(52, "GR Ankara", MainPage.AktifKurum(null!));

        // The issuing firm comes from the route value, while the active institution is the static
        // firm title returned by MainPage.AktifKurum.
        Assert.Null(vm.ErrorMessage);
        Assert.Equal("Kuzey Gıda", vm.Detay!.Baslik);
        Assert.Equal("GR Ankara", vm.KesilenFirma);
        Assert.Equal(LorrelinStaticInfo.FirmaUnvan, vm.AktifKurum);
    }

    [Fact]
    public async Task Virman_onizlemesi_tarihsiz_gelirse_tarih_bos_okunur()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("POST /belge/cari-virman/onizleme", new
        {
            musteriKod = "120.01.001", musteriUnvan = "Deneme Ticaret Ltd.", tedarikciKod = "320.01.001", tedarikciUnvan = "Deneme Ticaret Ltd.",
            musteriAlacak = true, musteriBakiyeOnce = 1500, tedarikciBakiyeOnce = -1500, musteriBakiyeSonra = 0, tedarikciBakiyeSonra = 0,
            tutar = 1500, tarih = (string?)null, seri = "X", uygulanabilir = true,
        });

        // The preview is posted for a customer and supplier code pair with no date.
        var on = await sp.GetRequiredService<IGelistiriciService>()
            .CariVirmanOnizleAsync(new CariVirmanIstek("120.01.001", "320.01.001"));

        Assert.Equal(1500m, on.Tutar);
        // A null date in the JSON is read as a null Tarih, not a default date, while the amount
        // still parses.
        Assert.Null(on.Tarih);
    }
}
