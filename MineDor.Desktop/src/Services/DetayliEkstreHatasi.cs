namespace MineDor.Desktop.Services;

/// <summary>
/// Detaylı ekstre (fatura kalemleri dökümü) hazırlanamadı: ekstre yollarının ortak hatası. Mesajı kullanıcıya
/// gösterilir; asıl hata InnerException'dadır.
/// </summary>
public sealed class DetayliEkstreHatasi : Exception
{
    private DetayliEkstreHatasi(string mesaj, Exception ic) : base(mesaj, ic) { }

    public static Exception Sarmala(Exception ex) =>
        ex as DetayliEkstreHatasi ?? new DetayliEkstreHatasi("Detaylı ekstre hazırlanamadı: " + ApiHata.Mesaj(ex), ex);
}
