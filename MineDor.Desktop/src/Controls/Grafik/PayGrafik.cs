/*
 * Renders a part-of-whole chart into the root panel handed to Kur. The panel gets a heading with
 * summary text, an optional description, and one row per main item with label, amount, percentage
 * and a proportion bar. Tail items follow under a single toggle button, then closing notes, and in
 * expandable table mode a numbers section. Colours come from the Renkler palette or six default
 * series brushes and are assigned by position across main and tail items together; items flagged
 * Kirilimsiz take a passive tone instead. Two fields hold the open state of the tail and numbers
 * sections across calls to Kur.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;
using Windows.UI.Text;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Parça-bütün grafiği — "bu toplamın ne kadarı hangi kalemden".
///
/// Her kalem etiket, tutar ve yüzdeyle birlikte bir oran çubuğu alır.
/// Kuyruktaki kalemler tek "Diğer" düğmesinin altında açılır/kapanır
/// bir alanda toplanır. Açılır tablo kipinde rakamlar ayrıca listelenir.
/// </summary>
public sealed class PayGrafik : GrafikTabani
{
    public static readonly DependencyProperty ListeProperty =
        DependencyProperty.Register(nameof(Liste), typeof(PayListesi), typeof(PayGrafik),
            new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty RenklerProperty =
        DependencyProperty.Register(nameof(Renkler), typeof(IReadOnlyList<Brush>), typeof(PayGrafik),
            new PropertyMetadata(null, Degisti));

    /// <summary>
    /// Kept on the control rather than in the built elements, so each Kur call starts the tail and
    /// numbers sections in their last state.
    /// </summary>
    private bool _kuyrukAcik;
    private bool _rakamlarAcik;

    /// <summary>Toplamın parçaları.</summary>
    public PayListesi? Liste
    {
        get => (PayListesi?)GetValue(ListeProperty);
        set => SetValue(ListeProperty, value);
    }

    /// <summary>Sıralı seri fırçaları; boşsa varsayılan seri renkleri.</summary>
    public IReadOnlyList<Brush>? Renkler
    {
        get => (IReadOnlyList<Brush>?)GetValue(RenklerProperty);
        set => SetValue(RenklerProperty, value);
    }

    protected override string VarsayilanBosMetin => "Kırılıma girecek kalem yok.";

    protected override void Kur(StackPanel kok)
    {
        var liste = Liste ?? PayListesi.Bos;
        if (liste.Kalemler.Count == 0)
        {
            GrafikParcalari.Bos(kok, Baslik, BosCumlesi);
            return;
        }

        Func<double, string> tam = TamBicimVeya;
        // A null or empty palette falls back to series brushes 1 to 6, built anew on each call.
        IReadOnlyList<Brush> renkler = Renkler is { Count: > 0 } palet
            ? palet
            : Enumerable.Range(1, 6).Select(GrafikRenkleri.Seri).ToList();
        Brush kirilimsiz = TemaFircalari.YaziPasif;

        kok.Children.Add(GrafikParcalari.Baslik(Baslik,
            GrafikMetinleri.PayOzetMetni(Baslik, liste, tam)));
        if (GrafikParcalari.Aciklama(Aciklama) is { } aciklama)
        {
            kok.Children.Add(aciklama);
        }

        var govde = new StackPanel { Spacing = 10, Margin = new Thickness(0, 10, 0, 0) };
        for (var i = 0; i < liste.Kalemler.Count; i++)
        {
            PayKalemi kalem = liste.Kalemler[i];
            // Colour cycles by index, so with a 6-brush palette the 8th item (i = 7) gets
            // renkler[1]. A Kirilimsiz item still uses up its index, so the colours of later items
            // do not shift.
            govde.Children.Add(PaySatiri(kalem, tam,
                kalem.Kirilimsiz ? kirilimsiz : renkler[i % renkler.Count]));
        }

        // The tail block, with its button, is built only when KuyrukDugmesiMetni returns text;
        // otherwise no tail item is rendered.
        if (GrafikMetinleri.KuyrukDugmesiMetni(liste) is { } kuyrukMetni)
        {
            var kuyruk = new StackPanel
            {
                Spacing = 10,
                Visibility = _kuyrukAcik ? Visibility.Visible : Visibility.Collapsed
            };
            for (var i = 0; i < liste.Kuyruk.Count; i++)
            {
                PayKalemi kalem = liste.Kuyruk[i];
                // Tail colours continue after the main items, so with 4 main items the first tail
                // item uses palette index 4, not 0.
                var renkIndeksi = liste.Kalemler.Count + i;
                kuyruk.Children.Add(PaySatiri(kalem, tam,
                    kalem.Kirilimsiz ? kirilimsiz : renkler[renkIndeksi % renkler.Count]));
            }

            // These start null because Yansit is declared before KuyrukDugmesi creates them.
            // Yansit skips them until they are assigned, and because the local function captures
            // the variables, it sees the later values.
            FontIcon? ok = null;
            Button? dugme = null;
            void Yansit()
            {
                kuyruk.Visibility = _kuyrukAcik ? Visibility.Visible : Visibility.Collapsed;
                if (ok is not null)
                {
                    ok.Glyph = _kuyrukAcik ? "\uE70E" : "\uE70D";
                }
                if (dugme is not null)
                {
                    AutomationProperties.SetName(dugme,
                        _kuyrukAcik ? "Diğer kalemleri gizle" : "Diğer kalemleri göster");
                }
            }

            (dugme, ok) = KuyrukDugmesi(kuyrukMetni, tam(liste.KuyrukToplami),
                GrafikMetinleri.PayYuzdesiMetni(liste.KuyrukYuzdesi), () =>
                {
                    _kuyrukAcik = !_kuyrukAcik;
                    Yansit();
                });
            govde.Children.Add(dugme);
            // A tail with more than 5 items gets a second button appended at its end; that button
            // only closes the section, never opens it.
            if (liste.Kuyruk.Count > KuyrukDipDugmesiEsigi)
            {
                AcKapaSatiri dip = GrafikParcalari.AcKapaDugmesi(
                    "Gizle", true, "Diğer kalemleri gizle", "Diğer kalemleri gizle",
                    _ => { _kuyrukAcik = false; Yansit(); });
                kuyruk.Children.Add(dip.Dugme);
            }
            govde.Children.Add(kuyruk);
            // Applied once after construction, so the arrow glyph and accessible name match a tail
            // that was left open before this Kur call.
            Yansit();
        }

        kok.Children.Add(govde);

        // The total note is always present; the negative-values note is added only when EksiVar is
        // set.
        var notlar = new List<string>
        {
            "Toplam " + tam(liste.Toplam) + "."
        };
        if (liste.EksiVar)
        {
            notlar.Add("Eksi kalem var; çubuk uzunluğu mutlak değeri gösterir, rakam işaretlidir.");
        }
        if (GrafikParcalari.Notlar(notlar) is { } altNotlar)
        {
            kok.Children.Add(altNotlar);
        }

        // The numbers section is added only in Acilir table mode; its callback records the open
        // state so the next build reopens it.
        if (Tablo != TabloModu.Acilir)
        {
            return;
        }
        EksenliGrafik.RakamlarBolumu(kok, GrafikMetinleri.PayTablosu(liste, tam), _rakamlarAcik,
            acik =>
            {
                _rakamlarAcik = acik;
            });
    }

    /// <summary>Bir pay satırı: etiket / tutar / yüzde üst satırda, oran
    /// çubuğu altta.</summary>
    private static FrameworkElement PaySatiri(PayKalemi k, Func<double, string> tam, Brush renk)
    {
        var satir = new StackPanel { Spacing = 4 };

        var ust = new Grid { ColumnSpacing = 10 };
        ust.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        ust.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        ust.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // Kirilimsiz items are shown in italics in the secondary tone, matching their passive bar
        // colour.
        var etiket = new UzunMetin
        {
            Metin = k.Etiket,
            Satir = 2,
            Foreground = k.Kirilimsiz ? TemaFircalari.YaziIkincil : TemaFircalari.YaziBirincil,
            FontStyle = k.Kirilimsiz ? FontStyle.Italic : FontStyle.Normal
        };
        ust.Children.Add(etiket);

        var tutar = new TextBlock
        {
            Text = tam(k.Deger),
            Style = GrafikParcalari.Stil("BodyTextBlockStyle"),
            Foreground = TemaFircalari.YaziBirincil,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Top
        };
        Grid.SetColumn(tutar, 1);
        ust.Children.Add(tutar);

        var yuzde = new TextBlock
        {
            Text = GrafikMetinleri.PayYuzdesiMetni(k.Yuzde),
            Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
            Foreground = TemaFircalari.YaziIkincil,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(yuzde, 2);
        ust.Children.Add(yuzde);

        satir.Children.Add(ust);

        // Oran çubuğu: palet rengiyle dolu, kalanı ızgara zemini.
        var alt = new Grid { Height = 6, CornerRadius = new CornerRadius(3),
                             Background = TemaFircalari.DenetimKenar };
        // The ratio is clamped to 0..1 and split into two star columns, so CubukOrani 0.3 gives
        // widths 0.3* and 0.7* and the fill covers 30% of the track; the fill Border sits in
        // column 0 by default.
        alt.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(Math.Clamp(k.CubukOrani, 0d, 1d), GridUnitType.Star)
        });
        alt.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(1 - Math.Clamp(k.CubukOrani, 0d, 1d), GridUnitType.Star)
        });
        alt.Children.Add(new Border { Background = renk });
        satir.Children.Add(alt);

        // Gives the whole row one accessible name made of the label, amount and percentage.
        AutomationProperties.SetName(satir, $"{k.Etiket} {tam(k.Deger)} {GrafikMetinleri.PayYuzdesiMetni(k.Yuzde)}");
        return satir;
    }

    /// <summary>
    /// Number of tail items above which the extra close button is added at the end of the tail.
    /// </summary>
    private const int KuyrukDipDugmesiEsigi = 5;

    /// <summary>Kuyruk toplu satırı: etiket, toplam, yüzde ve ok aynı
    /// Grid'in sütunlarında.</summary>
    private static (Button Dugme, FontIcon Ok) KuyrukDugmesi(string metin, string tutar, string yuzde, Action degistir)
    {
        Brush fircaRengi = GrafikParcalari.MarkaFircasi;

        var tekSatir = new Grid { ColumnSpacing = 10 };
        tekSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        tekSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        tekSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        tekSatir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var baslik = new TextBlock
        {
            Text = metin,
            Style = GrafikParcalari.Stil("BodyTextBlockStyle"),
            Foreground = fircaRengi,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center
        };
        tekSatir.Children.Add(baslik);

        var deger = new TextBlock
        {
            Text = tutar,
            Style = GrafikParcalari.Stil("BodyTextBlockStyle"),
            Foreground = TemaFircalari.YaziBirincil,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(deger, 1);
        tekSatir.Children.Add(deger);

        var yuzdeMetni = new TextBlock
        {
            Text = yuzde,
            Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
            Foreground = TemaFircalari.YaziIkincil,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(yuzdeMetni, 2);
        tekSatir.Children.Add(yuzdeMetni);

        // Created in the closed state (false); Yansit in Kur then sets the glyph to match the
        // current state.
        var ok = GrafikParcalari.Ok(false, fircaRengi);
        Grid.SetColumn(ok, 3);
        tekSatir.Children.Add(ok);

        var dugme = GrafikParcalari.CiplakDugme(tekSatir, "Diğer kalemleri göster", degistir);
        // Stretched so the star-width label column takes the remaining row width and the other
        // three columns sit at the right edge.
        dugme.HorizontalAlignment = HorizontalAlignment.Stretch;
        return (dugme, ok);
    }
}
