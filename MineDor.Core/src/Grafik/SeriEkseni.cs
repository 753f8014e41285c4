/*
 * Names the two series axes, each with a point label, and defines a scale whose Oran places a
 * value between 0 at EnCok and 1 at EnAz.
 */
namespace MineDor.Core.Grafik;

using System;
using System.Collections.Generic;

public enum SeriEkseni { Zaman, Kalem }

public static class SeriEkseniUzantilari
{
    public static string NoktaAdi(this SeriEkseni eksen) =>
        eksen == SeriEkseni.Zaman ? "dönem" : "kalem";
}

public sealed record Kademe(double Deger, double Oran);

public sealed record Olcek(
    double EnAz, double EnCok,
    IReadOnlyList<Kademe> Kademeler,
    double SifirOrani,
    bool HepsiSifir, double Askin)
{
    public double Oran(double deger)
    {
        var aralik = EnCok - EnAz;
        // A zero or non-finite range becomes 1, so the division stays defined.
        if (aralik == 0 || !double.IsFinite(aralik)) aralik = 1;
        var v = double.IsFinite(deger) ? deger : 0;
        // With EnAz 0 and EnCok 100, value 25 gives 0.75; out-of-range results clamp to 0 or 1.
        var sonuc = (EnCok - v) / aralik;
        return double.IsFinite(sonuc) ? Math.Clamp(sonuc, 0, 1) : 0;
    }
}
