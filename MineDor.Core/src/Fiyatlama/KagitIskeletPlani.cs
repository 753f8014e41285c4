using MineDor.Core.Grafik;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MineDor.Core.Fiyatlama;

/// <summary>
/// Henüz yüklenmemiş kağıtlar için gösterilecek iskeletin satır sayısını ve
/// yerleştirme zamanlamasını belirler.
/// </summary>
public static class KagitIskeletPlani
{
    /// <summary>
    /// İskeletin en az satır sayısı.
    /// </summary>
    public const int EnAzSatir = 4;

    /// <summary>
    /// İskeletin en çok satır sayısı.
    /// </summary>
    public const int EnCokSatir = 14;

    /// <summary>
    /// Yüklenmiş kağıt yokken kullanılan satır sayısı.
    /// </summary>
    public const int VarsayilanSatir = 7;

    /// <summary>
    /// Görünümün altına eklenen yakınlık payı, görünüm yüksekliğine oran olarak.
    /// </summary>
    public const double YakinlikOrani = 0.5;

    /// <summary>
    /// Son kaydırmadan sonra kaydırmanın bitmiş sayıldığı süre.
    /// </summary>
    public const long SakinlikMs = 120;

    /// <summary>
    /// Bu süre beklendikten sonra kaydırma sürse de yerleştirmeye geçilir.
    /// </summary>
    public const long EnFazlaBeklemeMs = 1500;

    /// <summary>
    /// Yüklenmiş kağıtların pozitif satır sayılarının yuvarlanmış ortalaması,
    /// <see cref="EnAzSatir"/>..<see cref="EnCokSatir"/> aralığına sıkıştırılarak.
    /// Hiç yüklenmiş kağıt yoksa <see cref="VarsayilanSatir"/>.
    /// </summary>
    public static int SatirSayisi(IEnumerable<int> yuklenenKagitSatirSayilari)
    {
        // Zero and negative counts are dropped so rows that are still unknown do not pull the
        // average down.
        var yuklenenler = yuklenenKagitSatirSayilari.Where(n => n > 0).ToList();
        // An empty input, or one with no positive count, yields the default rather than dividing
        // by zero in Average.
        if (yuklenenler.Count == 0)
            return VarsayilanSatir;

        // Halves round up, so counts 5 and 6 average 5.5 and give 6; banker's rounding would give
        // 6 too, but 6.5 would give 6 instead of 7.
        var ort = (int)Math.Round(yuklenenler.Average(), MidpointRounding.AwayFromZero);
        // Clamping keeps extreme pages in range: an average of 30 becomes 14 and an average of 2
        // becomes 4.
        return Math.Clamp(ort, EnAzSatir, EnCokSatir);
    }

    /// <summary>
    /// İskeletin üstü, görünümün altından <see cref="YakinlikOrani"/> kadar
    /// ötesine kadar olan bölgedeyse <c>true</c>.
    /// </summary>
    public static bool GozeYakinMi(
        double iskeletUstY,
        double gorunumUstY,
        double gorunumYuksekligi)
    {
        // A zero or negative height means layout has not happened yet, so nothing counts as near.
        if (gorunumYuksekligi <= 0)
            return false;

        // With height 800 and top 1000, a skeleton whose top is at or above 2200 counts as near:
        // the viewport plus half a viewport below it.
        return iskeletUstY <= gorunumUstY + gorunumYuksekligi * (1 + YakinlikOrani);
    }

    /// <summary>
    /// Kaydırma durulduysa, sona dayanıldıysa ya da en uzun bekleme süresi
    /// dolduysa yerleştirmeye geçilebilir.
    /// </summary>
    public static bool YerlestirmeHazirMi(long sonKaydirmadanBeriMs, long beklenenMs, bool sonaDayandi)
        => (sonKaydirmadanBeriMs >= SakinlikMs) | sonaDayandi | (beklenenMs >= EnFazlaBeklemeMs);
}
