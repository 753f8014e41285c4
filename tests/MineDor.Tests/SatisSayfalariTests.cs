/*
 * Runs the sales pages' view-models against the program's real services and API client, with each
 * test first registering the server's answer for a request line through ApiSunucusu.KoyAsync and
 * then reading back what was sent through SonGovdeAsync. xUnit makes a new instance for every
 * test, so InitializeAsync builds a fresh container and signs in as the plasiyer before each test,
 * and DisposeAsync tears it down afterwards. Services are singletons inside one container and
 * view-models are transient. UiUzerinde runs a test on one dedicated thread with its own
 * SynchronizationContext for tests that check call order or thread affinity. Bekle polls for state
 * that settles after a call returns.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Models;
using MineDor.Data;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Satış sayfaları: cariler, teklifler, irsaliyeler, siparişler, stok açma, raporlar.
/// Her iş sayfanın view-model'i + gerçek servis + gerçek API istemcisi ile, API stand-in'ine testin koyduğu
/// veriye karşı yürür; plasiyer (P01) olarak oturum açılır.
/// </summary>
public sealed class SatisSayfalariTests() : YerelKlasorluTest("minedor-satis-"), IAsyncLifetime
{
    /// <summary>
    /// Set in InitializeAsync before any test body runs and disposed in DisposeAsync; null! only
    /// covers the gap before initialisation.
    /// </summary>
    private ServiceProvider _sp = null!;

    /// <summary>
    /// GetRequiredService throws when a type is not registered. For singleton services two calls
    /// return the same object, which the cari list test depends on; transient view-models are new
    /// on every call.
    /// </summary>
    private T Al<T>() where T : notnull => _sp.GetRequiredService<T>();

    public async Task InitializeAsync()
    {
        var s = new ServiceCollection();
        s.ApiKabi();
        // Services are singletons so a view-model and the test see the same cached state within
        // one test; view-models below are transient, so each Al call starts from an empty page.
        s.AddSingleton<ICariService, CariService>();
        s.AddSingleton<IGelenBelgeService, GelenBelgeService>();
        s.AddSingleton<ITeklifService, TeklifService>();
        s.AddSingleton<ITeklifTaslakService, TeklifTaslakService>();
        s.AddSingleton<IIrsaliyeService, IrsaliyeService>();
        s.AddSingleton<ISiparisService, SiparisService>();
        s.AddSingleton<IStokService, StokService>();
        s.AddSingleton<IPosService, PosService>();
        s.AddSingleton<IGelistiriciService, GelistiriciService>();
        s.AddSingleton<IRaporService, RaporService>();
        s.AddTransient<CariDetayViewModel>();
        s.AddTransient<CariAcmaViewModel>();
        s.AddTransient<StokAcmaViewModel>();
        s.AddTransient<TeklifListeViewModel>();
        s.AddTransient<TeklifOlusturViewModel>();
        s.AddTransient<BekleyenIrsaliyeViewModel>();
        s.AddTransient<IrsaliyeOlusturViewModel>();
        s.AddTransient<BekleyenSiparisViewModel>();
        s.AddTransient<MutabakatViewModel>();
        s.AddTransient<FaturaKalemleriViewModel>();
        s.AddTransient<AracSevkRaporuViewModel>();
        _sp = s.BuildServiceProvider();
        // Login must come after the container is built and before any request. Tests expect P01 in
        // queries and bodies without setting it, so that value comes from this session.
        await TestOrtami.GirisAsync(_sp, "plasiyer", "plasiyer123");
    }

    /// <summary>xUnit DisposeAsync'ten sonra Dispose'u çağırır: yerel klasör kap kapandıktan sonra bırakılır.</summary>
    public async Task DisposeAsync() => await _sp.DisposeAsync();

    /// <summary>
    /// İşi tek iş parçacıklı bir bağlamda (UI iş parçacığı gibi) yürütür: view-model'in ConfigureAwait(true)
    /// devamları sırayla çalışır, eşzamanlı sorgu yanıtları durumu birbirinin üstüne yazmaz.
    /// </summary>
    private static Task UiUzerinde(Func<Task> iş)
    {
        // Completes with success or with the work's exception, so an assertion failing on the
        // worker thread still fails the test awaiting the returned task.
        var bitti = new TaskCompletionSource();
        // Holds every callback posted to the context; the worker thread drains it in the order the
        // callbacks were added.
        var kuyruk = new System.Collections.Concurrent.BlockingCollection<(SendOrPostCallback, object?)>();
        // A background thread does not keep the test process alive if the loop never finishes.
        new Thread(() =>
        {
            // The context is set before the first callback runs, so each await inside the work
            // captures KuyrukBaglami and its continuation is queued back to this same thread.
            SynchronizationContext.SetSynchronizationContext(new KuyrukBaglami(kuyruk));
            // The work itself is the first queued item, so it also starts on this thread. The
            // finally block ends adding once the work settles, which lets the loop below finish.
            kuyruk.Add((async _ =>
            {
                try { await iş(); bitti.SetResult(); }
                catch (Exception ex) { bitti.SetException(ex); }
                finally { kuyruk.CompleteAdding(); }
            }, null));
            // Runs callbacks one at a time. Continuations of concurrent requests therefore never
            // interleave mid-step, and the loop exits once adding is complete and the queue is
            // empty.
            foreach (var (d, durum) in kuyruk.GetConsumingEnumerable()) d(durum);
        }) { IsBackground = true }.Start();
        return bitti.Task;
    }

    /// <summary>
    /// Only Post is overridden, so awaits resume through the queue; Send keeps the base behaviour.
    /// </summary>
    private sealed class KuyrukBaglami(System.Collections.Concurrent.BlockingCollection<(SendOrPostCallback, object?)> kuyruk) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object? state)
        {
            if (!kuyruk.TryAdd((d, state))) ThreadPool.QueueUserWorkItem(_ => d(state));
        }
    }

    /// <summary>
    /// Polls up to 100 times at 50 ms, about five seconds, then asserts once more so a timeout
    /// shows as a failed assertion. A condition that is already true costs no delay.
    /// </summary>
    private static async Task Bekle(Func<bool> kosul)
    {
        for (var i = 0; i < 100 && !kosul(); i++) await Task.Delay(50);
        Assert.True(kosul());
    }

    /// <summary>
    /// Shapes one cari the way the API answers, with the plasiyer fixed to P01 so it matches the
    /// signed-in session.
    /// </summary>
    private static object CariDto(string kod, string unvan, double bakiye) =>
        new { kod, unvan, plasiyer = "P01", bakiye, grupKodu = "PEŞİN" };

    // ── Cariler ──

    [Fact]
    public async Task CariListe_plasiyerin_carileri_yuklenir()
    {
        // CariListeViewModel kurulurken DispatcherQueue ister (Linux'ta yok): liste servisi üzerinden.
        await ApiSunucusu.KoyAsync("GET /cariler?temsilciKodu=P01&bekleyenIrsaliyeler=true",
            new[] { CariDto("120.05.001", "Liste Yapı A.Ş.", 500), CariDto("120.05.002", "Kuzey Ltd.", -20) });

        // Rows come back in the order registered. Assert.Same passes only because the singleton
        // service keeps the very list it returned as its cache.
        var cariler = await Al<ICariService>().RefreshCarilerAsync();

        Assert.Equal(new[] { "120.05.001", "120.05.002" }, cariler.Select(c => c.Kod));
        Assert.Same(cariler, Al<ICariService>().CachedCariler);
    }

    [Fact]
    public async Task CariDetay_acilan_carinin_hareketleri_gosterilir()
    {
        // Dates are relative to today, 20 and 5 days back, so both rows stay the same distance
        // from the day the test runs.
        string Gun(int once) => DateTime.Today.AddDays(-once).ToString("yyyy-MM-dd");
        await ApiSunucusu.KoyAsync("GET /cariler/120.06.001/hareketler", new[]
        {
            new { tarih = Gun(20), evrakTip = 63, seri = "A", sira = 7, belgeNo = "A-7", aciklama = "Satış faturası", meblag = 1000.0, tip = 0, borc = 1000.0, alacak = 0.0 },
            new { tarih = Gun(5), evrakTip = 1, seri = "", sira = 8, belgeNo = "T-8", aciklama = "Tahsilat", meblag = 400.0, tip = 1, borc = 0.0, alacak = 400.0 },
        });
        var vm = Al<CariDetayViewModel>();
        // The cari code given here becomes the path segment of the movements request registered
        // above.
        vm.Initialize(new Cari("120.06.001", "Detay Ticaret", "", "", "", "", "", "", "P01", 600m, "", "PEŞİN"));

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        Assert.Equal(2, vm.Hareketler.Count);
        // HareketRows wraps each movement; the row with sequence 8 comes from the tahsilat entry.
        Assert.Contains(vm.HareketRows, r => r.Hareket.Sira == 8);
    }

    [Fact]
    public async Task FaturaKalemleri_yukleme_bitince_iskonto_bandi_bildirilir()
    {
        await ApiSunucusu.KoyAsync("GET /faturalar/satirlar", new
        {
            satirSayisi = 1, toplamTutar = 100.0, toplamKdv = 18.0, genelToplam = 108.0,
            satirlar = new[] { new { stokKodu = "STK-10", isim = "Vana 1/2", miktar = 1.0, brutTutar = 100.0, iskontoToplamTutar = 10.0, netTutar = 90.0, kdvTutar = 18.0 } },
        });
        var vm = Al<FaturaKalemleriViewModel>();
        vm.Initialize(new Fatura("F-1", "", "FT", 12, "01.12.2026", 63, "Satış Faturası", "FT-12", null, 100m, 10m, 18m, 108m, 1));
        var bittiktenSonra = new List<string?>();
        // Only notifications raised while IsLoading is false are recorded, so an IskontoGoster
        // change raised during loading would not count.
        vm.PropertyChanged += (_, e) => { if (!vm.IsLoading) bittiktenSonra.Add(e.PropertyName); };

        await vm.LoadCommand.ExecuteAsync(null);

        // The only row carries a discount of 10, and the flag is expected to be on.
        Assert.True(vm.IskontoGoster);
        // The banner is bound one-way: it shows only if the change is raised once loading has ended.
        Assert.Contains(nameof(vm.IskontoGoster), bittiktenSonra);
    }

    /// <summary>Cari açma formunu (il, temsilci seçili) eksiksiz doldurur; ünvan verilmezse boş kalır.</summary>
    private async Task<CariAcmaViewModel> CariAcmaFormu(string unvan, string adres)
    {
        // A single il is returned so Iller.Single() below picks it.
        await ApiSunucusu.KoyAsync("GET /cariler/iller", new { acmaAcik = true, iller = new[] { new { plaka = "34", ad = "İstanbul", mikroAdi = "İSTANBUL" } } });
        var vm = Al<CariAcmaViewModel>();
        await vm.BaslatAsync();
        vm.Vkn = "1234567890";
        // Entering the VKN starts a check that completes later; the form is usable only once
        // KaydetEngeli clears.
        await Bekle(() => vm.Durum.KaydetEngeli is null);
        vm.Unvan = unvan;
        // Selecting the il is what later puts plaka 34 into the request body.
        vm.IlSecildi(vm.Iller.Single());
        vm.Ilce = "Kadıköy";
        vm.Adres = adres;
        vm.VdaireAdi = "Kadıköy";
        vm.PostaKodu = "34710";
        return vm;
    }

    [Fact]
    public Task CariAcma_kaydet_formu_sunucuya_gonderir() => UiUzerinde(async () =>
    {
        // The answer carries one warning, which the page shows as a bullet line.
        await ApiSunucusu.KoyAsync("POST /cariler", new { basarili = true, cariKod = "120.34.900", uyarilar = new[] { "E-fatura sorgulanamadı" } });
        var vm = await CariAcmaFormu("yeni cari ltd", "Moda Cad. 1");
        // EngelMetni is the failure message, so a blocked form reports why.
        Assert.True(vm.Kaydedilebilir, vm.EngelMetni);

        await vm.KaydetAsync();

        Assert.Null(vm.HataMesaji);
        Assert.Equal("• E-fatura sorgulanamadı", vm.UyariMetni);
        var govde = (await ApiSunucusu.SonGovdeAsync("POST /cariler"))!;
        Assert.Equal("1234567890", (string?)govde["vknTckn"]);
        // The title is upper-cased with Turkish rules: "yeni cari ltd" becomes "YENİ CARİ LTD",
        // with dotted capital İ.
        Assert.Equal("YENİ CARİ LTD", (string?)govde["unvan"]);
        Assert.Equal("34", (string?)govde["plakaKodu"]);
        Assert.Equal("P01", (string?)govde["temsilciKodu"]);
    });

    [Fact]
    public Task CariAcma_unvan_bossa_kaydetmez_ve_eksigi_soyler() => UiUzerinde(async () =>
    {
        // An empty title leaves the form otherwise complete, so the title is the only blocker.
        var vm = await CariAcmaFormu("", "Ünvansız Sok. 9");

        Assert.False(vm.Kaydedilebilir);
        Assert.Equal("Ünvan zorunlu", vm.EngelMetni);
        await vm.KaydetAsync();

        Assert.Null(vm.Sonuc);
        // SonGovdeAsync may give null when nothing was posted, hence the null-conditional. The
        // check is that the last body is not this form's address.
        var son = await ApiSunucusu.SonGovdeAsync("POST /cariler");
        Assert.NotEqual("ÜNVANSIZ SOK. 9", (string?)son?["adres"]);
    });

    // ── Teklifler ──

    [Fact]
    public async Task TeklifListe_teklifler_yuklenir()
    {
        // A full-load sync answer with one changed offer.
        await ApiSunucusu.KoyAsync("GET /teklifler/senkron", new
        {
            sunucuZamani = "2026-12-13T10:00:00Z",
            tamYukleme = true,
            degisenler = new[] { new { seri = "TK", sira = 41, tarih = "2026-12-10", belgeNo = "TK-41", cariKodu = "120.05.001", cariUnvan = "Liste Yapı A.Ş.", plasiyer = "P01", genelToplam = 1180.0, satirSayisi = 2 } },
        });
        var vm = Al<TeklifListeViewModel>();

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        var t = Assert.Single(vm.Teklifler);
        Assert.Equal(41, t.Sira);
        Assert.Equal("Teklifler (1)", vm.Baslik);
    }

    [Fact]
    public async Task TeklifOlustur_kaydet_teklifi_sunucuya_gonderir()
    {
        // The price lookup supplies 250; the fifth Stok argument below has no effect on the price
        // sent.
        await ApiSunucusu.KoyAsync("GET /stoklar/STK-10/fiyat", new { stokKod = "STK-10", fiyatBulundu = true, birimFiyat = 250.0, kdvOrani = 20.0, birimAdi = "ADET" });
        await ApiSunucusu.KoyAsync("GET /stoklar/STK-10/fiyat-listeleri", Array.Empty<object>());
        await ApiSunucusu.KoyAsync("POST /teklifler", new { seri = "TK", sira = 42, satirSayisi = 1, genelToplam = 600.0 });
        var vm = Al<TeklifOlusturViewModel>();
        vm.CariSec(new PosCariArama("cari", "120.05.001", "Liste Yapı A.Ş.", ""));
        await vm.StokEkleAsync(new Stok("STK-10", "Vana 1/2", "ADET", 5m));
        // Quantity text is parsed from the row and sent as 2.
        vm.Satirlar[0].MiktarText = "2";

        await vm.KaydetCommand.ExecuteAsync(null);

        Assert.Null(vm.Mesaj);
        Assert.Equal(42, vm.Olusturulan?.Sira);
        var govde = (await ApiSunucusu.SonGovdeAsync("POST /teklifler"))!;
        Assert.Equal("120.05.001", (string?)govde["cariKod"]);
        var satir = govde["satirlar"]![0]!;
        Assert.Equal("STK-10", (string?)satir["stokKod"]);
        Assert.Equal(2m, (decimal)satir["miktar"]!);
        // The unit price in the body is the 250 from the price lookup.
        Assert.Equal(250m, (decimal)satir["birimFiyat"]!);
    }

    // ── İrsaliyeler ve siparişler ──

    [Fact]
    public async Task BekleyenIrsaliye_liste_yuklenir()
    {
        await ApiSunucusu.KoyAsync("GET /irsaliyeler/bekleyen", new[]
        {
            new { seri = "IR", sira = 5, tarih = "2026-12-01", belgeNo = "IR-5", cariKodu = "120.05.001", cariUnvan = "Liste Yapı A.Ş.", plasiyer = "P01", genelToplam = 300.0, satirSayisi = 1 },
            new { seri = "IR", sira = 6, tarih = "2026-12-02", belgeNo = "IR-6", cariKodu = "120.05.002", cariUnvan = "Kuzey Ltd.", plasiyer = "P01", genelToplam = 200.0, satirSayisi = 3 },
        });
        var vm = Al<BekleyenIrsaliyeViewModel>();

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        // Two pending waybills; their totals 300 + 200 give 500.
        Assert.Equal(2, vm.ToplamAdet);
        Assert.Equal(500m, vm.Irsaliyeler.Sum(i => i.GenelToplam));
    }

    /// <summary>Programın irsaliye servisi; satış listesinin yanıtı test bırakana dek bekletilir.</summary>
    private sealed class SatisiBekletenServis(IIrsaliyeService ic) : IIrsaliyeService
    {
        /// <summary>
        /// The test completes this to let a held sales request continue.
        /// </summary>
        public TaskCompletionSource Birak { get; } = new();
        public async Task<IReadOnlyList<BekleyenIrsaliye>> GetBekleyenIrsaliyelerAsync(string? temsilciKodu = null, BekleyenIrsaliyeTuru tur = BekleyenIrsaliyeTuru.Satis, CancellationToken ct = default)
        {
            // Only the sales list is held; the return type passes straight through.
            if (tur == BekleyenIrsaliyeTuru.Satis) await Birak.Task;
            return await ic.GetBekleyenIrsaliyelerAsync(temsilciKodu, tur, ct);
        }
        /// <summary>
        /// The remaining members delegate unchanged to the wrapped service.
        /// </summary>
        public Task<IReadOnlyList<Irsaliye>> GetIrsaliyelerAsync(string? baslangic = null, string? durum = "AKTIF", CancellationToken ct = default) => ic.GetIrsaliyelerAsync(baslangic, durum, ct);
        public Task<IrsaliyeKalemler> GetIrsaliyeKalemleriAsync(int sira, CancellationToken ct = default) => ic.GetIrsaliyeKalemleriAsync(sira, ct);
        public Task<IrsaliyeOlusturYaniti> IrsaliyeOlusturAsync(IrsaliyeOlusturIstek istek, CancellationToken ct = default) => ic.IrsaliyeOlusturAsync(istek, ct);
        public Task<IrsaliyeOlusturYaniti> IrsaliyeDuzenleAsync(int sira, IrsaliyeOlusturIstek istek, CancellationToken ct = default) => ic.IrsaliyeDuzenleAsync(sira, istek, ct);
        public Task<IrsaliyeIptalYaniti> IrsaliyeIptalAsync(int sira, CancellationToken ct = default) => ic.IrsaliyeIptalAsync(sira, ct);
    }

    [Fact]
    public Task BekleyenIrsaliye_ilk_yukleme_surerken_tur_degisince_gosterge_kapanir() => UiUzerinde(async () =>
    {
        await ApiSunucusu.KoyAsync("GET /irsaliyeler/bekleyen", Array.Empty<object>());
        // The view-model is built directly around the wrapper instead of the container's service.
        var servis = new SatisiBekletenServis(Al<IIrsaliyeService>());
        var vm = new BekleyenIrsaliyeViewModel(servis);
        // The return list loads completely first, because its request is not held.
        await vm.TurSecAsync(BekleyenIrsaliyeTuru.Iade);
        // Not awaited: the sales load stays parked on Birak.
        var satis = vm.TurSecAsync(BekleyenIrsaliyeTuru.Satis);
        Assert.True(vm.IsLoading);

        // Back to the already loaded type while the sales list is still loading for the first time.
        await vm.TurSecAsync(BekleyenIrsaliyeTuru.Iade);
        // Releasing the sales request lets the pending TurSecAsync finish.
        servis.Birak.SetResult();
        await satis;

        // Even though the page switched back to the already loaded type mid-load, the indicator
        // must be off once the sales load completes.
        Assert.False(vm.IsLoading);
    });

    [Fact]
    public async Task IrsaliyeOlustur_kaydet_irsaliyeyi_sunucuya_gonderir()
    {
        await ApiSunucusu.KoyAsync("POST /irsaliyeler", new { seri = "IR", sira = 77, satirSayisi = 1 });
        var vm = Al<IrsaliyeOlusturViewModel>();
        vm.CariSec(new PosCariArama("cari", "120.05.002", "Kuzey Ltd.", ""));
        // The same stock added twice becomes one row of quantity 2, which the body shows as the
        // first line.
        vm.StokEkle(new Stok("STK-20", "Dirsek", "ADET", 40m));
        vm.StokEkle(new Stok("STK-20", "Dirsek", "ADET", 40m));
        vm.StokEkle(new Stok("STK-21", "Kablo", "KG", 40m));
        // A comma decimal separator is accepted: "0,125" is sent as 0.125.
        vm.Satirlar[1].MiktarText = "0,125";

        await vm.KaydetCommand.ExecuteAsync(null);

        // "1 kalem" comes from satirSayisi in the server's answer, not from the two lines sent.
        Assert.Equal("İrsaliye IR-77 kaydedildi (1 kalem).", vm.Mesaj);
        var govde = (await ApiSunucusu.SonGovdeAsync("POST /irsaliyeler"))!;
        Assert.Equal("120.05.002", (string?)govde["cariKod"]);
        var satir = govde["satirlar"]![0]!;
        Assert.Equal("STK-20", (string?)satir["stokKod"]);
        Assert.Equal(2m, (decimal)satir["miktar"]!);
        // Quantities keep three decimals (not cut to kuruş).
        Assert.Equal(0.125m, (decimal)govde["satirlar"]![1]!["miktar"]!);
    }

    [Fact]
    public async Task BekleyenSiparis_satirlar_yuklenir()
    {
        // The open quantity is 10 ordered minus 4 delivered, 6.
        await ApiSunucusu.KoyAsync("GET /bekleyen-siparisler", new[]
        {
            new { seri = "SP", sira = 9, satirNo = 0, tarih = "2026-12-05", belgeNo = "SP-9", cariKodu = "120.05.001", cariUnvan = "Liste Yapı A.Ş.", plasiyer = "P01", stokKodu = "STK-10", stokIsim = "Vana 1/2", birimAdi = "ADET", miktar = 10.0, teslimMiktar = 4.0, acikMiktar = 6.0, birimFiyat = 250.0, kdvOrani = 20.0 },
        });
        var vm = Al<BekleyenSiparisViewModel>();

        await vm.LoadCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        var s = Assert.Single(vm.Satirlar);
        Assert.Equal("STK-10", s.StokKodu);
        Assert.Equal(6m, s.AcikMiktar);
    }

    [Fact]
    public async Task BekleyenSiparis_kapatma_sonucu_yenilemeden_sonra_gorunur()
    {
        await ApiSunucusu.KoyAsync("GET /bekleyen-siparisler", new[]
        {
            new { seri = "SP", sira = 9, satirNo = 0, tarih = "2026-12-05", belgeNo = "SP-9", cariKodu = "120.05.001", cariUnvan = "Liste Yapı A.Ş.", plasiyer = "P01", stokKodu = "STK-10", stokIsim = "Vana 1/2", birimAdi = "ADET", miktar = 10.0, teslimMiktar = 4.0, acikMiktar = 6.0, birimFiyat = 250.0, kdvOrani = 20.0 },
        });
        // The close answer reports one affected row, which becomes the leading "1 satır " of the
        // status text.
        await ApiSunucusu.KoyAsync("POST /siparisler/kapat", new { etkilenenSatir = 1 });
        var vm = Al<BekleyenSiparisViewModel>();
        await vm.LoadCommand.ExecuteAsync(null);
        // Selects every loaded row so the close command has something to act on.
        vm.SecimleriYenile(vm.Satirlar.ToList());

        await vm.KapatCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        // The result message is set by the close, not wiped by the reload that follows it.
        Assert.StartsWith("1 satır ", vm.StatusMessage);
    }

    // ── Stok ──

    [Fact]
    public async Task StokAcma_kaydet_yeni_stogu_sunucuya_gonderir()
    {
        await ApiSunucusu.KoyAsync("GET /stoklar/acma-secenekleri", new
        {
            acmaAcik = true,
            birimler = new[] { "ADET", "METRE" },
            kdvSecenekleri = new[] { new { oran = 20, vergiPntr = 4, muhGrupKodu = "G20", muhGrupAdi = "KDV 20", muhKod = "153" } },
        });
        await ApiSunucusu.KoyAsync("GET /stoklar/kod-musait", new { kod = "X", musait = true });
        await ApiSunucusu.KoyAsync("POST /stoklar", new { basarili = true, kod = "TEST" });
        var vm = Al<StokAcmaViewModel>();
        await vm.BaslatAsync();
        vm.Kod = "PRZ-100";
        vm.Isim = "Priz Beyaz";
        // Saving becomes possible only after the code-availability check answers, which happens
        // after the command that triggers it returns.
        await Bekle(() => vm.Kaydedilebilir);

        // KaydetAsync reports success as a bool.
        Assert.True(await vm.KaydetAsync());

        var govde = (await ApiSunucusu.SonGovdeAsync("POST /stoklar"))!;
        Assert.Equal("PRZ-100", (string?)govde["kod"]);
        Assert.Equal("Priz Beyaz", (string?)govde["isim"]);
    }

    // ── Raporlar ──

    [Fact]
    public Task AracSevk_plakalar_arayuz_is_parcaciginda_doldurulur() => UiUzerinde(async () =>
    {
        await ApiSunucusu.KoyAsync("GET /arac-sevk-raporu/plakalar", new[] { new { plaka = "34 ABC 12", sonKullanim = "2026-12-10" } });
        var vm = Al<AracSevkRaporuViewModel>();
        // Captured inside UiUzerinde, so this is the dedicated thread's id.
        var ui = Environment.CurrentManagedThreadId;
        var dolduran = new List<int>();
        // Records the thread of every change to the bound plate list.
        vm.Plakalar.CollectionChanged += (_, _) => dolduran.Add(Environment.CurrentManagedThreadId);

        await vm.InitCommand.ExecuteAsync(null);
        // Loading can still be in progress when the command returns, so the test polls.
        await Bekle(() => !vm.IsLoading);

        // The only plate is selected automatically.
        Assert.Equal("34 ABC 12", vm.SeciliPlaka?.Plaka);
        // The plate list is bound to the page: it may only change on the UI thread.
        Assert.Equal(new[] { ui }, dolduran);
    });

    [Fact]
    public async Task Mutabakat_plasiyerin_carileri_yuklenir()
    {
        await ApiSunucusu.KoyAsync("GET /raporlar/mutabakat/cariler", new[]
        {
            new { kod = "120.05.001", unvan = "Liste Yapı A.Ş.", bakiye = 2500L },
            new { kod = "120.05.002", unvan = "Kuzey Ltd.", bakiye = 0L },
        });
        var vm = Al<MutabakatViewModel>();
        vm.Initialize("P01");

        await vm.YukleCommand.ExecuteAsync(null);

        Assert.Null(vm.ErrorMessage);
        Assert.Equal("120.05.001", Assert.Single(vm.Cariler).Kod);
        // With balances 2500 and 0, only the first cari is listed and Esik2000Adet is 1.
        Assert.Equal(1, vm.Esik2000Adet);
    }

    // ── Teslim takibi ──

    [Fact]
    public async Task TeslimTakibi_yenileme_basarisiz_olunca_daha_fazla_sonraki_sayfayi_getirir()
    {
        // Page n of 30 records; %2C is the URL-encoded comma in the type list "1,2".
        static string Sayfa(int n) => $"GET /pos/tahsilat-makbuz/listele?tipler=1%2C2&teslimler=BEKLIYOR&sayfa={n}&sayfaBoyut=30";
        // Pages of 30, 30 and 10 add up to the reported total of 70.
        static object Liste(int ilk, int adet) => new
        {
            toplamSayi = 70,
            kayitlar = Enumerable.Range(ilk, adet).Select(i => new { id = i, tip = 1, cariKod = "120.05.001", durum = "AKTIF", teslimDurumu = "BEKLIYOR" }),
        };
        await ApiSunucusu.KoyAsync(Sayfa(1), Liste(1, 30));
        await ApiSunucusu.KoyAsync(Sayfa(2), Liste(31, 30));
        await ApiSunucusu.KoyAsync(Sayfa(3), Liste(61, 10));
        // Built directly from the makbuz service over the container's API client and auth service.
        var vm = new TeslimTakibiViewModel(new TahsilatMakbuzService(Al<ILorrelinApi>()), Al<IAuthService>());
        await vm.YenileAsync();
        // After these two calls, records 1 to 60 are on screen.
        await vm.DahaFazlaAsync();
        // Page 1 now answers with HTTP 500 through the special $status key.
        await ApiSunucusu.KoyAsync(Sayfa(1), new Dictionary<string, object> { ["$status"] = 500 });
        await vm.YenileAsync();

        // The failed refresh keeps the two loaded pages on screen; the next "more" continues with page 3.
        await vm.DahaFazlaAsync();

        // Ids 1 to 70 in order with no duplicates: the failed refresh cleared nothing, and the
        // next page fetched was 3.
        Assert.Equal(Enumerable.Range(1, 70), vm.Kayitlar.Select(k => (int)k.Id));
    }
}
