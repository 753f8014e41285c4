/*
 * Turns server call failures into user-facing messages and reads HTTP status codes out of
 * exception chains. Refit ApiException bodies and raw response bodies are both searched for a JSON
 * string property "mesaj". When none is found, DurumMetni picks a fixed text from the status code.
 * IcerikVeyaHataAsync wraps a failed raw response in LorrelinApiHataException, so Kod and
 * KodZinciri can read the status from either exception type.
 */
using System.Net;
using System.Text.Json;
using MineDor.Api.Client;

namespace MineDor.Desktop.Services;

public static class ApiHata
{
    /// <summary>
    /// Only the outermost exception is checked for ApiException, and a server message wins over the
    /// status text. A cancellation anywhere in the chain gives the timeout text before falling back
    /// to ex.Message.
    /// </summary>
    public static string Mesaj(Exception ex)
    {
        if (ex is Refit.ApiException api)
        {
            var govde = GovdeMesaji(api.Content);
            if (govde is not null) return govde;
            return DurumMetni(api.StatusCode);
        }
        if (IptalZinciri(ex))
            return "Sunucu zamanında yanıt vermedi. Tekrar deneyin.";
        return ex.Message;
    }

    public static string? SunucununMesaji(Exception ex)
    {
        // Stops at the first ApiException in the chain and returns its body message, even when
        // that is null.
        for (var e = ex; e is not null; e = e.InnerException)
            if (e is Refit.ApiException api) return GovdeMesaji(api.Content);
        return null;
    }

    /// <summary>
    /// Returns null for a blank body, malformed JSON, a non-object root, or a missing, non-string
    /// or empty "mesaj". For example, {"mesaj":""} gives null, so Mesaj falls back to the status
    /// text.
    /// </summary>
    private static string? GovdeMesaji(string? govde)
    {
        if (string.IsNullOrWhiteSpace(govde)) return null;
        try
        {
            using var doc = JsonDocument.Parse(govde);
            if (doc.RootElement.ValueKind == JsonValueKind.Object
                && doc.RootElement.TryGetProperty("mesaj", out var m)
                && m.ValueKind == JsonValueKind.String)
            {
                var metin = m.GetString();
                if (!string.IsNullOrEmpty(metin)) return metin;
            }
        }
        catch (JsonException) { }
        return null;
    }

    public static bool IptalZinciri(Exception ex)
    {
        for (var e = ex; e is not null; e = e.InnerException)
            if (e is OperationCanceledException) return true;
        return false;
    }

    public static bool AgHatasiZinciri(Exception ex) => LorrelinAgHatasiException.ZincirdeVarMi(ex);

    /// <summary>
    /// 401 and 403 share one text. Any code not listed, such as 500, gives "Sunucu hatası (HTTP
    /// 500)."
    /// </summary>
    private static string DurumMetni(HttpStatusCode kod) => kod switch
    {
        HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden
            => "Bu işlem için yetkiniz yok.",
        HttpStatusCode.NotFound => "Kayıt bulunamadı.",
        HttpStatusCode.Conflict => "Kayıt bu sırada değişmiş. Ekranı tazeleyip tekrar deneyin.",
        HttpStatusCode.TooManyRequests => "Çok sık istek gönderildi. Bir dakika bekleyip tekrar deneyin.",
        HttpStatusCode.RequestTimeout
        or HttpStatusCode.BadGateway or HttpStatusCode.ServiceUnavailable
        or HttpStatusCode.GatewayTimeout
            => "Sunucuya şu anda ulaşılamıyor. Birazdan tekrar deneyin.",
        _ => $"Sunucu hatası (HTTP {(int)kod}).",
    };

    public static HttpStatusCode? Kod(Exception ex) => ex switch
    {
        Refit.ApiException api => api.StatusCode,
        LorrelinApiHataException te => te.StatusCode,
        _ => null,
    };

    public static HttpStatusCode? KodZinciri(Exception ex)
    {
        for (var e = ex; e is not null; e = e.InnerException)
            if (Kod(e) is { } kod) return kod;
        return null;
    }

    /// <summary>
    /// Never returns for a non-success status. A 404 with an empty body throws "Kayıt bulunamadı."
    /// with NotFound, and JSON or body-read errors also fall back to the status text.
    /// </summary>
    public static async Task<byte[]> IcerikVeyaHataAsync(
        HttpResponseMessage yanit, CancellationToken ct = default)
    {
        if (yanit.IsSuccessStatusCode)
            return await yanit.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);

        string? mesaj = null;
        try
        {
            var govde = await yanit.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
            if (!string.IsNullOrWhiteSpace(govde))
            {
                using var doc = JsonDocument.Parse(govde);
                if (doc.RootElement.TryGetProperty("mesaj", out var m)
                    && m.ValueKind == JsonValueKind.String)
                {
                    var metin = m.GetString();
                    if (!string.IsNullOrEmpty(metin)) mesaj = metin;
                }
            }
        }
        catch (JsonException) { }
        catch (HttpRequestException) { }

        throw new LorrelinApiHataException(mesaj ?? DurumMetni(yanit.StatusCode), yanit.StatusCode);
    }
}
