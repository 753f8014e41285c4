/*
 * Runs the boss (patron), management, feedback, messaging and GR screens through their real view
 * models, services and API clients. Each test calls GirisAsync, which registers the services, logs
 * in as patron and keeps the container in _sp. The test then seeds route replies with
 * ApiSunucusu.KoyAsync and creates the view model through Vm. It runs one action and checks both
 * the view-model state and the last request body, which it reads back with
 * ApiSunucusu.SonGovdeAsync. Screens whose rows would build brushes are given empty row lists, so
 * only their empty-state and header logic runs.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Data;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Patron, yönetim, geri bildirim, mesajlaşma ve GR sayfalarının işleri: her biri kendi view model'i, gerçek servisi
/// ve API istemcisiyle, testin koyduğu veriyi tutan API yedeğine karşı. Fırça (PatronFircalari) ve DispatcherQueue
/// Linux'ta açılmadığından satırlarında fırça kuran ekranlar fırçasız veriyle sürülür.
/// </summary>
public sealed class PatronYonetimTests() : YerelKlasorluTest("minedor-t12-")
{
    /// <summary>
    /// Assigned only by GirisAsync; it stays null for a test that never logs in, which the
    /// null-conditional in Dispose allows for.
    /// </summary>
    private ServiceProvider? _sp;

    public override void Dispose()
    {
        // Releases the container first, so its singletons are disposed before the base class runs
        // its own teardown.
        _sp?.Dispose();
        base.Dispose();
    }

    /// <summary>App'in kaydettiği servisler; DPAPI kimlik deposu (yalnız Windows) yerine bellekte bir depo. patron olarak girer.</summary>
    private async Task<ServiceProvider> GirisAsync()
    {
        var s = new ServiceCollection();
        s.AddLogging();
        // ApiKabi adds the API client registrations that the services below get through their
        // constructors.
        s.ApiKabi();
        s.AddSingleton<IGelistiriciService, GelistiriciService>();
        s.AddSingleton<IGeriBildirimService, GeriBildirimService>();
        s.AddSingleton<IMesajlasmaService, MesajlasmaService>();
        s.AddSingleton<IFirmaService, FirmaService>();
        s.AddSingleton<ICariService, CariService>();
        s.AddSingleton<IPatronRepository, ApiPatronRepository>();
        // A factory is needed because ApiHata.Mesaj is a method group passed as the second
        // constructor argument, and the container cannot resolve a delegate by itself.
        s.AddSingleton<IOdemePlaniRepository>(sp => new ApiOdemePlaniRepository(sp.GetRequiredService<IOdemePlaniApi>(), ApiHata.Mesaj));
        // Passes null explicitly for the second constructor argument, so the container never tries
        // to resolve that parameter.
        s.AddSingleton(sp => new GrCariHavuzu(sp.GetRequiredService<IFirmaService>(), null));
        // Kept in the field so Dispose still releases the container when an assertion later in the
        // test throws.
        _sp = s.BuildServiceProvider();
        // Logs in only after the container is built, so every test starts with an active patron
        // session.
        await TestOrtami.GirisAsync(_sp, "patron", "patron123");
        return _sp;
    }

    /// <summary>
    /// ActivatorUtilities takes constructor parameters from the container and fills the rest from
    /// ek by matching type, e.g. PatronOdemeOnerileri.Bos for the payment form.
    /// </summary>
    private static T Vm<T>(IServiceProvider sp, params object[] ek) => ActivatorUtilities.CreateInstance<T>(sp, ek);

    // ── Patron: Pano ──

    [Fact]
    public async Task Pano_konsolide_yuklenir_firma_secilince_o_firmayla_istenir()
    {
        var sp = await GirisAsync();
        // Both replies carry the same two firms, so the selector has choices and code "02" can be
        // resolved to its name for AltBaslik.
        var firmalar = new[] { new { kod = "01", ad = "Merkez" }, new { kod = "02", ad = "Şube" } };
        // Panelsiz pano: kart görünümleri fırça kurar, Linux'ta açılmaz.
        await ApiSunucusu.KoyAsync("GET /patron/pano", new { konsolide = true, firmalar, hesaplanmaUtc = "2026-01-05T09:30:00Z", paneller = Array.Empty<object>() });
        // The filtered reply has a different calculation time than the consolidated one, so a
        // changed DamgaMetni proves the stamp came from this response.
        await ApiSunucusu.KoyAsync("GET /patron/pano?firma=02", new { firma = "02", konsolide = false, firmalar, hesaplanmaUtc = "2026-01-05T09:31:00Z", paneller = Array.Empty<object>() });
        // PatronOzellikleri is given as an extra argument because it is not registered in the
        // container.
        var vm = Vm<PatronPanoViewModel>(sp, new MineDor.Core.Patron.PatronOzellikleri());

        await vm.YukleAsync();

        Assert.Null(vm.Hata);
        // In the consolidated view the firm selector is visible, there is no subtitle, and the
        // empty state shows because the reply has no panels.
        Assert.True(vm.FirmaSeciciGorunur);
        Assert.Null(vm.AltBaslik);
        Assert.StartsWith("Hesaplandı: ", vm.DamgaMetni);
        Assert.True(vm.BosGorunur);
        var konsolideDamga = vm.DamgaMetni;

        // Selecting a firm refetches the board with the firm query parameter instead of filtering
        // the consolidated data locally.
        await vm.FirmaSecAsync("02");

        Assert.Null(vm.Hata);
        Assert.Equal("Şube", vm.AltBaslik);
        // Damga firma=02 sorgusunun yanıtından gelir.
        Assert.NotEqual(konsolideDamga, vm.DamgaMetni);
    }

    // ── Patron: Ödemeler ──

    [Fact]
    public async Task Yeni_odeme_formu_kaydedilir()
    {
        var sp = await GirisAsync();
        // The reply echoes the saved row; the test checks the request body, not this reply.
        await ApiSunucusu.KoyAsync("POST /patron/odemeler", new { anahtar = "t:9", kaynak = "tablo", id = 9, vade = "2026-01-15", alacakli = "Akbank", evrakTuru = "cek", tutar = 1250.0 });
        var vm = Vm<PatronOdemeFormViewModel>(sp, PatronOdemeOnerileri.Bos);

        // The body must carry only the date part of Vade, so the value here is set at zero offset.
        vm.Vade = new DateTimeOffset(2026, 1, 15, 0, 0, 0, TimeSpan.Zero);
        vm.Alacakli = "Akbank";
        // EvrakSec takes the enum member name as a string; the body then carries the lower-case
        // server code "cek".
        vm.EvrakSec(nameof(OdemeEvrakTuru.Cek));
        // Tutar is entered as text and sent as a number, so "1250" becomes 1250.0 in the JSON.
        vm.Tutar = "1250";
        // KaydetAsync reports success through its return value; Basarili is checked as well, with
        // Hata as the failure message.
        Assert.True(await vm.KaydetAsync());

        Assert.True(vm.Basarili, vm.Hata);
        var govde = await ApiSunucusu.SonGovdeAsync("POST /patron/odemeler");
        Assert.Equal("2026-01-15", (string?)govde!["vade"]);
        Assert.Equal("Akbank", (string?)govde["alacakli"]);
        Assert.Equal("cek", (string?)govde["evrakTuru"]);
        Assert.Equal(1250.0, (double)govde["tutar"]!);
    }

    [Fact]
    public async Task Odeme_formu_alacaklisi_bossa_eksik_der_ve_gondermez()
    {
        var sp = await GirisAsync();
        var vm = Vm<PatronOdemeFormViewModel>(sp, PatronOdemeOnerileri.Bos);
        // Records the last body sent before the attempt (null if there was none, hence ?.), so the
        // final assertion can prove that no new POST went out.
        var once = (await ApiSunucusu.SonGovdeAsync("POST /patron/odemeler"))?.ToJsonString();

        vm.Vade = new DateTimeOffset(2026, 2, 1, 0, 0, 0, TimeSpan.Zero);
        vm.EvrakSec(nameof(OdemeEvrakTuru.Senet));
        vm.Tutar = "500";
        // Alacakli is left empty, so validation stops the save before any request is sent.
        Assert.False(await vm.KaydetAsync());

        // The missing-field text names the field, and AlacakliEksik marks it so the view can
        // highlight that input.
        Assert.Equal("Eksik alan: Alacaklı", vm.EksikMetni);
        Assert.True(vm.AlacakliEksik);
        Assert.False(vm.Basarili);
        Assert.Equal(once, (await ApiSunucusu.SonGovdeAsync("POST /patron/odemeler"))?.ToJsonString());
    }

    [Fact]
    public async Task Odendi_diye_cikarilan_odeme_odendi_koduyla_gider_ve_plan_yenilenir()
    {
        var sp = await GirisAsync();
        // Yenilenen plan boş: satır görünümleri fırça kurar, Linux'ta açılmaz.
        await ApiSunucusu.KoyAsync("GET /patron/odemeler", new { tabloKurulu = true, kalemler = Array.Empty<object>() });
        // The item is built directly instead of loaded; only its key and the removal state reach
        // the request.
        var vm = Vm<PatronOdemelerViewModel>(sp);
        var kalem = new PatronOdemeKalemi("t:5", OdemeKaynagi.Tablo, 5, "2026-01-10", "Garanti", OdemeEvrakTuru.Taksit,
            900, null, "", "", "", "", false);

        // Removing as Odendi sends the "odendi" code and then reloads the plan; the empty plan
        // reply puts the screen into its empty state.
        await vm.CikarAsync(kalem, OdemeCikarmaDurumu.Odendi);

        var govde = await ApiSunucusu.SonGovdeAsync("POST /patron/odemeler/cikar");
        Assert.Equal("t:5", (string?)govde!["anahtar"]);
        Assert.Equal("odendi", (string?)govde["durum"]);
        Assert.Equal("Çıkarıldı", vm.Bildirim);
        Assert.False(vm.BildirimHata);
        Assert.True(vm.BosGorunur);
        Assert.Equal("Planda açık ödeme yok.", vm.BosMetni);
    }

    // ── Yönetim ──

    [Fact]
    public async Task Kullanici_acilir_sifresi_gosterilir_liste_yenilenir()
    {
        var sp = await GirisAsync();
        // The create reply carries the generated password, which the view model shows once through
        // SifreSonucu.
        await ApiSunucusu.KoyAsync("POST /kullanicilar", new { id = 7, kullaniciAdi = "ali", adSoyad = "Ali Veli", rol = "plasiyer", sifre = "Gz7-kq2" });
        // The list holds the current user, the new user and one inactive user, so that filtering
        // and counting can be checked.
        await ApiSunucusu.KoyAsync("GET /kullanicilar", new object[]
        {
            new { id = 1, kullaniciAdi = "patron", adSoyad = "Ayse Yilmaz", rol = "patron", aktif = true, kendisi = true },
            new { id = 7, kullaniciAdi = "ali", adSoyad = "Ali Veli", rol = "plasiyer", aktif = true },
            new { id = 8, kullaniciAdi = "eski", adSoyad = "Eski", rol = "plasiyer", aktif = false },
        });
        // Only one role is assignable, so AtanabilirRoller must drop "patron".
        await ApiSunucusu.KoyAsync("GET /kullanicilar/roller", new object[]
        {
            new { rol = "plasiyer", atanabilir = true }, new { rol = "patron", atanabilir = false },
        });
        var vm = Vm<KullaniciYonetimiViewModel>(sp);

        // Padded names are trimmed, while a whitespace-only representative code and a user number
        // of 0 are sent as null (see the assertions that follow).
        await vm.KullaniciAcAsync(" ali ", " Ali Veli ", "plasiyer", "  ", 0);

        Assert.Null(vm.ErrorMessage);
        var govde = await ApiSunucusu.SonGovdeAsync("POST /kullanicilar");
        Assert.Equal("ali", (string?)govde!["kullaniciAdi"]);
        Assert.Equal("Ali Veli", (string?)govde["adSoyad"]);
        Assert.Null(govde["temsilciKodu"]);
        Assert.Null(govde["mikroKullaniciNo"]);
        Assert.Equal("Gz7-kq2", vm.SifreSonucu!.Sifre);
        // The inactive user is left out of Gosterilen, so the subtitle counts 2 active users out
        // of the 3 returned.
        Assert.Equal(new[] { "patron", "ali" }, vm.Gosterilen.Select(k => k.KullaniciAdi));
        Assert.Equal("2 aktif kullanıcı", vm.AltBaslik);
        Assert.Equal(new[] { "plasiyer" }, vm.AtanabilirRoller);
    }

    [Fact]
    public async Task Toplu_bildirim_gonderilir_cihaz_sonuclari_listelenir()
    {
        var sp = await GirisAsync();
        // The reply lists one device with a successful delivery, so Cihazlar holds exactly one
        // entry.
        await ApiSunucusu.KoyAsync("POST /gelistirici/bildirim-gonder", new
        {
            hedefUygulama = BildirimHedefi.QuabeReltis.SunucuDegeri, toplamCihaz = 1, basarili = 1,
            cihazlar = new[] { new { tokenId = 3, kullaniciId = 2, kullaniciAdi = "plasiyer", platform = "android", basarili = true } },
        });
        var vm = Vm<BildirimGonderViewModel>(sp);
        // Title and message are padded; the body shows that both are trimmed before sending.
        vm.Baslik = " Bakım ";
        vm.Mesaj = " Sunucu 22:00'de yeniden başlar. ";

        await vm.GonderAsync();

        Assert.Null(vm.ErrorMessage);
        var govde = await ApiSunucusu.SonGovdeAsync("POST /gelistirici/bildirim-gonder");
        Assert.Equal("Bakım", (string?)govde!["baslik"]);
        Assert.Equal("Sunucu 22:00'de yeniden başlar.", (string?)govde["mesaj"]);
        Assert.Equal(BildirimHedefi.QuabeReltis.SunucuDegeri, (string?)govde["hedefUygulama"]);
        Assert.Equal("plasiyer", Assert.Single(vm.Cihazlar).KullaniciAdi);
        Assert.True(vm.SonucVar);
    }

    // ── Geri bildirim ──

    [Fact]
    public async Task Yeni_geri_bildirim_gonderilir_kaydin_numarasi_doner()
    {
        var sp = await GirisAsync();
        // The server assigns id 41, and the Olusturuldu event must pass on that same id.
        await ApiSunucusu.KoyAsync("POST /geri-bildirim", new { id = 41 });
        var vm = Vm<GeriBildirimYeniViewModel>(sp);
        long? olusan = null;
        // The handler captures the id raised by the event; if the event never fires, olusan stays
        // null and the first assertion fails.
        vm.Olusturuldu += id => olusan = id;
        vm.Kategori = "hata";
        vm.Baslik = "Rapor";
        vm.Icerik = "PDF açılmıyor";

        await vm.GonderCommand.ExecuteAsync(null);

        Assert.Equal(41, olusan);
        var govde = await ApiSunucusu.SonGovdeAsync("POST /geri-bildirim");
        Assert.Equal("hata", (string?)govde!["kategori"]);
        Assert.Equal("PDF açılmıyor", (string?)govde["icerik"]);
    }

    [Fact]
    public async Task Talebe_yanit_yazilir_ve_konusma_yeniden_cekilir()
    {
        var sp = await GirisAsync();
        // The thread already includes the message being sent, since the view model reloads it
        // after posting.
        await ApiSunucusu.KoyAsync("GET /geri-bildirim/12", new
        {
            id = 12, kategori = "oneri", baslik = "Koyu tema", durum = "acik", olusturmaTarihi = "2026-01-05T10:00:00Z",
            mesajlar = new[]
            {
                new { id = 1, gelistiriciMi = false, icerik = "Koyu tema olsun", olusturmaTarihi = "2026-01-05T10:00:00Z", gonderenAd = "Ayse" },
                new { id = 2, gelistiriciMi = false, icerik = "Ek: gece kullanıyoruz", olusturmaTarihi = "2026-01-05T11:00:00Z", gonderenAd = "Ayse" },
            },
        });
        var vm = Vm<GeriBildirimThreadViewModel>(sp);
        // Neither message comes from a developer; under this argument the assertion below expects
        // both to count as the viewer's own.
        vm.Initialize(new GeriBildirimThreadArg(12, false));
        vm.YeniMesaj = "  Ek: gece kullanıyoruz ";

        // Sending trims the input, posts it, clears YeniMesaj and then fetches the thread again.
        await vm.GonderCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        Assert.Equal("Ek: gece kullanıyoruz", (string?)(await ApiSunucusu.SonGovdeAsync("POST /geri-bildirim/12/mesaj"))!["icerik"]);
        Assert.Equal(string.Empty, vm.YeniMesaj);
        // Two, not three: the list is replaced by the refetched thread instead of having the sent
        // message appended locally.
        Assert.Equal(2, vm.Mesajlar.Count);
        Assert.True(vm.Mesajlar.All(m => m.Benim));
        Assert.True(vm.GirisAcik);
    }

    // ── Mesajlaşma ──

    [Fact]
    public async Task Konusma_listesi_yenilenir_son_mesaja_gore_siralanir()
    {
        var sp = await GirisAsync();
        // The one-to-one chat ended earlier than the group, and the group has 120 unread messages.
        await ApiSunucusu.KoyAsync("GET /messaging/conversations", new object[]
        {
            new { id = 1, tip = "birebir", olusturanKullaniciId = 1, olusturmaTarihi = "2026-01-01T08:00:00Z", sonMesajTarihi = "2026-01-02T08:00:00Z",
                sonMesajOnizleme = "Tamam", okunmamisSayisi = 0, uyeler = Array.Empty<object>(),
                karsiTaraf = new { kullaniciId = 2, kullaniciAdi = "plasiyer", adSoyad = "Mehmet Kaya", rol = "plasiyer", online = true } },
            new { id = 2, tip = "grup", ad = "Depo", olusturanKullaniciId = 1, olusturmaTarihi = "2026-01-01T08:00:00Z", sonMesajTarihi = "2026-01-03T08:00:00Z",
                sonMesajOnizleme = "Sevkiyat çıktı", sonMesajGonderenAd = "Mehmet", okunmamisSayisi = 120, uyeler = Array.Empty<object>() },
        });
        var vm = Vm<KonusmaListeViewModel>(sp);

        await vm.YenileCommand.ExecuteAsync(null);

        Assert.Null(vm.HataMesaji);
        // Newest last message first, so the group comes before the one-to-one chat, whose title is
        // the other party's full name.
        Assert.Equal(new[] { "Depo", "Mehmet Kaya" }, vm.Konusmalar.Select(k => k.Baslik));
        // A group preview is prefixed with the sender's name and a colon.
        Assert.Equal("Mehmet: Sevkiyat çıktı", vm.Konusmalar[0].Onizleme);
        // Unread counts above 99 are shown as "99+"; here 120 becomes "99+".
        Assert.Equal("99+", vm.Konusmalar[0].OkunmamisSayisi);
        Assert.False(vm.KonusmaYok);
    }

    // ── GR ──

    [Fact]
    public async Task GR_firmalari_oturumdaki_kullaniciya_gore_yuklenir()
    {
        var sp = await GirisAsync();
        // The same list is served on both routes, so the test passes whichever route the view
        // model picks for the logged-in user.
        var firmalar = new[] { new { cariKod = "GR01", unvan = "Anadolu Yapı", plasiyerAdi = "Mehmet", bakiye = 1500.0 } };
        await ApiSunucusu.KoyAsync("GET /firmalar/tumu", firmalar);
        await ApiSunucusu.KoyAsync("GET /firmalar", firmalar);
        var vm = Vm<GRFirmalarViewModel>(sp);
        // Baslat must run before LoadCommand; here it is called with false.
        vm.Baslat(false);

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        Assert.Equal("Anadolu Yapı", Assert.Single(vm.Firmalar).Unvan);
        // The title carries the count of loaded firms.
        Assert.Equal("Firmalar (1)", vm.Baslik);
    }

    [Fact]
    public async Task GR_hareketleri_sorumluluk_merkezinin_bakiyesine_demirlenir()
    {
        var sp = await GirisAsync();
        // Only SM1's balance (300) matters; SM0's 999 must be ignored, because the screen is
        // opened for SM1.
        await ApiSunucusu.KoyAsync("GET /firmalar/GR01/sorumluluk-merkezleri", new[]
        {
            new { srmrkKodu = "SM0", bakiye = 999.0 }, new { srmrkKodu = "SM1", bakiye = 300.0 },
        });
        // Sunucu yeniden eskiye sıralı verir.
        await ApiSunucusu.KoyAsync("GET /firmalar/GR01/hareketler", new[]
        {
            new { tarih = "2026-01-20T00:00:00", evrakTip = 0, meblag = 200.0, tip = 1, aciklama = "Havale" },
            new { tarih = "2026-01-10T00:00:00", evrakTip = 0, meblag = 500.0, tip = 0, aciklama = "Fatura" },
        });
        var vm = Vm<GRHareketlerViewModel>(sp);
        // Opens the movements of cari GR01 for responsibility centre SM1.
        vm.Initialize("GR01", "SM1", "Anadolu Yapı / SM1", "Anadolu Yapı", null);

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        // The newest-first reply is reversed, so rows run oldest to newest.
        Assert.Equal(new[] { "Fatura", "Havale" }, vm.Hareketler.Select(h => h.Aciklama));
        // The running balance is anchored to 300 on the newest row and worked backwards: the 200
        // payment is added back, giving 500 before it.
        Assert.Equal(new decimal?[] { 500m, 300m }, vm.Hareketler.Select(h => h.Bakiye));
    }
}
