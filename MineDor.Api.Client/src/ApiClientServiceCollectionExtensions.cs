/*
 * Registers the API's HTTP clients with dependency injection: six Refit interfaces and three named
 * HttpClients. Each client reads BaseUrl from LorrelinApiOptions and gets its own timeout. Every
 * client gets the same five delegating handlers in the same order. The handlers are transient,
 * while OturumYenilemeDurumu and ApiRotaYoneticisi are singletons, so any state those two hold is
 * shared by every client's pipeline. A bad BaseUrl only raises an exception when a client is first
 * built, not when this method runs.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Refit;

namespace MineDor.Api.Client;

/// <summary>
/// <c>IHttpClientFactory</c> + Refit + handler'larını DI'a kaydeden extension.
/// </summary>
public static class ApiClientServiceCollectionExtensions
{
    /// <summary>Typed client adı — resim/dosya/teslimat/QR PNG/PDF indirme.</summary>
    public const string DosyaIndirmeClient = "LorrelinDosyaIndirme";

    /// <summary>
    /// Ürün resmi (stok kartı görseli) indirme için — PNG, genelde 100 KB-500 KB.
    /// 15 sn timeout: kullanıcı UI'da sonsuz bekletilmesin, eksik resim placeholder'a
    /// düşer. DosyaIndirmeClient (30 dk toplu indirme/bakım) ile KARIŞTIRILMAZ —
    /// stok listesinde onlarca resim paralel çekiliyor, her biri kısa kalmalı.
    /// </summary>
    public const string StokResimClient = "LorrelinStokResim";

    /// <summary>Cari kartı çek görseli arka planı (Templates\CekVeKupur.png) ve
    /// çek önizlemesi indirme — 30 sn timeout, küçük dekoratif PNG.</summary>
    public const string CekGorselClient = "LorrelinCekGorsel";

    /// <summary>
    /// AddTransient: handler'lar IHttpClientFactory ile bu servis provider'ı arasında
    /// yeni scope oluşmadan resolve edilir.
    /// </summary>
    public static IServiceCollection AddLorrelinApiClient(
        this IServiceCollection services,
        Action<LorrelinApiOptions> configure)
    {
        // The delegate is stored here, not run; it runs when IOptions<LorrelinApiOptions>.Value is
        // first read, which happens inside the ConfigureHttpClient callbacks below.
        services.Configure(configure);
        // Each handler type must be registered before AddHttpMessageHandler can resolve it.
        // Transient means every pipeline the factory builds gets new handler instances, so
        // handlers are not shared between clients.
        services.AddTransient<NetworkErrorHandler>();
        services.AddTransient<AuthHandler>();
        services.AddTransient<ForceUpdateHandler>();
        services.AddTransient<OturumYenilemeHandler>();
        // Singleton: tüm Refit client'lar ve handler instance'ları aynı oturum
        // yenileme durumunu paylaşsın (in-flight refresh tek Task olsun).
        services.AddSingleton<OturumYenilemeDurumu>();
        // Singleton: fallback'e uğrama izleğini her client/handler instance'ı paylaşsın.
        services.AddSingleton<ApiRotaYoneticisi>();
        // Last in every chain below, it sees each request after AuthHandler and just before it
        // leaves the process.
        services.AddTransient<YerelRotaHandler>();

        // Handler order follows the AddHttpMessageHandler calls: the first one added wraps all
        // later ones. A request passes NetworkErrorHandler, ForceUpdateHandler,
        // OturumYenilemeHandler, AuthHandler, then YerelRotaHandler, and the response comes back
        // in reverse. OturumYenilemeHandler sits outside AuthHandler, so any call it makes into
        // the inner chain passes through AuthHandler again. Reordering these lines changes which
        // handler sees the other's effects.
        services.AddRefitClient<ILorrelinApi>()
            .ConfigureHttpClient((sp, c) =>
            {
                // new Uri throws if BaseUrl is null, empty or not an absolute URI, so a bad
                // setting fails when this client is first created.
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                // HttpClient.Timeout covers the whole call, including time spent in every handler
                // of the chain. When the limit is passed, the call surfaces as a
                // TaskCanceledException.
                c.Timeout = TimeSpan.FromSeconds(15);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Same pipeline as ILorrelinApi; only the timeout differs, 90 seconds here instead of 15.
        services.AddRefitClient<ILorrelinPdfApi>()
            .ConfigureHttpClient((sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                c.Timeout = TimeSpan.FromSeconds(90);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Same pipeline again, with a 60-second timeout.
        services.AddRefitClient<ILorrelinPosApi>()
            .ConfigureHttpClient((sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                c.Timeout = TimeSpan.FromSeconds(60);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Same pipeline, with a 90-second timeout, equal to the PDF client.
        services.AddRefitClient<ILorrelinYazmaApi>()
            .ConfigureHttpClient((sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                c.Timeout = TimeSpan.FromSeconds(90);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Patron kullanıcı yönetimi — 180 sn.
        services.AddRefitClient<IPatronApi>()
            .ConfigureHttpClient((sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                // At 180 seconds, this is the longest Refit timeout here, twelve times the 15
                // seconds given to ILorrelinApi.
                c.Timeout = TimeSpan.FromSeconds(180);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Ödeme Planı — 120 sn.
        services.AddRefitClient<IOdemePlaniApi>()
            .ConfigureHttpClient((sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                // 120 seconds, between the 90-second clients and the 180-second IPatronApi.
                c.Timeout = TimeSpan.FromSeconds(120);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Toplu dosya indirme — 30 dk.
        services.AddHttpClient(DosyaIndirmeClient, (sp, c) =>
            {
                // Named client without Refit: callers get it from IHttpClientFactory by the
                // DosyaIndirmeClient name, and it still runs through the same five handlers.
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                // 30 minutes is 1800 seconds, 120 times the 15 seconds of StokResimClient.
                c.Timeout = TimeSpan.FromMinutes(30);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Same BaseUrl and handlers as the bulk download client; the separate name keeps its
        // 15-second limit apart from the 30-minute one.
        services.AddHttpClient(StokResimClient, (sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                c.Timeout = TimeSpan.FromSeconds(15);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        services.AddHttpClient(CekGorselClient, (sp, c) =>
            {
                var opts = sp.GetRequiredService<IOptions<LorrelinApiOptions>>().Value;
                c.BaseAddress = new Uri(opts.BaseUrl);
                // 30 seconds, twice the stock image limit.
                c.Timeout = TimeSpan.FromSeconds(30);
            })
            .AddHttpMessageHandler<NetworkErrorHandler>()
            .AddHttpMessageHandler<ForceUpdateHandler>()
            .AddHttpMessageHandler<OturumYenilemeHandler>()
            .AddHttpMessageHandler<AuthHandler>()
            .AddHttpMessageHandler<YerelRotaHandler>();

        // Returning the collection lets the caller chain further registrations.
        return services;
    }
}
