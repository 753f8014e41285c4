/*
 * Tests the quote form's bulk-discount and collector-pricing actions through its view-model and
 * real services against the test API server, logged in as a sales user. Each test builds a form
 * with one customer and two stock lines, applies one action, then checks the count of lines
 * written and the resulting prices.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Teklif formunun Toplu İskonto ve Kollektör düğmelerinin işleri: view-model + gerçek teklif
/// servisi + gerçek API istemcisi, API stand-in'inin verdiği fiyatlarla; plasiyer olarak oturum açılır.
/// </summary>
public sealed class TeklifTests() : YerelKlasorluTest("minedor-teklif-"), IAsyncLifetime
{
    private ServiceProvider _sp = null!;

    public async Task InitializeAsync()
    {
        var s = new ServiceCollection();
        s.ApiKabi();
        s.AddSingleton<ICariService, CariService>();
        s.AddSingleton<ITeklifService, TeklifService>();
        s.AddSingleton<ITeklifTaslakService, TeklifTaslakService>();
        s.AddSingleton<IStokService, StokService>();
        s.AddSingleton<IPosService, PosService>();
        // Transient, so each resolve in IkiKalemliFormAsync yields a fresh, empty form.
        s.AddTransient<TeklifOlusturViewModel>();
        _sp = s.BuildServiceProvider();
        // Runs after the container is built; GirisAsync fails the test setup if login does not
        // succeed.
        await TestOrtami.GirisAsync(_sp, "plasiyer", "plasiyer123");
    }

    public async Task DisposeAsync() => await _sp.DisposeAsync();

    /// <summary>Cari seçili formda iki kalem: stand-in her stoka verilen fiyat ve KDV oranını döner.</summary>
    private async Task<TeklifOlusturViewModel> IkiKalemliFormAsync(params (string Kod, string Isim, double Fiyat, double Kdv)[] kalemler)
    {
        var vm = _sp.GetRequiredService<TeklifOlusturViewModel>();
        vm.CariSec(new PosCariArama("cari", "120.05.001", "Liste Yapı A.Ş.", ""));
        foreach (var k in kalemler)
        {
            // Both responses are registered before StokEkleAsync so the added line picks up this
            // price and VAT rate.
            await ApiSunucusu.KoyAsync($"GET /stoklar/{k.Kod}/fiyat", new { stokKod = k.Kod, fiyatBulundu = true, birimFiyat = k.Fiyat, kdvOrani = k.Kdv, birimAdi = "ADET" });
            await ApiSunucusu.KoyAsync($"GET /stoklar/{k.Kod}/fiyat-listeleri", Array.Empty<object>());
            await vm.StokEkleAsync(new Stok(k.Kod, k.Isim, "ADET", 10m));
        }
        return vm;
    }

    [Fact]
    public async Task TopluIskonto_fiyatli_kalemlere_uc_kademe_yazar()
    {
        var vm = await IkiKalemliFormAsync(("STK-31", "Vana 1/2", 250, 20), ("STK-32", "Dirsek 1/2", 100, 20));
        // Quantity 2 makes the second line's gross 200.
        vm.Satirlar[1].MiktarText = "2";
        Assert.True(vm.TopluIskontoVar);

        // Tiers 10%, 5% and 0%, applied in sequence to each priced line; the result is how many
        // lines were written.
        var yazilan = vm.TopluIskontoUygula(10m, 5m, 0m);

        Assert.Equal(2, yazilan);
        // 250 × 0,90 × 0,95 ve 2 × 100 × 0,90 × 0,95
        Assert.Equal(213.75m, vm.Satirlar[0].Net);
        Assert.Equal(171.00m, vm.Satirlar[1].Net);
        // Discounts are 250 − 213.75 = 36.25 and 200 − 171 = 29, shown with a leading minus sign.
        Assert.Equal("−" + TeklifOlusturViewModel.Tl(36.25m + 29m), vm.IskontoToplamText);
    }

    [Fact]
    public async Task Kollektor_agiz_basi_fiyattan_birim_fiyat_yazar()
    {
        // Stock prices are 0, so any unit price comes only from the collector decision.
        var vm = await IkiKalemliFormAsync(("KOL-5", "KOLLEKTÖR 5 AĞIZ", 0, 20), ("KOL-3", "KOLEKTÖR 3'LÜ", 0, 10));
        Assert.True(vm.KollektorVar);

        var yazilan = vm.KollektorFiyatUygula(new KollektorFiyatKarari(120m, KdvDahil: true));

        Assert.Equal(2, yazilan);
        // 5 × 120 / 1,20 ve 3 × 120 / 1,10 (kuruşa yuvarlanır)
        Assert.Equal(500m, vm.Satirlar[0].BirimFiyat);
        // 3 × 120 = 360, and 360 / 1.10 = 327.2727…, rounded to 327.27.
        Assert.Equal(327.27m, vm.Satirlar[1].BirimFiyat);
    }
}
