/*
 * Computes a bar series' axis scale: Hesapla cleans each bar's values with Sonlu and keeps the
 * largest extent above zero (Ust) and below zero (Alt) for the series kind; SifirOrani then places
 * the zero line from their sum.
 */
namespace MineDor.Core.Patron;

/// <summary>Bir çubuk serisinin, çembersiz eksenin güvenli ölçeği.</summary>
public sealed record CubukOlcegi(double Ust, double Alt)
{
    public double Toplam => Ust + Alt;

    /// <summary>Sıfır çizgisinin üstünde kalan payın oranı (0..1); ölçek boşsa 1.</summary>
    public double SifirOrani => Toplam <= 0 ? 1 : Ust / Toplam;

    /// <summary>Serideki değerlerden, seri türüne göre sıfırın üstündeki ve altındaki en büyük uzunluğu hesaplar.</summary>
    public static CubukOlcegi Hesapla(IReadOnlyList<CubukVerisi> veriler, CubukTuru tur)
    {
        var ust = 0.0;
        var alt = 0.0;
        foreach (var c in veriler ?? [])
        {
            var birinci = Sonlu(c.Deger);
            var ikinci = Sonlu(c.Ikinci ?? 0);
            switch (tur)
            {
                case CubukTuru.Tek:
                    if (birinci >= 0) ust = Math.Max(ust, birinci); else alt = Math.Max(alt, -birinci);
                    break;
                case CubukTuru.CiftYonlu:
                    // The first value's size always goes up and the second's always goes down,
                    // whatever their signs.
                    ust = Math.Max(ust, Math.Abs(birinci));
                    alt = Math.Max(alt, Math.Abs(ikinci));
                    break;
                case CubukTuru.Yigin:
                    // Only the upward side grows; values 3 and -2 give 3 + 0 = 3, and Alt stays 0.
                    ust = Math.Max(ust, Math.Max(0, birinci) + Math.Max(0, ikinci));
                    break;
                case CubukTuru.Uclu:
                    foreach (var v in new[] { birinci, ikinci, Sonlu(c.Ucuncu ?? 0) })
                        if (v >= 0) ust = Math.Max(ust, v); else alt = Math.Max(alt, -v);
                    break;
            }
        }
        return new(ust, alt);
    }

    /// <summary>
    /// NaN or infinity becomes 0, so one bad value cannot make the scale non-finite.
    /// </summary>
    public static double Sonlu(double d) => double.IsFinite(d) ? d : 0;
}
