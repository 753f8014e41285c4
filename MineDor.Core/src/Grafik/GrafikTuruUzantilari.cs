namespace MineDor.Core.Grafik;

/// <summary>
/// Maps each chart type to the Turkish name shown to users; the fallback names Pay and covers enum
/// values outside the declared members.
/// </summary>
public static class GrafikTuruUzantilari
{
    /// <summary>
    /// Grafik türünün Türkçe adı.
    /// </summary>
    public static string Ad(this GrafikTuru tur)
    {
        // An undefined cast value such as (GrafikTuru)99 falls to the default arm rather than
        // throwing.
        return tur switch
        {
            GrafikTuru.Sutun => "sütun grafiği",
            GrafikTuru.Ayna => "çift yönlü sütun grafiği",
            GrafikTuru.Yigin => "yığın sütun grafiği",
            GrafikTuru.Uclu => "üç bacaklı sütun grafiği",
            GrafikTuru.Cizgi => "çizgi grafiği",
            _ => "pay dağılımı",
        };
    }
}
