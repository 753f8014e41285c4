using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Müşteri hesabının taksit tavanı: kaydetme ve varsayılana dönme; view model ve gerçek API istemcisiyle, API yedeğine karşı.
/// </summary>
public sealed class TavanTests() : YerelKlasorluTest("minedor-tv-")
{
    private ServiceProvider? _sp;

    public override void Dispose()
    {
        _sp?.Dispose();
        base.Dispose();
    }

    [Fact]
    public async Task Tavan_kaydedilir_sonra_varsayilana_doner()
    {
        var s = new ServiceCollection();
        s.AddLogging();
        s.ApiKabi();
        _sp = s.BuildServiceProvider();
        await TestOrtami.GirisAsync(_sp, "patron", "patron123");
        var vm = ActivatorUtilities.CreateInstance<MusteriHesapViewModel>(_sp);
        var satir = new PortalHesapSatiri(new PortalHesapListeSatiriDto(7401, "mert")) { Tavan = new PortalTaksitTavaniDto(7401) };
        vm.TavanDialoguHazirla(satir);
        Assert.False(vm.TavanKaldirGoster);

        await ApiSunucusu.KoyAsync("POST /portal-hesap/7401/taksit-tavani",
            new { kullaniciId = 7401, genel = new { maxTaksit = 6, suresiz = true } });
        vm.TavanSeciliTaksit = 6;
        vm.TavanSuresiz = true;
        Assert.True(await vm.TavanKaydetAsync());
        var kayit = await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7401/taksit-tavani");
        Assert.True(kayit!["tanimli"]!.GetValue<bool>());
        Assert.Equal(6, kayit["maxTaksit"]!.GetValue<int>());
        Assert.True(kayit["suresiz"]!.GetValue<bool>());
        Assert.True(vm.TavanKaldirGoster);

        await ApiSunucusu.KoyAsync("POST /portal-hesap/7401/taksit-tavani", new { kullaniciId = 7401 });
        Assert.True(await vm.TavanKaldirAsync());
        var donus = await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7401/taksit-tavani");
        Assert.False(donus!["tanimli"]!.GetValue<bool>());
        Assert.Equal(0, donus["maxTaksit"]!.GetValue<int>());
        Assert.False(donus["suresiz"]!.GetValue<bool>());
        Assert.False(vm.TavanKaldirGoster);
        Assert.Null(vm.TavanDialogHatasi);
        Assert.Equal("Taksit tavanı varsayılana döndürüldü.", vm.Bilgi);
    }
}
