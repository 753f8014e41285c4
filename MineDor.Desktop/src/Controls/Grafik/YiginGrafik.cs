using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>Yığılmış sütun grafiği: alttaki sütun kesin tutarı, üstüne binen
/// silik kısım tahmini tutarı gösterir. Tahmini kısmın üstü kesik bir çizgiyle
/// kapatılır (<see cref="GrafikOlcek.YiginKutusu"/>).</summary>
public sealed class YiginGrafik : EksenliGrafik
{
    public static readonly DependencyProperty NoktalarProperty =
        DependencyProperty.Register(nameof(Noktalar), typeof(IReadOnlyList<Nokta>),
            typeof(YiginGrafik), new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty KesinBaslikProperty =
        DependencyProperty.Register(nameof(KesinBaslik), typeof(string),
            typeof(YiginGrafik), new PropertyMetadata("Kesin", GrafikTabani.Degisti));

    public static readonly DependencyProperty TahminiBaslikProperty =
        DependencyProperty.Register(nameof(TahminiBaslik), typeof(string),
            typeof(YiginGrafik), new PropertyMetadata("Tahmini", GrafikTabani.Degisti));

    public static readonly DependencyProperty RenkProperty =
        DependencyProperty.Register(nameof(Renk), typeof(Brush), typeof(YiginGrafik),
            new PropertyMetadata(null, GrafikTabani.Degisti));

    /// <summary>Dönemler. Boşsa "Bu dönemde planlanmış hareket yok."
    /// gösterilir.</summary>
    public IReadOnlyList<Nokta> Noktalar
    {
        get => (IReadOnlyList<Nokta>)GetValue(NoktalarProperty);
        set => SetValue(NoktalarProperty, value);
    }

    /// <summary>Alttaki, saydam olmayan parça — göstergede bu adla görünür.</summary>
    public string KesinBaslik
    {
        get => (string)GetValue(KesinBaslikProperty);
        set => SetValue(KesinBaslikProperty, value);
    }

    /// <summary>Üstteki, silik parça; göstergede bu adın arkasına "(kesin değil)"
    /// eklenir.</summary>
    public string TahminiBaslik
    {
        get => (string)GetValue(TahminiBaslikProperty);
        set => SetValue(TahminiBaslikProperty, value);
    }

    /// <summary>Verilmezse birinci seri rengi; tahmini kısım aynı rengin yarı
    /// saydam hâliyle çizilir.</summary>
    public Brush? Renk
    {
        get => (Brush?)GetValue(RenkProperty);
        set => SetValue(RenkProperty, value);
    }

    protected override string VarsayilanBosMetin => "Bu dönemde planlanmış hareket yok.";

    protected override Kurulum? Hazirla()
    {
        var noktalar = Noktalar ?? Array.Empty<Nokta>();
        if (noktalar.Count == 0) return null;

        // Ölçek hem kesin tutardan hem de kesin ile tahminin toplamından kurulur.
        var olcek = GrafikOlcek.OlcekKur(
            noktalar.SelectMany(n => new[] { n.Birincil, n.Birincil + n.Ikincil }).ToList());
        Func<double, string> b = TamBicimVeya;
        var renk = Renk ?? GrafikRenkleri.Seri(1);
        var adet = noktalar.Count;

        return new Kurulum(
            olcek,
            noktalar.Select(n => n.Etiket).ToList(),
            new[] { new GostergeGirdisi(KesinBaslik, renk, OrneklikBicimi.Kutu), new GostergeGirdisi(TahminiBaslik + " (kesin değil)", renk, OrneklikBicimi.SolukKutu) },
            GrafikOlcek.OzetMetni(GrafikTuru.Yigin, Baslik, noktalar, b),
            GrafikOlcek.GrafikNotlari(olcek, noktalar),
            GrafikMetinleri.YiginTablosu(noktalar, KesinBaslik, TahminiBaslik, b),
            EksenBicimiVeya,
            (c, _) =>
            {
                var genislik = GrafikOlcek.SutunGenisligi(adet);
                for (var i = 0; i < adet; i++)
                {
                    var nokta = noktalar[i];
                    var x = GrafikOlcek.SutunX(i, adet);

                    // Kesin alttan: sıfırdan başlar, pozitifse yukarı doğru gider.
                    c.Sutun(renk, x, genislik, GrafikOlcek.CubukKutusu(olcek, nokta.Birincil));

                    // Tahmini kısım kesinin üstüne yığılır; dolgu yarı saydam,
                    // üst kenarı kesik çizgi.
                    if (Math.Abs(nokta.Ikincil) <= 0) continue;

                    // The estimated box starts where the firm bar ends, so its position depends on
                    // Birincil as well as Ikincil.
                    var yigin = GrafikOlcek.YiginKutusu(olcek, nokta.Birincil, nokta.Ikincil);
                    // 0.40 is the fill opacity that makes the estimated part look faded against
                    // the solid firm bar.
                    c.Sutun(renk, x, genislik, yigin, 0.40);
                    // Box coordinates are percentages from 0 to 100 and must be turned into pixels
                    // before drawing the line. For example, Y 25 on a 400 px canvas gives 100 px.
                    var ustY = yigin.Y / 100 * c.Yukseklik;
                    var solX = x / 100 * c.Genislik;
                    // The dashed line spans exactly the bar's width, from x to x + genislik,
                    // converted the same way.
                    var sagX = (x + genislik) / 100 * c.Genislik;
                    c.Cizgi(renk, new Windows.Foundation.Point(solX, ustY),
                        new Windows.Foundation.Point(sagX, ustY), 1.5, true);
                }
            });
    }
}
