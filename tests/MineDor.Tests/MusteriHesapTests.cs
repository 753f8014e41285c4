/*
 * Integration tests for MusteriHesapViewModel against the real API client: deleting an account,
 * resetting a password to a typed value, rejecting a tax number with no digits before any request,
 * and saving and then clearing an installment cap. VmAsync builds the container, logs in as patron
 * and creates the view model, keeping the provider in a field so Dispose can release it. Each test
 * first puts the list or action response on its route, calls the view model, then checks the
 * request body the API received along with the view model's list and messages.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Müşteri hesabı sayfasının işleri: hesabı silme, şifreyi yazılan şifreye sıfırlama, vergi numarası kuralı ve
/// taksit tavanını kaydedip varsayılana döndürme;
/// view model ve gerçek API istemcisiyle, API yedeğine karşı.
/// </summary>
public sealed class MusteriHesapTests() : YerelKlasorluTest("minedor-mh-")
{
    /// <summary>
    /// Set by VmAsync; stays null if a test fails before building it.
    /// </summary>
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

    /// <summary>
    /// One list row with the given id and user name; the account code and title are fixed.
    /// </summary>
    private static object Satir(int id, string ad) => new { id, kullaniciAdi = ad, cariKod = "120.01", cariUnvan = "Deniz Ltd" };

    [Fact]
    public async Task Hesap_silinir_ve_liste_yeniden_yuklenir()
    {
        var vm = await VmAsync();
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7101, "deniz"), Satir(7102, "deniz2") });
        await vm.ListeYukleAsync(zorla: true);
        Assert.Equal(2, vm.Hesaplar.Count);
        // The next list response no longer has 7101, so the list after the delete must hold one
        // row.
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7102, "deniz2") });

        // The delete sends DELETE for the id and then reloads the list.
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

        // erpOlustur goes into the request body next to the typed password.
        await vm.SifreSifirlaAsync(new PortalHesapOzetDto(7201, "ayse"), "k4r4", erpOlustur: true);

        Assert.Null(vm.Hata);
        var govde = await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7201/sifre-sifirla");
        Assert.Equal("k4r4", govde!["sifre"]!.GetValue<string>());
        Assert.True(govde["erpOlustur"]!.GetValue<bool>());
        Assert.Equal("ayse", Assert.Single(vm.Hesaplar).KullaniciAdi);
        // The info message mentions ERP when the ERP request was asked for.
        Assert.Contains("ERP", vm.Bilgi);
    }

    [Fact]
    public async Task Acilan_hesap_sonuc_kapaninca_listede_gorunur()
    {
        var vm = await VmAsync();
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7501, "deniz") });
        await vm.ListeYukleAsync();
        await ApiSunucusu.KoyAsync("GET /portal-hesap/oneri", new { cariKod = "120.02", oneri = "ege" });
        await ApiSunucusu.KoyAsync("POST /portal-hesap",
            new { id = 7502, kullaniciAdi = "ege", sifre = "e9e9", cariKod = "120.02", paylasimMetni = "ege / e9e9" });
        vm.CariSec(new CariDto("120.02", "Ege Yapı", null, null, null, null, null, null, null, null, null, null));
        await vm.OlusturAsync();
        Assert.NotNull(vm.Sonuc);
        // The list with the new account is put in place only after creation, so it can only show
        // up through a later reload.
        await ApiSunucusu.KoyAsync("GET /portal-hesap/liste", new[] { Satir(7501, "deniz"), Satir(7502, "ege") });

        // Closing the result starts a list reload without waiting for it, so the loop polls
        // ListeYukleniyor for up to 250 × 20 ms = 5 s.
        vm.SonucuKapat();
        for (var i = 0; vm.ListeYukleniyor && i < 250; i++) await Task.Delay(20);

        Assert.Equal(new[] { "deniz", "ege" }, vm.Hesaplar.Select(h => h.KullaniciAdi));
    }

    [Fact]
    public async Task Rakamsiz_vergi_numarasi_gonderilmeden_reddedilir()
    {
        var vm = await VmAsync();
        var satir = new PortalHesapSatiri(new PortalHesapListeSatiriDto(7301, "veli"));

        // 'VKN: -' has no digits, so it is rejected locally with the empty-number message and no
        // POST is made.
        var hata = await vm.VergiNoEkleAsync(satir, "VKN: -", null);

        Assert.Equal("Vergi numarası boş olamaz.", hata);
        Assert.Null(await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7301/vergi-nolari"));
        // The busy flag is not left set after the early rejection.
        Assert.False(satir.VknMesgul);
    }

    [Fact]
    public async Task Tavan_kaydedilir_sonra_varsayilana_doner()
    {
        var vm = await VmAsync();
        // The row's cap carries only the user id, so the remove option starts hidden.
        var satir = new PortalHesapSatiri(new PortalHesapListeSatiriDto(7401, "mert")) { Tavan = new PortalTaksitTavaniDto(7401) };
        vm.TavanDialoguHazirla(satir);
        Assert.False(vm.TavanKaldirGoster);

        await ApiSunucusu.KoyAsync("POST /portal-hesap/7401/taksit-tavani",
            new { kullaniciId = 7401, genel = new { maxTaksit = 6, suresiz = true } });
        // Choosing 6 with Suresiz makes the saved body tanimli true, with maxTaksit 6.
        vm.TavanSeciliTaksit = 6;
        vm.TavanSuresiz = true;
        Assert.True(await vm.TavanKaydetAsync());
        var kayit = await ApiSunucusu.SonGovdeAsync("POST /portal-hesap/7401/taksit-tavani");
        Assert.True(kayit!["tanimli"]!.GetValue<bool>());
        Assert.Equal(6, kayit["maxTaksit"]!.GetValue<int>());
        Assert.True(kayit["suresiz"]!.GetValue<bool>());
        Assert.True(vm.TavanKaldirGoster);

        // This answer has no general cap, so after it the remove option hides again.
        await ApiSunucusu.KoyAsync("POST /portal-hesap/7401/taksit-tavani", new { kullaniciId = 7401 });
        // Removing posts to the same route with tanimli false and zero values, not a DELETE.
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
