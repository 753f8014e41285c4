using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Müşteri hesabı sayfasının işleri: hesabı silme, şifreyi yazılan şifreye sıfırlama ve vergi numarası kuralı;
/// view model ve gerçek API istemcisiyle, API yedeğine karşı.
/// </summary>
public sealed class MusteriHesapTests() : YerelKlasorluTest("minedor-mh-")
{
    private ServiceProvider? _sp;

    public override void Dispose()
    {
        _sp?.Dispose();
        base.Dispose();
    }

    private async Task<MusteriHesapViewModel> VmAsync()
    {
        var s = new ServiceCollection();
        s.AddLogging();
        s.ApiKabi();
        _sp = s.BuildServiceProvider();
        await TestOrtami.GirisAsync(_sp, "patron", "patron123");
        return ActivatorUtilities.CreateInstance<MusteriHesapViewModel>(_sp);
    }

    private static object Satir(int id, string ad) => new { id, kullaniciAdi = ad, cariKod = "120.01", cariUnvan = "Deniz Ltd" };

    [Fact]
    public async Task Hesap_silinir_ve_liste_yeniden_yuklenir()
    {
        var vm = await VmAsync();
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7101, "deniz"), Satir(7102, "deniz2") });
        await vm.ListeYukleAsync(zorla: true);
        Assert.Equal(2, vm.Hesaplar.Count);
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7102, "deniz2") });

        await vm.SilAsync(new PortalHesapOzetDto(7101, "deniz"));

        Assert.Null(vm.Hata);
        Assert.NotNull(await ApiSunucusu.SonGovdeAsync("DELETE /portal-hesap/7101"));
        Assert.Equal("deniz2", Assert.Single(vm.Hesaplar).KullaniciAdi);
    }

    [Fact]
    public async Task Sifre_yazilan_sifreye_sifirlanir_erp_istegiyle_ve_liste_yeniden_yuklenir()
    {
        var vm = await VmAsync();
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7201, "ayse") });
        await ApiSunucusu.KoyAsync("POST /portal-hesap/7201/sifre-sifirla",
            new { id = 7201, kullaniciAdi = "ayse", sifre = "k4r4", cariKod = "120.01", paylasimMetni = "ayse / k4r4" });

        await vm.SifreSifirlaAsync(new PortalHesapOzetDto(7201, "ayse"), "k4r4", erpOlustur: true);

        Assert.Null(vm.Hata);
        var govde = await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7201/sifre-sifirla");
        Assert.Equal("k4r4", govde!["sifre"]!.GetValue<string>());
        Assert.True(govde["erpOlustur"]!.GetValue<bool>());
        Assert.Equal("ayse", Assert.Single(vm.Hesaplar).KullaniciAdi);
        Assert.Contains("ERP", vm.Bilgi);
    }

    [Fact]
    public async Task Rakamsiz_vergi_numarasi_gonderilmeden_reddedilir()
    {
        var vm = await VmAsync();
        var satir = new PortalHesapSatiri(new PortalHesapListeSatiriDto(7301, "veli"));

        var hata = await vm.VergiNoEkleAsync(satir, "VKN: -", null);

        Assert.Equal("Vergi numarası boş olamaz.", hata);
        Assert.Null(await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7301/vergi-nolari"));
        Assert.False(satir.VknMesgul);
    }
}
