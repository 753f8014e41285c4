using System.Runtime.CompilerServices;

namespace MineDor.Desktop.Services;

/// <summary>
/// Yakalanan hataların tek uğrak noktası: hatayı günlüğe yazar ve kullanıcıya
/// gösterilecek metni döndürür.
/// </summary>
public static class HataBildir
{
    /// <summary>
    /// Hatayı günlüğe kaydedip kullanıcı dostu mesaj döndürür.
    /// </summary>
    public static string Mesaj(Exception ex,
        [CallerMemberName] string uye = "",
        [CallerFilePath] string dosya = "")
    {
        var govde = Govde(ex);

        // Kanallar katmanlı: API yanıtları ve ağ hataları bilgi olarak günlüğe
        // yazılır; gerçek çökmeler çökme günlüğüne düşer.
        try
        {
            // Kullanıcının kendi vazgeçmesi hata sayılmaz: gösterilen metin aynı,
            // ama günlüğe düşmez.
            if (ApiHata.IptalZinciri(ex))
            {
                return govde;
            }

            // Builds a log tag such as "ExcelKaydet.KaydetVeAcAsync" from the calling file and
            // member.
            var siteUye = Path.GetFileNameWithoutExtension(dosya) + "." + uye;
            var durum = ApiHata.KodZinciri(ex);
            if (durum is { } kod)
            {
                CokmeGunlugu.Bilgi($"api-hata | {siteUye} | HTTP {(int)kod} | {govde}");
            }
            else if (ApiHata.AgHatasiZinciri(ex))
            {
                CokmeGunlugu.Bilgi("ag-hatasi | " + siteUye + " | " + govde);
            }
            else
            {
                // Anything that is neither an HTTP status nor a network error counts as a real
                // crash.
                CokmeGunlugu.Yaz(siteUye, ex);
            }
        }
        catch
        {
            // Günlük yazımı hiçbir zaman çağıranı düşürmez.
        }

        return govde;
    }

    /// <summary>Yalnız günlüğe yazar; kullanıcı metni kullanılmaz.</summary>
    public static void Sessiz(Exception ex,
        [CallerMemberName] string uye = "",
        [CallerFilePath] string dosya = "")
    {
        // The caller's info is passed on explicitly; otherwise it would record Sessiz itself as
        // the call site.
        Mesaj(ex, uye, dosya);
    }

    private static string Govde(Exception ex)
    {
        // If message extraction itself throws, the raw exception text is used, so a message is
        // always returned.
        try { return ApiHata.Mesaj(ex); }
        catch { return ex.Message; }
    }
}
