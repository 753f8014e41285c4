/*
 * Exercises the collection, card/POS, cash-book and report view models end to end against a canned
 * HTTP API. Each test first calls KurAsync to build a container with the API client and the real
 * services and to sign in, then uses ApiSunucusu.KoyAsync to set the reply for a route. Next it
 * creates the view model through the container, drives its commands or load methods, and asserts
 * on its bound properties. Where the request matters, SonGovdeAsync reads back the last JSON body
 * sent to a route. GunuBekleten wraps the POS service so one test can hold a response back and
 * control when it arrives.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Data;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Tahsilat, kart/POS, kasa ve rapor ekranları (003): her iş kendi view model'i, gerçek servisi ve API
/// istemcisiyle, testin koyduğu verileri tutan API stand-in'ine karşı çalışır.
/// </summary>
public sealed class TahsilatKasaTests() : YerelKlasorluTest("minedor-tk-")
{
    /// <summary>Programın kurduğu gibi: veri depoları, API istemcisi, gerçek servisler; sonra gerçek girişle oturum.</summary>
    private static async Task<ServiceProvider> KurAsync(string kullanici = "plasiyer")
    {
        // The services are singletons in a fresh container per test, so state never leaks between
        // tests through the provider. Sign-in runs only after the provider is built, because it
        // resolves services from it.
        var s = new ServiceCollection();
        s.ApiKabi();
        s.AddSingleton<ITahsilatMakbuzService, TahsilatMakbuzService>();
        s.AddSingleton<IPosService, PosService>();
        s.AddSingleton<IRaporService, RaporService>();
        s.AddSingleton<IGelistiriciService, GelistiriciService>();
        s.AddSingleton<ISirketKasaService, SirketKasaService>();
        s.AddSingleton<IBildirimService, BildirimService>();
        var sp = s.BuildServiceProvider();
        // The password is the user name followed by "123". The default user is plasiyer; the
        // cash-book and report tests pass patron instead.
        await TestOrtami.GirisAsync(sp, kullanici, kullanici + "123");
        return sp;
    }

    /// <summary>
    /// ActivatorUtilities fills the constructor from the container, so view models need no
    /// registration of their own.
    /// </summary>
    private static T Vm<T>(IServiceProvider sp) => ActivatorUtilities.CreateInstance<T>(sp);

    // ── Tahsilat makbuzu ──

    [Fact]
    public async Task Nakit_makbuz_kesilir_govde_cari_tutar_ve_plasiyerle_gider()
    {
        using var sp = await KurAsync();
        // The reply's sira of 12 is what SonYanit.Sira is checked against below.
        await ApiSunucusu.KoyAsync("POST /pos/tahsilat-makbuz", new { id = 77, seri = "MK", sira = 12, cariKod = "120.01.001", tip = 0, tutar = 1250.5, mesaj = "Kesildi" });
        var vm = Vm<TahsilatMakbuzKesViewModel>(sp);

        // Choosing the account sets the cariKod that the request body must carry.
        vm.CariSec(new PosCariArama("CARI", "120.01.001", "Deneme Ticaret Ltd.", ""));
        // The amount is typed with a decimal comma, so "1250,50" must reach the body as 1250.5.
        vm.Tutar = "1250,50";
        await vm.MakbuzKesCommand.ExecuteAsync(null);

        Assert.Null(vm.DogrulamaHatasi);
        Assert.Equal(12, vm.SonYanit!.Sira);
        var govde = (await ApiSunucusu.SonGovdeAsync("POST /pos/tahsilat-makbuz"))!;
        Assert.Equal(0, (int)govde["tip"]!);
        Assert.Equal("120.01.001", (string?)govde["cariKod"]);
        Assert.Equal(1250.5, (double)govde["tutar"]!);
        // The view model is never given a salesperson code here, so P01 has to be added from the
        // signed-in plasiyer session.
        Assert.Equal("P01", (string?)govde["plasiyerKod"]);
    }

    [Fact]
    public async Task Tahsilat_zili_yenileri_gun_basligiyla_gosterir_ve_okundu_isaretler()
    {
        using var sp = await KurAsync("patron");
        // Builds a notification record whose sira equals its id and whose creation time is
        // supplied by the caller.
        object Kayit(long id, string zaman) => new { id, olusturmaT = zaman, olusturanId = 3, olusturanAdi = "ali", seri = "MK", sira = (int)id, tutar = 100.0, kalemSayisi = 1, cekAdet = 1, senetAdet = 0 };
        await ApiSunucusu.KoyAsync("GET /bildirimler/tahsilat-cek-senet", new
        {
            kayitlar = new[] { Kayit(3, "2026-03-05T12:00:00Z"), Kayit(2, "2026-03-05T10:00:00Z"), Kayit(1, "2026-03-04T12:00:00Z") },
            okunmamisSayi = 2,
            sonGorulenZaman = "2026-03-05T08:00:00Z",
        });
        var vm = Vm<TahsilatBildirimViewModel>(sp);

        // The last-seen time falls before records 3 and 2 on the later day, so only those two
        // count as new. Record 1, on the earlier day, does not.
        await vm.YenileAsync();
        Assert.Equal(new[] { true, true, false }, vm.Kayitlar.Select(k => k.Yeni));
        // A day header appears only on the first record of each day. Records come newest first, so
        // record 3 gets one, record 2 shares its day and gets none, and record 1 starts a new day.
        Assert.Equal(new[] { true, false, true }, vm.Kayitlar.Select(k => k.GunBasligiGoster));
        Assert.Equal("2", vm.ZilRozetMetin);
        Assert.False(vm.KayitYok);

        // The list reply is replaced before marking read, so the reload that follows comes back
        // empty. That empty reload is what makes the badge disappear and KayitYok turn true.
        await ApiSunucusu.KoyAsync("GET /bildirimler/tahsilat-cek-senet", new { kayitlar = Array.Empty<object>(), okunmamisSayi = 0 });
        await vm.OkunduIsaretleAsync();
        // The mark-read body names the notification type as tahsilat_cek_senet.
        Assert.Equal("tahsilat_cek_senet", (string?)(await ApiSunucusu.SonGovdeAsync("POST /bildirimler/okundu"))!["tipi"]);
        Assert.False(vm.ZilRozetGorunur);
        Assert.True(vm.KayitYok);
    }

    [Fact]
    public async Task Makbuz_detayi_id_ile_acilir_cek_kalemleri_gosterilir()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("GET /pos/tahsilat-makbuz/41", new
        {
            id = 41, tip = 1, cariKod = "120.01.001", cariUnvan = "Deneme Ticaret Ltd.", tutar = 3000, seri = "MK", sira = 5,
            durum = "AKTIF", olusturmaT = "2026-12-01T10:00:00", teslimDurumu = "BEKLIYOR", kalemSayisi = 2, cekAdet = 2,
            kalemler = new[]
            {
                new { id = 1, tip = 1, tutar = 1000.0, vade = "2027-01-15", cekSenetNo = "1234567", banka = "Ziraat" },
                new { id = 2, tip = 1, tutar = 2000.0, vade = "2027-02-15", cekSenetNo = "1234568", banka = "Ziraat" },
            },
        });
        var vm = Vm<TahsilatMakbuzDetayViewModel>(sp);

        // Loading id 41 requests /pos/tahsilat-makbuz/41, the only route given a reply here.
        await vm.YukleAsync(41);

        Assert.Null(vm.ErrorMessage);
        Assert.Equal("Deneme Ticaret Ltd.", vm.Detay!.Baslik);
        Assert.Equal(2, vm.Enstrumanlar.Count);
        Assert.True(vm.CekSenetVar);
        // Both items have tip 1, which the view model treats as cheques. That yields the cheque
        // section title.
        Assert.Equal("Cek Bilgileri", vm.CekSenetBaslik);
    }

    [Fact]
    public async Task Tahsilat_raporu_plasiyere_yalniz_kendi_satirlarini_ister()
    {
        using var sp = await KurAsync();
        var vm = Vm<TahsilatRaporuViewModel>(sp);
        // The reply key includes the exact query string. It uses the view model's default range
        // formatted by TrBicim.TelTarih plus kullaniciAdi=plasiyer, so the load only succeeds if
        // the request is scoped to the signed-in user.
        var sorgu = $"?baslangic={TrBicim.TelTarih(DateOnly.FromDateTime(vm.Baslangic.LocalDateTime))}" +
                    $"&bitis={TrBicim.TelTarih(DateOnly.FromDateTime(vm.Bitis.LocalDateTime))}&kullaniciAdi=plasiyer";
        await ApiSunucusu.KoyAsync("GET /plasiyer/tahsilat-raporu" + sorgu, new[]
        {
            new { plasiyerKodu = "P01", plasiyerAdi = "Mehmet Kaya", netSatisTutari = 50000.0, nakitTahsilat = 12000.0, cekTahsilat = 8000.0 },
        });

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        // The title carries the row count in parentheses.
        Assert.Equal("Tahsilat Raporu (1)", vm.Baslik);
        Assert.Equal("P01", Assert.Single(vm.Satirlar).Kaynak.PlasiyerKodu);
    }

    [Fact]
    public async Task Tahsilat_raporu_yenilenince_satis_detayi_yeni_veriden_gelir()
    {
        using var sp = await KurAsync();
        var vm = Vm<TahsilatRaporuViewModel>(sp);
        var rapor = $"GET /plasiyer/tahsilat-raporu?baslangic={TrBicim.TelTarih(DateOnly.FromDateTime(vm.Baslangic.LocalDateTime))}" +
                    $"&bitis={TrBicim.TelTarih(DateOnly.FromDateTime(vm.Bitis.LocalDateTime))}&kullaniciAdi=plasiyer";
        object Plasiyer(double net) => new[] { new { plasiyerKodu = "P01", plasiyerAdi = "Mehmet Kaya", netSatisTutari = net, nakitTahsilat = 0.0, cekTahsilat = 0.0 } };
        // Builds one sales invoice row whose number fields derive from sira, for example sira 2
        // gives belgeNo "A-2".
        object Fatura(int sira, double tutar) => new { faturaGuid = "g" + sira, seri = "A", sira, belgeNo = "A-" + sira, cariKodu = "120.01.001", cariUnvan = "Deneme", tarih = "2026-12-01", evrakTip = 63, netTutar = tutar };
        async Task<string> SatisDetayi()
        {
            vm.SatisDetayinaGir(vm.Satirlar[0].Kaynak);
            // Opening the drill-down loads in the background. This polls every 50 ms for at most
            // 100 rounds, about five seconds, until DrillYukleniyor clears.
            for (var i = 0; i < 100 && vm.DrillYukleniyor; i++) await Task.Delay(50);
            return vm.DrillToplamText;
        }
        await ApiSunucusu.KoyAsync(rapor, Plasiyer(1000));
        await ApiSunucusu.KoyAsync("GET /plasiyer/tahsilat-raporu/satislar", new[] { Fatura(1, 1000) });
        await vm.LoadCommand.ExecuteAsync(null);
        // One invoice of 1000 yields "1 belge · ₺1.000", with a dot as the thousands separator and
        // no decimals.
        Assert.Equal("1 belge · ₺1.000", await SatisDetayi());

        // Aynı aralık yeniden yüklenir: yeni fatura tabloda da detayda da görünmeli.
        await ApiSunucusu.KoyAsync(rapor, Plasiyer(1500));
        // The second reload adds an invoice of 500, so the drill-down must show 2 invoices
        // totalling 1000 + 500 = 1500. A result kept from the first load would still read 1 belge.
        await ApiSunucusu.KoyAsync("GET /plasiyer/tahsilat-raporu/satislar", new[] { Fatura(1, 1000), Fatura(2, 500) });
        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Equal("2 belge · ₺1.500", await SatisDetayi());
    }

    // ── Kart / POS ──

    [Fact]
    public async Task Kart_tahsilat_gunluk_ozeti_bankalari_ve_toplamlari_gosterir()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("GET /raporlar/kart-tahsilat/gunluk", new
        {
            islemTarihi = "2026-12-11", yatisTarihi = "2026-12-12", brutToplam = 1500.0, komisyonToplam = 30.0, netToplam = 1470.0,
            bankalar = new[] { new { bankaKod = "ZRT", bankaAd = "Ziraat", tanimli = true, islemSayisi = 3, brut = 1500.0, komisyon = 30.0, net = 1470.0 } },
        });
        var vm = Vm<KartTahsilatViewModel>(sp);

        // Yukle is not awaited here, so the loop below waits until loading ends with banks
        // present, or until an error appears, for at most 100 rounds of 50 ms.
        vm.Yukle();
        for (var i = 0; i < 100 && (vm.IsLoading || vm.Bankalar.Count == 0) && vm.ErrorMessage is null; i++) await Task.Delay(50);

        Assert.Null(vm.ErrorMessage);
        Assert.Equal("ZRT", Assert.Single(vm.Bankalar).BankaKod);
        // The heading is built from the reply's transaction day, written with the month and
        // weekday in Turkish.
        Assert.Equal("11 Aralık Cuma geçilen", vm.Baslik);
        // Money is shown with two decimals, a dot for thousands and a comma for decimals, and the
        // lira sign placed last.
        Assert.Equal("1.470,00 ₺", vm.NetToplamText);
    }

    [Fact]
    public async Task Pos_tahsilat_listesi_kayitlari_ve_toplami_gosterir()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("GET /pos/odeme/listele", new
        {
            toplamSayi = 1, sayfa = 1, sayfaBoyut = 50,
            kayitlar = new[] { new { orderId = "ORD-1", durum = "BASARILI", bankaKodu = "ZRT", bankaAdi = "Ziraat", cariKod = "120.01.001", tutar = 999.9, kartSon4 = "4242", istekZamani = "2026-12-10T09:00:00" } },
        });
        var vm = Vm<PosTahsilatListesiViewModel>(sp);

        await vm.YukleAsync();

        Assert.Null(vm.ErrorMessage);
        // The title carries the record count in parentheses.
        Assert.Equal("POS Tahsilat (1)", vm.Baslik);
        Assert.Equal("ORD-1", Assert.Single(vm.Kayitlar).OrderId);
    }

    [Fact]
    public async Task Pos_banka_formu_kaydedilir_govde_sunucuya_gider()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("POST /pos/bankalar/upsert", new { id = 9, bankaKodu = "ZRT", bankaAdi = "Ziraat", altyapi = "NESTPAY", aktif = true, testModu = true, maxTaksit = 6 });
        var vm = Vm<PosBankaFormViewModel>(sp);
        // The ClientId is given with surrounding spaces, and the body must carry it trimmed.
        vm.BankaKodu = "ZRT"; vm.BankaAdi = "Ziraat"; vm.ClientId = " 190100000 "; vm.StoreKey = "anahtar";
        vm.GatewayUrl = "https://sanalpos.example/fim/api"; vm.MaxTaksit = 6;

        await vm.KaydetCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        Assert.True(vm.Kaydedildi);
        var govde = (await ApiSunucusu.SonGovdeAsync("POST /pos/bankalar/upsert"))!;
        Assert.Equal("190100000", (string?)govde["clientId"]);
        Assert.Equal("https://sanalpos.example/fim/api", (string?)govde["gatewayUrl"]);
        Assert.Equal(6, (int)govde["maxTaksit"]!);
    }

    [Fact]
    public async Task Pos_banka_formu_duz_http_gatewayi_reddeder_ve_bir_sey_gondermez()
    {
        using var sp = await KurAsync();
        var vm = Vm<PosBankaFormViewModel>(sp);
        vm.BankaKodu = "HTTPBANK"; vm.BankaAdi = "Duz Banka"; vm.ClientId = "1"; vm.StoreKey = "k";
        // The gateway uses plain http, which the form must reject before any request is made.
        vm.GatewayUrl = "http://sanalpos.example/fim/api";

        await vm.KaydetCommand.ExecuteAsync(null);

        Assert.Equal("Gateway URL geçerli bir HTTPS adresi olmalı.", vm.ErrorMessage);
        Assert.False(vm.Kaydedildi);
        var son = await ApiSunucusu.SonGovdeAsync("POST /pos/bankalar/upsert");
        // The last body of this route, if there is one, must not carry this bank code. A missing
        // body also passes.
        Assert.NotEqual("HTTPBANK", (string?)son?["bankaKodu"]);
    }

    [Fact]
    public async Task Komisyon_oranlari_yuklenir_duzeltilir_ve_dokuz_taksitle_kaydedilir()
    {
        using var sp = await KurAsync();
        await ApiSunucusu.KoyAsync("GET /raporlar/kart-tahsilat/oranlar", new[]
        {
            new { bankaKod = "ZRT", bankaAd = "Ziraat", oranlar = new double?[] { 1.5, 2.75 }, sira = 1 },
        });
        var vm = Vm<KomisyonOranlariViewModel>(sp);
        await vm.YukleCommand.ExecuteAsync(null);
        var satir = Assert.Single(vm.Satirlar);
        // Cell 1 holds the second installment rate, 2.75, shown with a decimal comma.
        Assert.Equal("2,75", satir.Hucreler[1].Deger);

        // Cell 2 had no rate in the reply. Typing "3,1" there must reach the body as 3.1.
        satir.Hucreler[2].Deger = "3,1";
        await vm.KaydetCommand.ExecuteAsync(null);

        Assert.Equal("Komisyon oranları kaydedildi.", vm.BasariMesaji);
        // Index 0 is the only bank row in the posted array.
        var oranlar = (await ApiSunucusu.SonGovdeAsync("POST /raporlar/kart-tahsilat/oranlar"))![0]!["oranlar"]!.AsArray();
        // The posted rate list always has nine slots, whatever length came in. Slot 3 was never
        // filled, so it goes out as null.
        Assert.Equal(9, oranlar.Count);
        Assert.Equal(3.1, (double)oranlar[2]!);
        Assert.Null(oranlar[3]);
    }

    [Fact]
    public async Task Gecilen_kartlar_gun_degisince_onceki_gunun_gec_yaniti_listeyi_ezmez()
    {
        using var sp = await KurAsync();
        // Replies are keyed by today and yesterday, because the view model starts on today and
        // OncekiGun moves back one day.
        var bugun = DateOnly.FromDateTime(DateTime.Today);
        object Yanit(DateOnly gun, string cariKod) => new
        {
            gun = gun.ToString("yyyy-MM-dd"), toplamAdet = 1, toplamTutar = 100.0,
            kartlar = new[] { new { seri = "KK", sira = 1, tarih = gun.ToString("yyyy-MM-dd"), cariKod, cariUnvan = "Deneme", plasiyer = "P01", bankaKod = "ZRT", bankaAd = "Ziraat", tutar = 100.0 } },
        };
        await ApiSunucusu.KoyAsync($"GET /pos/gecilen-kartlar?gun={bugun:yyyy-MM-dd}", Yanit(bugun, "BUGUN"));
        await ApiSunucusu.KoyAsync($"GET /pos/gecilen-kartlar?gun={bugun.AddDays(-1):yyyy-MM-dd}", Yanit(bugun.AddDays(-1), "DUN"));
        // The gate is a TaskCompletionSource: today's request stays pending until SetResult is
        // called.
        var kapi = new TaskCompletionSource();
        var vm = new GecilenKartlarViewModel(GunuBekleten.Sar(sp.GetRequiredService<IPosService>(), bugun, kapi.Task));

        // Not awaited, so today's load is still in flight when the day changes.
        var bugunYuklemesi = vm.YukleAsync();                 // bugünün yanıtı gecikir
        await vm.OncekiGunCommand.ExecuteAsync(null);          // kullanıcı bir önceki güne geçer
        // Releasing the gate lets today's reply arrive after yesterday's. The view model must
        // discard it rather than overwrite the list, and it must not leave IsLoading stuck on.
        kapi.SetResult();
        await bugunYuklemesi;

        Assert.Equal("DUN", Assert.Single(vm.Kartlar).CariKod);
        Assert.False(vm.IsLoading);
    }

    /// <summary>Gerçek POS servisini sarar; verilen günün geçilen kart isteğini kapı açılana dek bekletir.</summary>
    public class GunuBekleten : System.Reflection.DispatchProxy
    {
        /// <summary>
        /// The real service that every call is forwarded to.
        /// </summary>
        private IPosService _ic = null!;
        /// <summary>
        /// Only a request for this day is held back.
        /// </summary>
        private DateOnly _gun;
        private Task _kapi = null!;

        public static IPosService Sar(IPosService ic, DateOnly gun, Task kapi)
        {
            // Create returns an instance of a generated type that derives from GunuBekleten, which
            // is why the cast on the next line succeeds. The fields are set afterwards because the
            // proxy is built through a parameterless constructor.
            var vekil = Create<IPosService, GunuBekleten>();
            var b = (GunuBekleten)vekil;
            (b._ic, b._gun, b._kapi) = (ic, gun, kapi);
            return vekil;
        }

        /// <summary>
        /// Only GecilenKartlarAsync for the held day is intercepted. Its arguments are taken as
        /// day, then CancellationToken. Every other call goes through reflection to the wrapped
        /// service unchanged.
        /// </summary>
        protected override object? Invoke(System.Reflection.MethodInfo? yontem, object?[]? a) =>
            yontem!.Name == nameof(IPosService.GecilenKartlarAsync) && a![0] is DateOnly g && g == _gun
                ? Bekle(g, (CancellationToken)a[1]!)
                : yontem.Invoke(_ic, a);

        private async Task<GecilenKartlarYanit> Bekle(DateOnly gun, CancellationToken ct)
        {
            // The real request starts only after the gate opens, so its reply arrives after any
            // request made in the meantime.
            await _kapi;
            return await _ic.GecilenKartlarAsync(gun, ct);
        }
    }

    // ── Şirket kasası ──

    [Fact]
    public async Task Sirket_kasa_defteri_acilir_satirlar_ve_bakiye_gosterilir()
    {
        using var sp = await KurAsync("patron");
        // Definitions bring the categories and the current balance. The ledger reply repeats the
        // balance, and the text below must format that value with TrBicim.Para.
        await ApiSunucusu.KoyAsync("GET /kasa/tanimlar", new { kategoriler = new[] { new { id = 3, ad = "Yakıt", sira = 1, yon = 2, aktif = true } }, guncelBakiye = 4200.0 });
        await ApiSunucusu.KoyAsync("GET /kasa/hareketler", new
        {
            toplamKayit = 2, sayfa = 1, limit = 50, toplamSayfa = 1, donemGiren = 5000.0, donemCikan = 800.0, guncelBakiye = 4200.0,
            satirlar = new[]
            {
                new { id = 1L, tarih = "2026-12-01", aciklama = "Devir", giren = 5000.0, cikan = 0.0, yuruyenBakiye = 5000.0 },
                new { id = 2L, tarih = "2026-12-02", aciklama = "Mazot", giren = 0.0, cikan = 800.0, yuruyenBakiye = 4200.0 },
            },
        });
        var vm = Vm<SirketKasaDefteriViewModel>(sp);

        await vm.IlkYuklemeAsync();

        Assert.Null(vm.Hata);
        Assert.Equal(new[] { "Devir", "Mazot" }, vm.Satirlar.Select(s => s.Aciklama));
        Assert.Equal("Yakıt", Assert.Single(vm.Kategoriler).Ad);
        Assert.Equal(TrBicim.Para(4200m), vm.GuncelBakiyeMetni);
    }

    [Fact]
    public async Task Sirket_kasa_hareketi_eklenir_govde_tutar_kategori_ve_tarihle_gider()
    {
        using var sp = await KurAsync("patron");
        await ApiSunucusu.KoyAsync("GET /kasa/tanimlar", new { kategoriler = new[] { new { id = 3, ad = "Yakıt", sira = 1, yon = 2, aktif = true } }, guncelBakiye = 4200.0 });
        await ApiSunucusu.KoyAsync("POST /kasa/hareketler", new { id = 10L, tarih = "2026-12-13", kategoriId = 3, aciklama = "Mazot", cikan = 1500.25 });
        var vm = Vm<SirketKasaHareketFormViewModel>(sp);
        // BaslatAsync loads the definitions, which fill Tanimlar.Kategoriler for the selection
        // below.
        await vm.BaslatAsync(null);

        vm.Kategori = Assert.Single(vm.Tanimlar.Kategoriler);
        vm.Aciklama = " Mazot ";
        // "1.500,25" uses Turkish separators and must parse to 1500.25. The incoming-amount field
        // is left empty, so giren goes out as 0.
        vm.CikanMetni = "1.500,25";
        await vm.KaydetCommand.ExecuteAsync(null);

        Assert.Null(vm.Hata);
        Assert.True(vm.Kaydedildi);
        var govde = (await ApiSunucusu.SonGovdeAsync("POST /kasa/hareketler"))!;
        Assert.Equal(3, (int)govde["kategoriId"]!);
        // The description is sent trimmed of the spaces typed around it.
        Assert.Equal("Mazot", (string?)govde["aciklama"]);
        Assert.Equal(1500.25m, (decimal)govde["cikan"]!);
        Assert.Equal(0m, (decimal)govde["giren"]!);
        // The date goes out as the ISO form of the view model's local date, as produced by
        // SirketKasaTarih.Iso.
        Assert.Equal(SirketKasaTarih.Iso(DateOnly.FromDateTime(vm.Tarih.LocalDateTime.Date)), (string?)govde["tarih"]);
    }

    [Fact]
    public async Task Kullanici_kasa_defteri_hareketleri_ve_gun_kapanislarini_gosterir()
    {
        using var sp = await KurAsync("patron");
        await ApiSunucusu.KoyAsync("GET /pos/tahsilat-makbuz/kasa-defteri?kullaniciId=2", new
        {
            kullaniciId = 2, kullaniciAdi = "plasiyer", ozet = new { olusturanId = 2, nakit = 900.0, masrafToplam = 100.0, netNakit = 800.0 },
            hareketler = new[]
            {
                new { tip = "MAKBUZ", id = 5L, tarih = "2026-12-12", baslik = "Deneme Ticaret Ltd.", tutar = 900.0, yon = "GIREN" },
                new { tip = "MASRAF", id = 6L, tarih = "2026-12-12", baslik = "Yemek", tutar = 100.0, yon = "CIKAN" },
            },
            kapatmalar = new[] { new { id = 3L, kullaniciId = 2, kapatmaT = "2026-12-11T18:00:00", netNakit = 1200.0 } },
        });
        var vm = Vm<KasaDefteriViewModel>(sp);
        // KullaniciId must be set before loading, because the reply is keyed on the kullaniciId=2
        // query.
        vm.KullaniciId = 2;

        await vm.YukleAsync();

        Assert.Null(vm.ErrorMessage);
        Assert.Equal(new[] { 5L, 6L }, vm.Hareketler.Select(h => h.Id));
        // One day-closing record is in the reply, so KapatmaVar is true.
        Assert.True(vm.KapatmaVar);
        // The net cash comes from the reply's summary, where cash of 900 minus expenses of 100
        // gives 800.
        Assert.Equal(800m, vm.Ozet!.NetNakit);
    }

    // ── Raporlar ──

    [Fact]
    public async Task Kar_zarar_raporu_yillik_toplamlari_ve_aylari_gosterir()
    {
        using var sp = await KurAsync("patron");
        await ApiSunucusu.KoyAsync("GET /raporlar/kar-zarar", new
        {
            baslangic = "2026-01-01", bitis = "2026-12-13", toplamNetSatis = 100000.0, toplamNetMaliyet = 80000.0, toplamNetKar = 20000.0,
            toplamNetKarYuzde = 20.0, toplamHareketSayisi = 42,
            satirlar = new[] { new { etiket = "2026-05", netSatis = 100000.0, netMaliyet = 80000.0, netKar = 20000.0, netKarYuzde = 20.0, hareketSayisi = 42 } },
        });
        var vm = Vm<KarZararRaporuViewModel>(sp);

        await vm.InitCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        // Totals are shown in whole lira with a dot for thousands: 20000 becomes "₺20.000".
        Assert.Equal("₺20.000", vm.ToplamNetKarText);
        Assert.Equal("42 hareket", vm.ToplamHareketSayisiText);
        // The row label's month part, 05, is shown as the Turkish month name.
        Assert.Equal("Mayıs", Assert.Single(vm.Satirlar).AyEtiket);
    }
}
