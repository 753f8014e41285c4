using System;
using System.Collections.Generic;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Sparkline geometrisini (veri değerlerini tuval koordinatlarına çevirme)
    /// görsel katmandan ayıran saf hesap: seriye göre min-max normalize; serinin
    /// düz olduğu yerde çizgi yüksekliğin ortasından geçer.
    /// </summary>
    public static class SparklineSerisi
    {
        public readonly record struct Nokta(double X, double Y);

        /// <summary>
        /// Sonlu olmayan (NaN/∞) değerleri atar; sıralama korunur. Tek bir NaN/Infinity
        /// değer tüm geometriyi bozup çizim hatasına yol açardı.
        /// </summary>
        public static IReadOnlyList<double> Temizle(IEnumerable<double> degerler)
        {
            if (degerler == null) return Array.Empty<double>();
            var liste = new List<double>();
            foreach (var d in degerler)
            {
                if (double.IsFinite(d)) liste.Add(d);
            }
            return liste;
        }

        /// <summary>
        /// İki noktadan az veri için boş döner (sparkline gizlenir).
        /// Alanın y ekseni [0, yükseklik]; kalınlık kadar iç pay bırakılır ki
        /// en alçak/en yüksek noktanın çizgisi kırpılmasın.
        /// </summary>
        public static IReadOnlyList<Nokta> Noktalar(IEnumerable<double> degerler, double genislik, double yukseklik, double kalinlik)
        {
            IReadOnlyList<double> dizi = Temizle(degerler);
            // Checked after cleaning, so [1, NaN] counts as one point and hides the line.
            if (dizi.Count < 2) return Array.Empty<Nokta>();

            // NaN boyut "≤ 0" denetiminden geçerdi (karşılaştırmalar hep yanlış);
            // sonlu olmayan ölçüde çizim anlamsız.
            if (!double.IsFinite(genislik) || !double.IsFinite(yukseklik)) return Array.Empty<Nokta>();
            if (genislik <= 0 || yukseklik <= 0) return Array.Empty<Nokta>();

            double min = dizi[0];
            double max = dizi[0];
            for (int i = 1; i < dizi.Count; i++)
            {
                if (dizi[i] < min) min = dizi[i];
                if (dizi[i] > max) max = dizi[i];
            }

            double aralik = max - min;
            // Avoids dividing by zero; when all values are equal, norm is forced to 0.5 anyway.
            if (aralik <= 0) aralik = 1; // serinin hepsi aynıysa ölçek 1

            // Half the stroke is kept free at the top and bottom; thickness 2 at height 20 gives Y
            // from 1 to 19.
            double nokta = (double.IsFinite(kalinlik) && kalinlik > 0) ? kalinlik / 2 : 0;
            double cizimYukseklik = Math.Max(0, yukseklik - 2 * nokta);
            // At least two points are guaranteed here, so the divisor is never zero; the first is
            // at X 0, the last at the full width.
            double adim = genislik / (dizi.Count - 1);

            var sonuc = new List<Nokta>(dizi.Count);
            for (int i = 0; i < dizi.Count; i++)
            {
                double norm = (max == min) ? 0.5 : (dizi[i] - min) / aralik;
                // Y is flipped because canvas Y grows downward, so the maximum is at the top.
                sonuc.Add(new Nokta(X: i * adim, Y: nokta + cizimYukseklik * (1 - norm)));
            }
            return sonuc;
        }
    }
}
