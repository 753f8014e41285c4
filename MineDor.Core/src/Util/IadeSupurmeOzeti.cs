namespace MineDor.Core.Util;

/// <summary>
/// Nabız iade fiyatlama süpürmesinin sonucunu tek satırlık özet metne çevirir.
/// Koşulmadıysa atlanma nedeni, koşulduysa belge/yazılan/eşleşmeyen satır ve hata sayıları.
/// </summary>
public static class IadeSupurmeOzeti
{
    public static string Ozet(bool kosuldu, string? atlanmaNedeni, int belge, int yazilanSatir, int eslesmeyenSatir, int hata)
    {
        if (!kosuldu)
            return "Tur koşulmadı: " + (string.IsNullOrWhiteSpace(atlanmaNedeni) ? "neden bildirilmedi." : atlanmaNedeni.Trim());

        if (belge == 0 && hata == 0)
            return "Tur tamamlandı: fiyatlanacak iade belgesi yok.";

        var parcalar = new List<string> { $"{belge} belge", $"{yazilanSatir} satır yazıldı" };
        if (eslesmeyenSatir > 0) parcalar.Add($"{eslesmeyenSatir} satır eşleşmedi");
        if (hata > 0) parcalar.Add($"{hata} hata");
        return "Tur tamamlandı: " + string.Join(", ", parcalar) + ".";
    }
}
