/*
 * Turns a list of Nokta into a mirrored column chart setup. Hazirla takes the absolute value of
 * each point's Birincil and Ikincil and builds one scale from the first set together with the
 * negated second set. It then returns a Kurulum carrying labels, legend, summary, notes, table
 * text, an axis formatter and a drawing callback. Every dependency property registers
 * GrafikTabani.Degisti as its change callback, so changes to data, titles, colours or axis all go
 * through the same refresh path. The drawing callback closes over the lists built in Hazirla, so
 * it draws the values as they were when Hazirla ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>İki yanlı sütun grafiği: birinci değer yukarı, ikinci değer aşağı
/// çizilir; ikisinin de mutlak değeri alınır ve sıfır çizgisi ortada kalır.
/// Taraflar <see cref="YukariBaslik"/> ve <see cref="AsagiBaslik"/> ile
/// adlandırılır.</summary>
public sealed class AynaGrafik : EksenliGrafik
{
    /// <summary>
    /// Default is null; Hazirla treats null the same as an empty list.
    /// </summary>
    public static readonly DependencyProperty NoktalarProperty =
        DependencyProperty.Register(nameof(Noktalar), typeof(IReadOnlyList<Nokta>),
            typeof(AynaGrafik), new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty YukariBaslikProperty =
        DependencyProperty.Register(nameof(YukariBaslik), typeof(string),
            typeof(AynaGrafik), new PropertyMetadata("Tahsilat", GrafikTabani.Degisti));

    public static readonly DependencyProperty AsagiBaslikProperty =
        DependencyProperty.Register(nameof(AsagiBaslik), typeof(string),
            typeof(AynaGrafik), new PropertyMetadata("Ödeme", GrafikTabani.Degisti));

    public static readonly DependencyProperty YukariRenkProperty =
        DependencyProperty.Register(nameof(YukariRenk), typeof(Brush), typeof(AynaGrafik),
            new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty AsagiRenkProperty =
        DependencyProperty.Register(nameof(AsagiRenk), typeof(Brush), typeof(AynaGrafik),
            new PropertyMetadata(null, GrafikTabani.Degisti));

    /// <summary>
    /// Defaults to SeriEkseni.Zaman; the summary, notes and table builders all receive it.
    /// </summary>
    public static readonly DependencyProperty EksenProperty =
        DependencyProperty.Register(nameof(Eksen), typeof(SeriEkseni),
            typeof(AynaGrafik), new PropertyMetadata(SeriEkseni.Zaman, GrafikTabani.Degisti));

    /// <summary>Dönemler; iki değer de mutlak değer olarak çizilir (negatif
    /// geçirilse de). Ölçek iki tarafın mutlak değerlerinden kurulur.</summary>
    public IReadOnlyList<Nokta> Noktalar
    {
        get => (IReadOnlyList<Nokta>)GetValue(NoktalarProperty);
        set => SetValue(NoktalarProperty, value);
    }

    /// <summary>Üstteki seri; göstergede aynı adla görünür.</summary>
    public string YukariBaslik
    {
        get => (string)GetValue(YukariBaslikProperty);
        set => SetValue(YukariBaslikProperty, value);
    }

    /// <summary>Alttaki seri; göstergede aynı adla görünür.</summary>
    public string AsagiBaslik
    {
        get => (string)GetValue(AsagiBaslikProperty);
        set => SetValue(AsagiBaslikProperty, value);
    }

    /// <summary>Üstteki sütunların rengi; boş bırakılırsa birinci seri rengi.</summary>
    public Brush? YukariRenk
    {
        get => (Brush?)GetValue(YukariRenkProperty);
        set => SetValue(YukariRenkProperty, value);
    }

    /// <summary>Alttaki sütunların rengi; boş bırakılırsa ikinci seri rengi.</summary>
    public Brush? AsagiRenk
    {
        get => (Brush?)GetValue(AsagiRenkProperty);
        set => SetValue(AsagiRenkProperty, value);
    }

    /// <summary>Değerin hangi eksene okunduğu — metinler buna göre biçimlenir.</summary>
    public SeriEkseni Eksen
    {
        get => (SeriEkseni)GetValue(EksenProperty);
        set => SetValue(EksenProperty, value);
    }

    protected override string VarsayilanBosMetin => "Bu dönemde tahsilat ya da ödeme yok.";

    protected override Kurulum? Hazirla()
    {
        var noktalar = Noktalar ?? Array.Empty<Nokta>();
        // Null or empty input returns null, so no scale, legend or drawing callback is built.
        if (noktalar.Count == 0) return null;

        var yukari = noktalar.Select(n => Math.Abs(n.Birincil)).ToList();
        var asagi = noktalar.Select(n => Math.Abs(n.Ikincil)).ToList();

        // Passing the lower values as negatives makes the scale cover both directions. For
        // Birincil -50 and Ikincil 30 the inputs are 50 and -30, so the upper bar reaches 50 and
        // the lower bar reaches -30 on one shared scale.
        var olcek = GrafikOlcek.OlcekKur(new List<double>(yukari.Concat(asagi.Select(a => -a))));
        Func<double, string> b = TamBicimVeya;
        // The fallbacks use palette slots 1 and 2, so the two sides get different colours when
        // neither brush is set.
        var yukariRenk = YukariRenk ?? GrafikRenkleri.Seri(1);
        var asagiRenk = AsagiRenk ?? GrafikRenkleri.Seri(2);
        // The axis formatter built from this delegate strips the sign before formatting, so a tick
        // at -30 below zero is labelled the same as 30.
        Func<double, string> eksen = EksenBicimiVeya;
        var adet = noktalar.Count;

        return new Kurulum(
            olcek,
            noktalar.Select(n => n.Etiket).ToList(),
            new[]
            {
                new GostergeGirdisi(YukariBaslik + " (yukarı)", yukariRenk, OrneklikBicimi.Kutu),
                new GostergeGirdisi(AsagiBaslik + " (aşağı)", asagiRenk, OrneklikBicimi.Kutu),
            },
            GrafikOlcek.OzetMetni(GrafikTuru.Ayna, Baslik, noktalar, b, Eksen),
            GrafikOlcek.GrafikNotlari(olcek, noktalar, Eksen),
            GrafikMetinleri.AynaTablosu(noktalar, YukariBaslik, AsagiBaslik, b, Eksen),
            d => eksen(Math.Abs(d)),
            (c, _) =>
            {
                var genislik = GrafikOlcek.SutunGenisligi(adet);
                // yukari and asagi were built from noktalar in the same order, so index i matches
                // the point whose label sits at that position.
                for (var i = 0; i < adet; i++)
                {
                    var x = GrafikOlcek.SutunX(i, adet);
                    // Both bars of a point share the same x and width. One is built from the
                    // positive value and the other from its negated counterpart, so they meet at
                    // zero instead of standing side by side.
                    c.Sutun(yukariRenk, x, genislik, GrafikOlcek.CubukKutusu(olcek, yukari[i]));
                    c.Sutun(asagiRenk, x, genislik, GrafikOlcek.CubukKutusu(olcek, -asagi[i]));
                }
            });
    }
}
