/*
 * Builds a grouped column chart setup where each UcluNokta contributes three side-by-side bars
 * (Birincil, Ikincil, Ucuncul) read from one shared scale. Hazirla first normalises Bacaklar to
 * exactly three legs. The drawing callback then splits each category's column slot into thirds and
 * colours each bar by its leg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>Aynı kategorinin üç sayısını (ör. Net / Toplam / KDV) yan yana üç
/// sütunla gösterir; her bacak rengini <see cref="Bacaklar"/>'dan alır.
/// Üç değer de aynı ölçekten okunur.</summary>
public sealed class UcluGrafik : EksenliGrafik
{
    public static readonly DependencyProperty NoktalarProperty =
        DependencyProperty.Register(nameof(Noktalar), typeof(IReadOnlyList<UcluNokta>),
            typeof(UcluGrafik), new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty BacaklarProperty =
        DependencyProperty.Register(nameof(Bacaklar), typeof(IReadOnlyList<UcluBacak>),
            typeof(UcluGrafik), new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty EksenProperty =
        DependencyProperty.Register(nameof(Eksen), typeof(SeriEkseni),
            typeof(UcluGrafik), new PropertyMetadata(SeriEkseni.Zaman, GrafikTabani.Degisti));

    public IReadOnlyList<UcluNokta>? Noktalar
    {
        get => (IReadOnlyList<UcluNokta>?)GetValue(NoktalarProperty);
        set => SetValue(NoktalarProperty, value);
    }

    /// <summary>Ad ve renk; üçten az verilirse eksik bacaklar adsız ve birinci
    /// seri rengiyle doldurulur. Adsız bacaklar göstergede yer almaz.</summary>
    public IReadOnlyList<UcluBacak>? Bacaklar
    {
        get => (IReadOnlyList<UcluBacak>?)GetValue(BacaklarProperty);
        set => SetValue(BacaklarProperty, value);
    }

    public SeriEkseni Eksen
    {
        get => (SeriEkseni)GetValue(EksenProperty);
        set => SetValue(EksenProperty, value);
    }

    protected override string VarsayilanBosMetin => "Bu dönemde hareket yok.";

    protected override Kurulum? Hazirla()
    {
        var noktalar = Noktalar ?? Array.Empty<UcluNokta>();
        // Null or empty points return null.
        if (noktalar.Count == 0) return null;

        var varsayilan = GrafikRenkleri.Seri(1);
        var gelen = Bacaklar ?? Array.Empty<UcluBacak>();
        // There are always exactly three legs: entries past the third are ignored, and missing
        // ones become unnamed legs in palette colour 1. If only one leg is given, legs two and
        // three share that fallback colour.
        var uc = Enumerable.Range(0, 3)
            .Select(b => b < gelen.Count ? gelen[b] : new UcluBacak(string.Empty, varsayilan))
            .ToList();

        var olcek = GrafikOlcek.OlcekKur(GrafikOlcek.UcluDegerler(noktalar));
        // The summary and notes builders take plain Nokta values, so each UcluNokta is converted
        // with NoktaOlarak before being passed to them.
        var tumNokta = noktalar.Select(n => n.NoktaOlarak()).ToList();
        Func<double, string> b = TamBicimVeya;
        var adet = noktalar.Count;

        // Unnamed legs are left out of the legend but are still drawn, and all three names, empty
        // ones included, are still passed to the table builder.
        return new Kurulum(
            olcek,
            noktalar.Select(n => n.Etiket).ToList(),
            uc.Where(b => !string.IsNullOrWhiteSpace(b.Ad))
              .Select(b => new GostergeGirdisi(b.Ad, b.Renk, OrneklikBicimi.Kutu))
              .ToList(),
            GrafikOlcek.OzetMetni(GrafikTuru.Uclu, Baslik, tumNokta, b, Eksen),
            GrafikOlcek.GrafikNotlari(olcek, tumNokta, Eksen),
            GrafikMetinleri.UcluTablosu(noktalar, uc.Select(b => b.Ad).ToList(), Eksen, b),
            EksenBicimiVeya,
            (c, _) =>
            {
                // Each category's column width is split into three leg slots. With a width of 12,
                // each slot is 4, the bars start at x0, x0+4 and x0+8, and each is drawn 3.6 wide
                // so a gap separates neighbouring bars.
                var bacakGenisligi = GrafikOlcek.SutunGenisligi(adet) / 3;
                for (var i = 0; i < adet; i++)
                {
                    var nokta = noktalar[i];
                    var x0 = GrafikOlcek.SutunX(i, adet);
                    var degerler = new[] { nokta.Birincil, nokta.Ikincil, nokta.Ucuncul };
                    for (var b = 0; b < 3; b++)
                        c.Sutun(uc[b].Renk, x0 + b * bacakGenisligi, bacakGenisligi * 0.9,
                            GrafikOlcek.CubukKutusu(olcek, degerler[b]));
                }
            });
    }
}
