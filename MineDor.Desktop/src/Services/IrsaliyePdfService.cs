using MineDor.Api.Client;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

/// <summary>
/// Masaüstü <see cref="IIrsaliyePdfService"/> gerçeklemesi — API'nin irsaliye PDF uçlarını
/// çağırarak sunucudaki hazır PDF'i çeker. Önbelleğe alınmaz — her çağrı istek atar.
/// </summary>
/// <remarks>
/// <para><b>Hazırlık protokolü:</b> sunucu PDF henüz hazır değilse <c>409</c> döner; bu durumda
/// kısa aralıklarla yeniden denenir, deneme sınırı aşılırsa <see cref="IrsaliyeHazirDegilException"/> atılır.</para>
/// </remarks>
public sealed class IrsaliyePdfService : IIrsaliyePdfService
{
    private static readonly TimeSpan DenemeAraligi = TimeSpan.FromMilliseconds(1500);
    private const int MaxDeneme = 6;

    private readonly ILorrelinApi _api;

    public IrsaliyePdfService(ILorrelinApi api) => _api = api;

    /// <summary><see cref="IIrsaliyePdfService.GetIrsaliyePdfAsync"/>.</summary>
    public async Task<byte[]> GetIrsaliyePdfAsync(string seri, int sira, CancellationToken ct = default)
    {
        // The path segment is built once, outside the loop, so every retry sends the same request.
        var seriSegment = ServiceHelpers.SeriPathSegment(seri);
        // With 6 attempts and 1500 ms pauses, the server gets about 7.5 seconds to prepare the PDF
        // before the caller sees the exception.
        for (var deneme = 1; ; deneme++)
        {
            using var response = await _api.GetIrsaliyePdfAsync(seriSegment, sira, ct).ConfigureAwait(false);
            if ((int)response.StatusCode == 409)
            {
                // The last 409 throws without a final delay, so the sixth attempt ends the wait
                // immediately.
                if (deneme >= MaxDeneme) throw new IrsaliyeHazirDegilException();
                // Cancellation during the pause ends the loop with an OperationCanceledException.
                await Task.Delay(DenemeAraligi, ct).ConfigureAwait(false);
                continue;
            }
            // Any other non-success status is thrown at once and never retried.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
        }
    }

    /// <summary><see cref="IIrsaliyePdfService.GetIadeTalimatPdfAsync"/>.</summary>
    public async Task<byte[]> GetIadeTalimatPdfAsync(string cariKodu, string? srmrk = null, CancellationToken ct = default)
    {
        // İade PDF'i için "hazırlık"/retry protokolü yok, doğrudan bayt döner.
        using var response = await _api.GetIadeTalimatPdfAsync(cariKodu, string.IsNullOrWhiteSpace(srmrk) ? null : srmrk.Trim(), ct).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }
}
