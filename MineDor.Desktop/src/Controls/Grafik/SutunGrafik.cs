/*
 * Builds a single-series column chart setup from each Nokta's Birincil value. The scale comes from
 * the signed values, and the drawing callback picks the negative colour for any column below zero.
 * Only Birincil is read, no legend entries are produced, and each property change routes through
 * GrafikTabani.Degisti.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>Kategoriye göre sütun grafiği; değeri sıfırın altına düşen sütun
/// ayrı renkle gösterilir.</summary>
public sealed class SutunGrafik : EksenliGrafik
{
    public static readonly DependencyProperty NoktalarProperty =
        DependencyProperty.Register(nameof(Noktalar), typeof(IReadOnlyList<Nokta>),
            typeof(SutunGrafik), new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty RenkProperty =
        DependencyProperty.Register(nameof(Renk), typeof(Brush), typeof(SutunGrafik),
            new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty EksiRenkProperty =
        DependencyProperty.Register(nameof(EksiRenk), typeof(Brush), typeof(SutunGrafik),
            new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty EksenProperty =
        DependencyProperty.Register(nameof(Eksen), typeof(SeriEkseni),
            typeof(SutunGrafik), new PropertyMetadata(SeriEkseni.Zaman, GrafikTabani.Degisti));

    /// <summary>Dönemler. Boşsa "Bu dönemde hareket yok." gösterilir.</summary>
    public IReadOnlyList<Nokta> Noktalar
    {
        get => (IReadOnlyList<Nokta>)GetValue(NoktalarProperty);
        set => SetValue(NoktalarProperty, value);
    }

    /// <summary>Sıfır ve üstündeki değerlerin rengi; boş bırakılırsa birinci seri
    /// rengi.</summary>
    public Brush? Renk
    {
        get => (Brush?)GetValue(RenkProperty);
        set => SetValue(RenkProperty, value);
    }

    /// <summary>Sıfırın altındaki sütunlar için renk; boş bırakılırsa seri
    /// paletinden gelir.</summary>
    public Brush? EksiRenk
    {
        get => (Brush?)GetValue(EksiRenkProperty);
        set => SetValue(EksiRenkProperty, value);
    }

    /// <summary>Değerin hangi eksene OKUNDUĞU — metinler buna göre biçimlenir.</summary>
    public SeriEkseni Eksen
    {
        get => (SeriEkseni)GetValue(EksenProperty);
        set => SetValue(EksenProperty, value);
    }

    protected override string VarsayilanBosMetin => "Bu dönemde hareket yok.";

    protected override Kurulum? Hazirla()
    {
        var noktalar = Noktalar ?? Array.Empty<Nokta>();
        // Null or empty input returns null before any scale is built.
        if (noktalar.Count == 0) return null;

        // Signed values go straight to the scale, so a value such as -20 yields a column extending
        // below zero instead of being mirrored upward.
        var olcek = GrafikOlcek.OlcekKur(noktalar.Select(n => n.Birincil).ToList());
        Func<double, string> b = TamBicimVeya;
        var renk = Renk ?? GrafikRenkleri.Seri(1);
        // The negative fallback uses palette slot 5, keeping it distinct from slot 1, which is
        // used for columns at zero or above.
        var eksi = EksiRenk ?? GrafikRenkleri.Seri(5);
        var adet = noktalar.Count;

        // The legend is empty because there is only one series. EksenBicimiVeya is passed as-is,
        // so negative ticks keep their sign, unlike the mirrored chart.
        return new Kurulum(
            olcek,
            noktalar.Select(n => n.Etiket).ToList(),
            Array.Empty<GostergeGirdisi>(),
            GrafikOlcek.OzetMetni(GrafikTuru.Sutun, Baslik, noktalar, b, Eksen),
            GrafikOlcek.GrafikNotlari(olcek, noktalar, Eksen),
            GrafikMetinleri.SutunTablosu(noktalar, b, Eksen),
            EksenBicimiVeya,
            (c, _) =>
            {
                var genislik = GrafikOlcek.SutunGenisligi(adet);
                for (var i = 0; i < adet; i++)
                {
                    var nokta = noktalar[i];
                    // Column positions depend only on the index and the count, so spacing is even
                    // whatever the values are.
                    var x = GrafikOlcek.SutunX(i, adet);
                    // Strict less-than: a value of exactly 0 takes the normal colour, and only
                    // values below zero take the negative one.
                    c.Sutun(nokta.Birincil < 0 ? eksi : renk,
                        x, genislik, GrafikOlcek.CubukKutusu(olcek, nokta.Birincil));
                }
            });
    }
}
