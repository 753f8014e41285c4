namespace MineDor.Desktop.Services;

/// <summary>
/// Şifresi yenilenen hesap için kısa ipucu: şifre yalnız açık satırda gösterilir, kapalı satırda
/// yalnız nerede görüleceği söylenir.
/// </summary>
internal static class AcilParolaIpucu
{
    /// <param name="kapaliydi">Yenilenen hesabın satırı kapalıydı; şifre metne yazılmaz.</param>
    /// <param name="sifre">Açık satırda gösterilecek şifre.</param>
    public static string Metin(bool kapaliydi, string sifre) => kapaliydi || string.IsNullOrEmpty(sifre)
        ? "Yeni şifre üretildi. Kapalı satırda gösterilmez; sonuç ekranından paylaşın."
        : $"Yeni şifre: {sifre}";
}
