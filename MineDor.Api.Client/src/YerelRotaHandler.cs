namespace MineDor.Api.Client;

/// <summary>
/// İstekleri yerel istasyon API'sine yönlendiren ara katman. Yerel mod
/// (<see cref="ApiRotaYoneticisi.YerelAktif"/>) kapalıyken isteğe dokunmaz.
///
/// Yerel mod açıkken istek, yolu ve sorgusu korunarak <see cref="ApiRotaYoneticisi.AktifBase"/> adresine
/// gider. Bağlantı hatasında yerel başarısız işaretlenir ve yalnız GET istekleri orijinal adrese yeniden
/// gönderilir. Zaman aşımı/iptal tekrarlanmaz; yerel şüpheli işaretlenir ve hata yukarı iletilir.
/// </summary>
public sealed class YerelRotaHandler : DelegatingHandler
{
    private readonly ApiRotaYoneticisi _rota;

    public YerelRotaHandler(ApiRotaYoneticisi rota)
    {
        _rota = rota;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var orijinal = request.RequestUri;
        // Yerel mod kapalı, adres yok/mutlak değil ya da sabit public yol: isteğe dokunma.
        if (!_rota.YerelAktif || orijinal is null || !orijinal.IsAbsoluteUri || PublicSabit(orijinal))
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        // Yol ve sorgu aynen; şema ve host:port aktif yerel adresten gelir.
        request.RequestUri = new Uri(_rota.AktifBase, orijinal.PathAndQuery);
        // Local failures are reported to the route manager before any retry, so later requests can
        // skip the local station.
        try
        {
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
        catch (HttpRequestException)
        {
            // Yerele bağlanılamadı: yalnız GET orijinal adrese yeniden gönderilir;
            // diğer yöntemler otomatik tekrarlanmaz.
            _rota.YerelBasarisiz();
            // The request is resent on the same message object, so only a bodyless GET is rerouted
            // to its original address; other methods fail through.
            if (request.Method == HttpMethod.Get)
            {
                // Restoring the original URI undoes the local rewrite, so the retry goes to the
                // cloud address the caller built.
                request.RequestUri = orijinal;
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
            throw;
        }
        catch (OperationCanceledException)
        {
            // Zaman aşımı/iptal: istek işlenmiş olabilir; tekrar denenmez.
            _rota.YerelSupheli();
            // A cancelled or timed-out call may already have been processed locally, so it is only
            // marked suspect and never resent.
            throw;
        }
    }

    /// <summary>
    /// Yönlendirilmeyen sabit yol: <c>/pos/odeme/3d-baslat</c> ile başlayan 3D başlatma adresleri
    /// orijinal adreslerinde kalır.
    /// </summary>
    private bool PublicSabit(Uri uri)
        => uri.AbsolutePath.StartsWith("/pos/odeme/3d-baslat", StringComparison.OrdinalIgnoreCase);
}
