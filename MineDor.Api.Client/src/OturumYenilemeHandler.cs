using System.Net;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;

namespace MineDor.Api.Client;

/// <summary>
/// 401 alan isteği oturumu yenileyip (kayıtlı kimlikle yeniden giriş,
/// <see cref="IAuthService.TryReloginAsync"/>) bir kez tekrarlar. Aynı anda gelen 401'ler
/// <see cref="OturumYenilemeDurumu"/> üzerinden tek yenilemeyi paylaşır. Giriş isteğinin kendi
/// 401'i (hatalı şifre) yenileme başlatmaz.
/// </summary>
public sealed class OturumYenilemeHandler : DelegatingHandler
{
    private readonly OturumYenilemeDurumu _durum;
    private readonly ITokenProvider _tokenlar;
    // IAuthService itself uses ILorrelinApi, whose pipeline holds this handler, so it is resolved
    // only when a refresh is needed, never at construction.
    private readonly IServiceProvider _servisler;

    public OturumYenilemeHandler(OturumYenilemeDurumu durum, ITokenProvider tokenlar, IServiceProvider servisler)
    {
        _durum = durum;
        _tokenlar = tokenlar;
        _servisler = servisler;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var yanit = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        if (yanit.StatusCode != HttpStatusCode.Unauthorized || GirisIstegi(request)) return yanit;

        // AuthHandler (inside this one) put the token this request went with on the message. If the
        // provider holds another one already, a refresh has finished meanwhile: only resend.
        var gidenToken = request.Headers.Authorization?.Parameter;
        if (string.Equals(gidenToken ?? string.Empty, _tokenlar.Token ?? string.Empty, StringComparison.Ordinal))
        {
            var auth = _servisler.GetService<IAuthService>();
            if (auth is null) return yanit;
            var yenilendi = await _durum
                .YenileAsync(async () => (await auth.TryReloginAsync().ConfigureAwait(false)).Success)
                .WaitAsync(cancellationToken).ConfigureAwait(false);
            if (!yenilendi) return yanit;
        }

        yanit.Dispose();
        return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
    }

    private static bool GirisIstegi(HttpRequestMessage request)
        => request.RequestUri is { } uri
           && (uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString)
               .TrimEnd('/').EndsWith("/login", StringComparison.OrdinalIgnoreCase);
}
