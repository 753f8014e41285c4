namespace MineDor.Core.Util;

/// <summary>
/// Giriş hatasını HTTP durum koduna göre sınıflar: 401/403 kimlik geçersiz, 426/429 elle yeniden
/// deneme, geri kalan her durum yeniden deneme.
/// </summary>
public static class GirisHatasi
{
    /// <summary>
    /// A null code, such as a failure without an HTTP response, falls to the default and is treated
    /// as retryable.
    /// </summary>
    public static GirisHatasiKarari Siniflandir(int? httpKodu) => httpKodu switch
    {
        401 or 403 => GirisHatasiKarari.KimlikGecersiz,
        429 or 426 => GirisHatasiKarari.ElleTekrarDene,
        _ => GirisHatasiKarari.TekrarDene,
    };
}
