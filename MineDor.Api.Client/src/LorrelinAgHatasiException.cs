namespace MineDor.Api.Client;

/// <summary>
/// Sunucuya hiç ulaşılamadı (bağlantı kurulamadı, ad çözülemedi, bağlantı koptu): HTTP yanıtı yok.
/// <see cref="NetworkErrorHandler"/> fırlatır. <see cref="HttpRequestException"/>'dan türer; onu
/// yakalayan yerler çalışmaya devam eder, asıl hata <see cref="Exception.InnerException"/>'dadır.
/// </summary>
public sealed class LorrelinAgHatasiException : HttpRequestException
{
    public LorrelinAgHatasiException(string mesaj, Exception ic) : base(mesaj, ic)
    {
    }

    /// <summary>Hata zincirinde (iç hatalar dahil) ağ hatası var mı.</summary>
    public static bool ZincirdeVarMi(Exception? ex)
    {
        for (var e = ex; e is not null; e = e.InnerException)
            if (e is LorrelinAgHatasiException) return true;
        return false;
    }
}
