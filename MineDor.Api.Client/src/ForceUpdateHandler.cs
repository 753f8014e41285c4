using System.Net;
using System.Text.Json;
using MineDor.Core.Abstractions;

namespace MineDor.Api.Client;

/// <summary>
/// Sunucu bu sürümü artık kabul etmiyorsa (HTTP 426 Upgrade Required) yanıt gövdesindeki
/// <c>mesaj</c>, <c>guncellemeUrl</c>, <c>minSurum</c> ile <see cref="IForceUpdateBus"/>'a
/// zorunlu güncelleme bildirir. Yanıt çağırana aynen döner (Refit onu hata olarak fırlatır).
/// </summary>
public sealed class ForceUpdateHandler : DelegatingHandler
{
    private readonly IForceUpdateBus _bus;

    public ForceUpdateHandler(IForceUpdateBus bus)
    {
        _bus = bus;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var yanit = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        if (yanit.StatusCode != HttpStatusCode.UpgradeRequired) return yanit;

        string mesaj = string.Empty, url = string.Empty, minSurum = string.Empty;
        try
        {
            // Buffered first, so the caller can still read the body after this handler.
            await yanit.Content.LoadIntoBufferAsync(cancellationToken).ConfigureAwait(false);
            var govde = await yanit.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            if (!string.IsNullOrWhiteSpace(govde))
            {
                using var doc = JsonDocument.Parse(govde);
                if (doc.RootElement.ValueKind == JsonValueKind.Object)
                {
                    mesaj = Metin(doc.RootElement, "mesaj");
                    url = Metin(doc.RootElement, "guncellemeUrl");
                    minSurum = Metin(doc.RootElement, "minSurum");
                }
            }
        }
        catch (JsonException) { }

        // A body that cannot be read still means "update required"; the dialog falls back to generic text.
        _bus.Publish(new ForceUpdateInfo(mesaj, url, minSurum));
        return yanit;
    }

    private static string Metin(JsonElement kok, string ad)
        => kok.TryGetProperty(ad, out var d) && d.ValueKind == JsonValueKind.String ? d.GetString() ?? string.Empty : string.Empty;
}
