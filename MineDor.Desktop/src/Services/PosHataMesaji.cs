/*
 * Builds the title and message shown when a non-3D POS payment fails. A 403 response is treated as
 * a bank rejection, and the kod and mesaj string fields of a Refit ApiException body are passed to
 * PosNon3dRed.Metin. Any other failure gets a title chosen from the status code, with the text
 * from HataBildir.Mesaj.
 */
using System.Net;
using System.Net.Http;
using System.Text.Json;
using MineDor.Core.Util;

namespace MineDor.Desktop.Services;

/// <summary>3D olmayan POS ödeme hatalarını banka mesajını koruyarak başlık ve mesaj olarak hazırlar.</summary>
public static class PosHataMesaji
{
    /// <summary>
    /// HTTP 403 (POS bloğu): sunucu gövdesinden <c>kod</c> ve <c>mesaj</c> alanları ayıklanıp red metni üretilir.
    /// Diğer hatalarda genel başlık ve mesaj döner.
    /// </summary>
    public static (string Baslik, string Mesaj) Non3dHatasi(Exception ex)
    {
        if (ApiHata.Kod(ex) != HttpStatusCode.Forbidden)
            return (Non3dGenelBaslik(ex), HataBildir.Mesaj(ex));

        string? kod = null;
        string? banka = null;
        // Both values stay null when the exception is not a Refit ApiException, its body is empty,
        // the body is not a JSON object, or a field is missing or is not a JSON string.
        if (ex is Refit.ApiException rex && !string.IsNullOrEmpty(rex.Content))
        {
            try
            {
                using var doc = JsonDocument.Parse(rex.Content);
                if (doc.RootElement.ValueKind == JsonValueKind.Object)
                {
                    if (doc.RootElement.TryGetProperty("kod", out var kEl) &&
                        kEl.ValueKind == JsonValueKind.String)
                        kod = Str(kEl.GetString());
                    if (doc.RootElement.TryGetProperty("mesaj", out var mEl) &&
                        mEl.ValueKind == JsonValueKind.String)
                        banka = Str(mEl.GetString());
                }
            }
            catch (JsonException)
            {
            }
        }
        return PosNon3dRed.Metin(kod, banka);
    }

    /// <summary>
    /// Arms are checked in order, so a 504 gets the timeout title before the 500-and-above arm can
    /// match it, while a 502 falls through to "Sunucu Hatası".
    /// </summary>
    private static string Non3dGenelBaslik(Exception ex) => ApiHata.Kod(ex) switch
    {
        HttpStatusCode.Unauthorized => "Yetki Hatası",
        HttpStatusCode.Conflict => "İşlem Tamamlanamadı",
        HttpStatusCode.NotFound => "Sunucu Uyumsuz",
        HttpStatusCode.GatewayTimeout or HttpStatusCode.RequestTimeout => "Zaman Aşımı",
        HttpStatusCode a when (int)a >= 500 => "Sunucu Hatası",
        null when ex is TaskCanceledException => "Zaman Aşımı",
        null when ex is HttpRequestException => "Bağlantı Hatası",
        _ => "İşlem Tamamlanamadı",
    };

    /// <summary>
    /// Whitespace-only fields count as absent, so Metin sees null rather than blank text.
    /// </summary>
    internal static string? Str(string? s) => string.IsNullOrWhiteSpace(s) ? null : s;
}
