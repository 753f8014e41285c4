/*
 * Wires up and starts the desktop application. The constructor installs crash logging, registers
 * the push receiver and builds the service container. OnLaunched then creates the main window,
 * captures the UI dispatcher and starts best-effort background work: crash-log upload, WebView2
 * warm-up, and the toast and push routes. The static Services, Window and DispatcherQueue
 * properties are shared state, and later steps read them through these statics, so the constructor
 * must run before OnLaunched and each property must be set before the code that reads it. Failures
 * in optional startup work are caught and swallowed, so they cannot stop the window from opening.
 */
using System;
using System.IO;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Data;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Views;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Windows.AppNotifications;
using WinRT.Interop;

namespace MineDor.Desktop;

public partial class App : Application
{
    /// <summary>
    /// Assigned once in the constructor; any access before that hits the null-forgiving default and
    /// fails with a NullReferenceException.
    /// </summary>
    public static IServiceProvider Services { get; private set; } = null!;
    public static Window Window { get; private set; } = null!;

    /// <summary>UI thread dispatcher — arka plán servislerinin UI güncellemesi için.</summary>
    public static DispatcherQueue? DispatcherQueue { get; private set; }

    /// <summary>
    /// Recomputed on every access from the current Window, so it is only usable after OnLaunched
    /// has assigned Window.
    /// </summary>
    public static IntPtr WindowHandle => WindowNative.GetWindowHandle(Window);

    /// <summary>
    /// Order matters: the hooks go in first so exceptions thrown while building the container or
    /// parsing XAML are already logged, and the container exists before InitializeComponent so
    /// XAML-created objects can resolve services.
    /// </summary>
    public App()
    {
        // Çökme teşhisi: XAML'ın, AppDomain'in ve arka plan task'larının yakalanmamış istisnaları günlüğe yazılır.
        KancalariKur();
        // WNS push alıcısı erkenden bağlanır; PushKanaliService oturumda kanalı ancak bu kayıt varsa ister.
        PushKanali.ErkenKur();

        // Throws if required API settings are missing, and that exception is not caught here.
        Services = BuildServiceProvider();
        InitializeComponent();

        // API adres yoklaması (yerel↔bulut) açılışta başlar; sonucu beklenmez.
        try { Services.GetRequiredService<ApiRotaYoneticisi>().BaslangicProbeAsync(); } catch { }
    }

    /// <summary>
    /// All three handlers only log; the XAML and AppDomain ones pass true as the last argument and
    /// the task one passes false.
    /// </summary>
    private void KancalariKur()
    {
        UnhandledException += (_, e) =>
        {
            CokmeGunlugu.Yaz("XAML.UnhandledException", e.Exception, e.Message, true);
        };
        // ExceptionObject need not be an Exception; in that case ex is null and its ToString text
        // is logged instead.
        AppDomain.CurrentDomain.UnhandledException += (_, e) =>
        {
            var ex = e.ExceptionObject as Exception;
            CokmeGunlugu.Yaz("AppDomain.UnhandledException (surec sonlaniyor=" + e.IsTerminating + ")",
                ex, ex is null ? e.ExceptionObject?.ToString() : null, true);
        };
        System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (_, e) =>
        {
            CokmeGunlugu.Yaz("TaskScheduler.UnobservedTaskException", e.Exception, null, false);
            e.SetObserved(); // Arka plan hatası uygulamayı düşürmemeli, ama günlüğe yazıldı.
        };
        // Written after the handlers are attached, so the log records that startup reached this
        // point.
        CokmeGunlugu.Bilgi("uygulama basladi");
    }

    /// <summary>
    /// Runs after the constructor, so Services is already built when the window and its pages
    /// resolve view models.
    /// </summary>
    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        Window = new MainWindow();
        // Must be read here on the UI thread; until this runs, every DispatcherQueue?.TryEnqueue
        // call in this class silently does nothing.
        DispatcherQueue = DispatcherQueue.GetForCurrentThread();
        UygulamaGorunurluk.Bagla(Window);  // Tüm pencereler kapanınca süreç de kapansın.

        // Activating before the background setup lets the window appear without waiting for toast,
        // push or crash-report work.
        Window.Activate();
        // Pencere açıldıktan SONRA, ayrı task'ta — UI'ı bekletmesin.
        WebView2Isit();
        // Gerçek zamanlı push hattı: toast aktivasyonu + push kanalı.
        ToastAltyapisiniKur();
        // Oturum izi başlatılır; birkaç saniye sonra biriken çökme günlüğü gönderilir.
        CokmeIzlemeyiKur();
    }

    /// <summary>
    /// Needs Window assigned, because it subscribes to Window.Closed; a failure resolving or
    /// starting OturumIzi skips that subscription but still schedules the upload.
    /// </summary>
    private static void CokmeIzlemeyiKur()
    {
        try
        {
            var izler = Services.GetRequiredService<OturumIzi>();
            izler.Baslat();
            // Temiz kapanış da işaretlensin — "pencere kapandı" ile "süreç öldürüldü" ayrılsın.
            Window.Closed += (_, _) => izler.TemizKapat();
        }
        catch { }
        // Fire-and-forget: the task is discarded, and any failure in GonderAsync is swallowed so
        // it never reaches UnobservedTaskException.
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            // The five-second delay pushes the upload past the busy startup phase;
            // ConfigureAwait(false) keeps the continuation off the UI thread.
            await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(5)).ConfigureAwait(false);
            try { await Services.GetRequiredService<CokmeRaporlayici>().GonderAsync(default).ConfigureAwait(false); }
            catch { }
        });
    }

    /// <summary>Toast altyapısı: aktivasyon handler'ı, kağıt bitti izleyicisi ve push kanalı.
    /// Hepsi best-effort: toast yolunda patlama UI açılışını düşürmez.</summary>
    private static void ToastAltyapisiniKur()
    {
        try
        {
            // The handler is attached before Register so that an activation delivered during
            // registration already has somewhere to go.
            AppNotificationManager.Default.NotificationInvoked +=
                (_, args) => BildirimeDokunuldu(args);
            AppNotificationManager.Default.Register();
        }
        catch { /* Toast altyapısı ölünce uygulama yine de açılır. */ }
        try
        {
            // Resolving the singleton here creates the same instance that the container later
            // returns everywhere else, so Baslat runs on the shared watcher.
            var bitti = Services.GetRequiredService<KagitBittiIzleyici>();
            bitti.Baslat();
            var yonlendirici = new PushYonlendirici(bitti);
            // Payloads arrive on the push event's thread and are queued to the UI thread before
            // Isle runs; if DispatcherQueue is still null, the payload is dropped.
            PushKanali.PushGeldi += (_, yuk) =>
                DispatcherQueue?.TryEnqueue(() => yonlendirici.Isle(yuk));
        }
        catch { }
        // Only resolved to force the singleton's construction; the instance itself is discarded.
        try { _ = Services.GetRequiredService<PushKanaliService>(); }
        catch { }
    }

    /// <summary>Toast tıklama ya da butonu: arg linkini (teklif derin bağlantısı) ayır, uygulamayı
    /// öne çıkar, oturum varsa teklifi aç — UI iş parçacığında.</summary>
    private static void BildirimeDokunuldu(AppNotificationActivatedEventArgs args)
    {
        try
        {
            // If the arguments have no "link" entry, TryGetValue leaves link as null and that null
            // is passed on to TeklifCoz.
            args.Arguments.TryGetValue("link", out var link);
            var hedef = MineDor.Core.Bildirim.DerinBaglanti.TeklifCoz(link);
            // Window activation and navigation must happen on the UI thread, so everything after
            // parsing is queued there.
            DispatcherQueue?.TryEnqueue(() =>
            {
                try
                {
                    Window?.Activate();
                    // The window is still brought forward even when the link does not resolve to
                    // an offer.
                    if (hedef is null) return;
                    var auth = Services.GetRequiredService<IAuthService>();
                    // The check runs at tap time, not at toast time, so signing out after a toast
                    // arrived also blocks navigation.
                    if (auth.CurrentUser is null) return; // Oturum yoksa teklif açılmaz.
                    // Seri and Sira come from the parsed link; the remaining constructor arguments
                    // are fixed at null/false/null for this entry point.
                    Services.GetRequiredService<INavigationService>().NavigateHarici<TeklifKalemleriPage>(
                        new TeklifKalemleriArg(hedef.Seri, hedef.Sira, null, false, null));
                }
                catch { }
            });
        }
        catch { }
    }

    /// <summary>WebView2 ortamını arka planda ısıtır: 3 sn bekler, ardından UI ipliğinde hazırlar —
    /// açılışı bekletmez.</summary>
    private static void WebView2Isit()
    {
        // Waits off the UI thread, then hops back onto it because Isit is queued through the
        // dispatcher; if DispatcherQueue is null at that moment, warm-up is skipped entirely.
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(3)).ConfigureAwait(false);
            DispatcherQueue?.TryEnqueue(() =>
            {
                try { Services.GetRequiredService<WebView2Ortam>().Isit(); }
                catch { /* Isıtma hatası uygulamayı düşürmemeli. */ }
            });
        });
    }

    /// <summary>
    /// The optional parameter lets a caller pass a pre-filled collection, and the registrations
    /// below are added on top of it.
    /// </summary>
    internal static IServiceProvider BuildServiceProvider(ServiceCollection? services = null)
    {
        // The Development file is added second, so any key it defines overrides the same key in
        // appsettings.json; both files may be absent.
        var config = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json", optional: true)
            .AddJsonFile("appsettings.Development.json", optional: true)
            .Build();

        services ??= new ServiceCollection();
        services.AddSingleton<IConfiguration>(config);
        // Only the debug logger is added, and entries below Information are dropped.
        services.AddLogging(b => b.AddDebug().SetMinimumLevel(LogLevel.Information));
        services.Configure<WnsAyarlari>(config.GetSection("Wns"));

        services.AddLorrelinDataServices();

        services.AddLorrelinApiClient(opts =>
        {
            // A missing BaseUrl or ApiKey throws InvalidOperationException with setup instructions
            // instead of continuing with an empty value.
            opts.BaseUrl = config["LorrelinApi:BaseUrl"] ?? throw new InvalidOperationException(
                "LorrelinApi:BaseUrl appsettings.json'da tanımlı değil.");
            opts.ApiKey = config["LorrelinApi:ApiKey"] ?? throw new InvalidOperationException(
                "LorrelinApi:ApiKey appsettings.Development.json'da yok. " +
                "Dosyayi src/MineDor.Desktop/appsettings.Development.json olarak olusturup " +
                "{ \"LorrelinApi\": { \"ApiKey\": \"<degeri>\" } } seklinde doldur.");
            var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            if (v is not null) opts.AppVersion = $"{v.Major}.{v.Minor}.{v.Build}";  // Revizyon yok.
            opts.AppId = "pritelix_windows";   // İstemci kimliği.
        });

        // Yerel API adresi ve anahtarı: önce cihaz ayarlarından, yoksa ProgramData'daki paylaşılan
        // ayar dosyasından alınır.
        services.AddOptions<LorrelinApiOptions>().Configure<ISettingsStore>((opts, ayarlar) =>
        {
            // Lookup order for each key: the device setting, then the shared ProgramData file,
            // then string.Empty. The result is therefore never null, but an empty string means
            // neither source has a value.
            opts.YerelUrl = ayarlar.Get("YerelApiUrl") ?? ProgramDataAyar("YerelApiUrl") ?? string.Empty;
            opts.YerelAnahtar = ayarlar.Get("YerelApiAnahtar") ?? ProgramDataAyar("YerelApiAnahtar") ?? string.Empty;
        });
        services.AddSingleton<OturumIzi>();
        services.AddSingleton<CokmeRaporlayici>();
        services.AddSingleton<IAuthService, AuthService>();
        services.AddSingleton<ICariService, CariService>();
        services.AddSingleton<INavigationService, NavigationService>();
        services.AddSingleton<IThemeService, ThemeService>();
        services.AddSingleton<ITeklifService, TeklifService>();
        services.AddSingleton<IIrsaliyeService, IrsaliyeService>();
        services.AddSingleton<ISiparisService, SiparisService>();
        services.AddSingleton<IStokService, StokService>();
        services.AddSingleton<IRaporService, RaporService>();
        services.AddSingleton<IFirmaService, FirmaService>();
        services.AddSingleton<ICekSenetService, CekSenetService>();
        services.AddSingleton<ICekGorselService, CekGorselService>();
        services.AddSingleton<IGelenBelgeService, GelenBelgeService>();
        services.AddSingleton<IGelistiriciService, GelistiriciService>();
        services.AddSingleton<IGeriBildirimService, GeriBildirimService>();
        services.AddSingleton<IBildirimService, BildirimService>();
        services.AddSingleton<IMesajlasmaService, MesajlasmaService>();
        services.AddSingleton<IKatalogService, KatalogService>();
        services.AddSingleton<KatalogDeposu>();
        services.AddSingleton<WebView2Ortam>();
        services.AddSingleton<LogoDeposu>();
        services.AddSingleton<StokResimDeposu>();
        services.AddSingleton<ISirketKasaService, SirketKasaService>();
        // Ödeme planı + kredi kartı.
        services.AddSingleton<IPatronRepository, ApiPatronRepository>();
        // Registered through a factory because the repository takes ApiHata.Mesaj as a delegate
        // alongside the API, which the container cannot supply by itself.
        services.AddSingleton<IOdemePlaniRepository>(sp => new ApiOdemePlaniRepository(
            sp.GetRequiredService<IOdemePlaniApi>(), ApiHata.Mesaj));
        services.AddSingleton<IKrediKartiService, KrediKartiService>();
        services.AddSingleton<IPosService, PosService>();
        services.AddSingleton<ITahsilatMakbuzService, TahsilatMakbuzService>();
        services.AddSingleton<IIrsaliyePdfService, IrsaliyePdfService>();
        services.AddSingleton<IPdfReportService, QuestPdfReportService>();
        services.AddSingleton<IUpdateService, VelopackUpdateService>();
        services.AddSingleton<PushKanaliService>();
        services.AddSingleton<IFeatureHintStore, FeatureHintStore>();
        services.AddSingleton<ITeklifTaslakService, TeklifTaslakService>();
        services.AddSingleton<ITeklifEkraniState, TeklifEkraniState>();
        services.AddSingleton<IPos3dSonucState, Pos3dSonucState>();
        services.AddSingleton<IFiyatlamaGezinmeState, FiyatlamaGezinmeState>();
        services.AddSingleton<IPrimDonemState, PrimDonemState>();
        // Gerçek Referans (GR) cari havuzu — tüm ekranlar/modüller bu tek örneği kullanır.
        services.AddSingleton(sp =>
        {
            // The factory runs once, on first resolution, and only then subscribes to
            // AuthStateChanged; sign-ins leave the pool as is, and only a change that leaves
            // CurrentUser null clears it.
            var havuz = new MineDor.Core.Util.GrCariHavuzu(sp.GetRequiredService<IFirmaService>(), null);
            var auth = sp.GetRequiredService<IAuthService>();
            auth.AuthStateChanged += (_, _) =>
            {
                if (auth.CurrentUser is null) havuz.Sifirla(); // Oturum bitince GR havuzu temiz başlasın.
            };
            return havuz;
        });

        // Transient view models give each navigation a fresh instance, while the singleton ones
        // (HomeViewModel, CariListeViewModel, StokListeViewModel, KonusmaListeViewModel) keep
        // their state for the whole process.
        services.AddTransient<SplashViewModel>();
        services.AddTransient<LoginViewModel>();
        services.AddSingleton<HomeViewModel>();
        services.AddSingleton<CariListeViewModel>();
        services.AddTransient<CariDetayViewModel>();
        services.AddTransient<TeklifListeViewModel>();
        services.AddTransient<TeklifKalemleriViewModel>();
        services.AddTransient<TeklifOlusturViewModel>();
        services.AddTransient<BekleyenIrsaliyeViewModel>();
        services.AddTransient<BekleyenSiparisViewModel>();
        services.AddTransient<BildirimViewModel>();
        services.AddTransient<TahsilatBildirimViewModel>();
        // A singleton, so ToastAltyapisiniKur and any other consumer share the one watcher that
        // Baslat starts.
        services.AddSingleton<KagitBittiIzleyici>();
        services.AddSingleton<StokListeViewModel>();
        services.AddTransient<StokHareketViewModel>();
        services.AddTransient<TahsilatRaporuViewModel>();
        services.AddTransient<AracSevkRaporuViewModel>();
        services.AddTransient<KarZararRaporuViewModel>();
        services.AddTransient<SatisAnaliziViewModel>();
        services.AddTransient<EBelgeXmlViewModel>();
        services.AddTransient<NabizViewModel>();
        services.AddTransient<SiparisAksiyonLogViewModel>();
        services.AddTransient<KullaniciYonetimiViewModel>();
        services.AddTransient<RolYetkileriViewModel>();
        services.AddTransient<FiyatlandirmaListeViewModel>();
        services.AddTransient<FiyatlandirmaViewModel>();
        services.AddTransient<IrsaliyeFiyatLogViewModel>();
        services.AddTransient<CariRaporPlasiyerViewModel>();
        services.AddTransient<VadeOrtalamaViewModel>();
        services.AddTransient<VadeDetayViewModel>();
        services.AddTransient<MutabakatViewModel>();
        services.AddTransient<FabrikaSiparisOnerisiViewModel>();
        services.AddTransient<MuadilListeViewModel>();
        services.AddTransient<MuadilFormViewModel>();
        services.AddTransient<SirketKasaDefteriViewModel>();
        services.AddTransient<SirketKasaHareketFormViewModel>();
        services.AddTransient<SirketKasaEkstreViewModel>();
        services.AddTransient<SirketKasaPersonelFormViewModel>();
        services.AddTransient<SirketKasaPersonelHareketFormViewModel>();
        services.AddTransient<FaturaSubeViewModel>();
        services.AddTransient<KdvTakipViewModel>();
        services.AddTransient<KartTahsilatViewModel>();
        services.AddTransient<KartTahsilatMakbuzViewModel>();
        services.AddTransient<KomisyonOranlariViewModel>();
        services.AddTransient<KomisyonDahilAyarViewModel>();
        services.AddTransient<PrimHesaplamaViewModel>();
        services.AddTransient<PrimDetayViewModel>();
        services.AddTransient<BildirimGonderViewModel>();
        services.AddTransient<MusteriHesapViewModel>();
        services.AddTransient<GeriBildirimListeViewModel>();
        services.AddTransient<GeriBildirimYeniViewModel>();
        services.AddTransient<GeriBildirimThreadViewModel>();
        services.AddSingleton<KonusmaListeViewModel>();
        services.AddTransient<MesajEkraniViewModel>();
        services.AddTransient<YeniKonusmaViewModel>();
        services.AddTransient<GRFirmalarViewModel>();
        services.AddTransient<GRSorumlulukViewModel>();
        services.AddTransient<GRHareketlerViewModel>();
        services.AddTransient<KatalogListeViewModel>();
        services.AddTransient<CekSenetViewModel>();
        services.AddTransient<KrediKartiListesiViewModel>();
        services.AddTransient<KrediKartiFormViewModel>();
        services.AddTransient<KrediKartiDetayViewModel>();
        services.AddTransient<PosAnaViewModel>();
        services.AddTransient<PosTahsilatListesiViewModel>();
        services.AddTransient<PosTahsilatDetayViewModel>();
        services.AddTransient<PosBankaListesiViewModel>();
        services.AddTransient<PosBankaFormViewModel>();
        services.AddTransient<KartGecViewModel>();
        services.AddTransient<GecilenKartlarViewModel>();
        services.AddTransient<IskontoHesaplamaViewModel>();
        services.AddTransient<ValormatikViewModel>();
        services.AddTransient<FaturaKalemleriViewModel>();
        services.AddTransient<TahsilatMakbuzKesViewModel>();
        services.AddTransient<TeslimTakibiViewModel>();
        services.AddTransient<KasaDefteriViewModel>();
        services.AddTransient<TahsilatMakbuzDetayViewModel>();
        services.AddTransient<TahsilatBaglantiSartiViewModel>();
        services.AddTransient<IrsaliyeOlusturViewModel>();

        // Registration order only matters where the same service type is registered twice;
        // otherwise types resolve lazily from this provider.
        return services.BuildServiceProvider();
    }

    /// <summary>Paylaşılan ProgramData ayar dosyasından tekil anahtar.</summary>
    private static string? ProgramDataAyar(string anahtar)
    {
        try
        {
            // The file sits under the machine-wide application data folder, so all users on the
            // machine share it.
            var dosya = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MineDor", "settings.json");
            if (!File.Exists(dosya)) return null;
            // The file is re-read and parsed on every call, and the using declaration disposes the
            // document before the method returns.
            using var doc = JsonDocument.Parse(File.ReadAllBytes(dosya));
            // Returns a value only when the root has the key and its value is a JSON string; a
            // missing file, a missing key, a non-string value, or a read or parse failure all give
            // null.
            return doc.RootElement.TryGetProperty(anahtar, out var v) && v.ValueKind == JsonValueKind.String
                ? v.GetString() : null;
        }
        catch { return null; }
    }
}
