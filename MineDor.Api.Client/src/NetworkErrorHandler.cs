using MineDor.Core.Util;

namespace MineDor.Api.Client;

/// <summary>
/// Zincirin en dışı: yanıt alınamayan ağ hatalarını <see cref="LorrelinAgHatasiException"/>'a çevirir;
/// servisler bunu ağ hatası olarak tanır (kullanıcıya gösterilecek mesaj dahil).
/// Zaman aşımı/iptal (<see cref="OperationCanceledException"/>) ve HTTP hata yanıtları olduğu gibi geçer.
/// </summary>
public sealed class NetworkErrorHandler : DelegatingHandler
{
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        try
        {
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
        catch (HttpRequestException ex) when (ex is not LorrelinAgHatasiException && !cancellationToken.IsCancellationRequested)
        {
            var mesaj = AgDurumu.InternetVar()
                ? "Sunucuya ulaşılamıyor. Birazdan tekrar deneyin."
                : "İnternet bağlantısı yok. Bağlantını kontrol et.";
            throw new LorrelinAgHatasiException(mesaj, ex);
        }
    }
}
