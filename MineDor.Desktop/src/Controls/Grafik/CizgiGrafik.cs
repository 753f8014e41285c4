using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>Dönemlere göre tek serili çizgi grafiği (ör. kümülatif tutar). İstenirse
/// çizginin altı sıfır hattına kadar soluk doldurulur; seçili dönemin noktası
/// işaretlenir.</summary>
public sealed class CizgiGrafik : EksenliGrafik
{
    public static readonly DependencyProperty NoktalarProperty =
        DependencyProperty.Register(nameof(Noktalar), typeof(IReadOnlyList<Nokta>),
            typeof(CizgiGrafik), new PropertyMetadata(null, GrafikTabani.Degisti));

    public static readonly DependencyProperty AlanProperty =
        DependencyProperty.Register(nameof(Alan), typeof(bool), typeof(CizgiGrafik),
            new PropertyMetadata(false, GrafikTabani.Degisti));

    public static readonly DependencyProperty RenkProperty =
        DependencyProperty.Register(nameof(Renk), typeof(Brush), typeof(CizgiGrafik),
            new PropertyMetadata(null, GrafikTabani.Degisti));

    /// <summary>Dönemler. Boşsa "Bu dönemde hareket yok." gösterilir.</summary>
    public IReadOnlyList<Nokta> Noktalar
    {
        get => (IReadOnlyList<Nokta>)GetValue(NoktalarProperty);
        set => SetValue(NoktalarProperty, value);
    }

    /// <summary>Çizginin altı doldurulsun mu.</summary>
    public bool Alan
    {
        get => (bool)GetValue(AlanProperty);
        set => SetValue(AlanProperty, value);
    }

    /// <summary>Çizgi rengi; boş bırakılırsa birinci seri rengi.</summary>
    public Brush? Renk
    {
        get => (Brush?)GetValue(RenkProperty);
        set => SetValue(RenkProperty, value);
    }

    protected override string VarsayilanBosMetin => "Bu dönemde hareket yok.";

    protected override Kurulum? Hazirla()
    {
        var noktalar = Noktalar ?? Array.Empty<Nokta>();
        if (noktalar.Count == 0) return null;

        var olcek = GrafikOlcek.OlcekKur(noktalar.Select(n => n.Birincil).ToList());
        Func<double, string> b = TamBicimVeya;
        var renk = Renk ?? GrafikRenkleri.Seri(1);
        var alan = Alan;

        return new Kurulum(
            olcek,
            noktalar.Select(n => n.Etiket).ToList(),
            Array.Empty<GostergeGirdisi>(),
            GrafikOlcek.OzetMetni(GrafikTuru.Cizgi, Baslik, noktalar, b),
            GrafikOlcek.GrafikNotlari(olcek, noktalar),
            GrafikMetinleri.CizgiTablosu(new[] { (Baslik, noktalar) }, b),
            EksenBicimiVeya,
            (c, secili) =>
            {
                // The fill goes first so the line is drawn over it.
                if (alan)
                    c.Alan(renk, GrafikOlcek.AlanKoordinatlari(noktalar, olcek).Select(c.Konum).ToList(), 0.2);
                var koseler = GrafikOlcek.CizgiKoordinatlari(noktalar, olcek).Select(c.Konum).ToList();
                c.CokluCizgi(renk, koseler, 2);
                // A single period has no line, so its value is shown as a dot.
                if (koseler.Count == 1) c.Daire(renk, koseler[0], 3);
                if (secili is int sira && sira < koseler.Count) c.Daire(renk, koseler[sira], 4);
            });
    }
}
