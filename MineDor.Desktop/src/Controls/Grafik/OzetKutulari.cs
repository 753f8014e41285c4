/*
 * Builds a strip of summary boxes, each with a caption title, a larger value and optional extra
 * lines, and arranges them in rows whose column count follows the control's width. Setting the
 * list triggers a rebuild, and so does a width change that crosses a column threshold. Each
 * rebuild clears and recreates every row. Width changes inside the same band are ignored by
 * comparing against the stored column count.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Grafiklerin üstünde özet kutuları şeridi. Sütun sayısı genişliğe
/// göre 3/2/1; genişlik henüz bilinmiyorsa 3.
/// </summary>
public sealed class OzetKutulari : UserControl
{
    public static readonly DependencyProperty KutularProperty =
        DependencyProperty.Register(nameof(Kutular), typeof(IReadOnlyList<OzetKutusuVerisi>), typeof(OzetKutulari),
            new PropertyMetadata(null, (d, _) => ((OzetKutulari)d).Kur()));

    /// <summary>
    /// Column count used by the last rebuild; SizeChanged compares the count for the new width with
    /// it, so only a threshold crossing rebuilds.
    /// </summary>
    private int _sutun;
    private readonly StackPanel _satirlar = new() { Spacing = 8 };

    public OzetKutulari() {
        IsTabStop = false;
        Content = _satirlar;
        SizeChanged += (_, e) =>
        {
            if (SutunSayisi(e.NewSize.Width) != _sutun) Kur();
        };
    }

    public IReadOnlyList<OzetKutusuVerisi>? Kutular
    {
        get => (IReadOnlyList<OzetKutusuVerisi>?)GetValue(KutularProperty);
        set => SetValue(KutularProperty, value);
    }

    /// <summary>
    /// A width of 600 or more gives 3 columns, 300 up to 600 gives 2, anything above 0 gives 1, and
    /// 0 (not measured yet) falls back to 3; for example, 450 gives 2.
    /// </summary>
    private static int SutunSayisi(double genislik) =>
        genislik >= 600 ? 3 : genislik >= 300 ? 2 : genislik > 0 ? 1 : 3;

    private void Kur() {
        try
        {
            _satirlar.Children.Clear();
            IReadOnlyList<OzetKutusuVerisi> kalemler = Kutular ?? Array.Empty<OzetKutusuVerisi>();
            // Reads ActualWidth rather than the SizeChanged value, so a rebuild started by the
            // property setter before layout sees 0 and uses 3 columns.
            _sutun = SutunSayisi(ActualWidth);
            for (var i = 0; i < kalemler.Count; i += _sutun)
            {
                var satir = new Grid { ColumnSpacing = 8 };
                // The last row may be short: 7 items with 3 columns start rows at 0, 3 and 6, and
                // the last row holds Math.Min(3, 1) = 1 box. Since only that many star columns are
                // added, the lone box spans the full width.
                var adet = Math.Min(_sutun, kalemler.Count - i);
                for (var j = 0; j < adet; j++)
                {
                    satir.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    var kutu = Kutu(kalemler[i + j]);
                    Grid.SetColumn(kutu, j);
                    satir.Children.Add(kutu);
                }
                _satirlar.Children.Add(satir);
            }
        }
        catch (Exception)
        {
        }
    }

    private static Border Kutu(OzetKutusuVerisi kutu) {
        var govde = new StackPanel { Spacing = 2 };
        govde.Children.Add(new TextBlock
        {
            Text = kutu.Baslik,
            Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
            Foreground = TemaFircalari.YaziIkincil,
            TextWrapping = TextWrapping.Wrap
        });
        govde.Children.Add(new TextBlock
        {
            Text = kutu.Deger,
            Style = GrafikParcalari.Stil("SubtitleTextBlockStyle"),
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            Foreground = kutu.DegerRengi ?? TemaFircalari.YaziBirincil,
            TextWrapping = TextWrapping.Wrap
        });
        foreach (OzetAltSatiri alt in kutu.AltSatirlar ?? Array.Empty<OzetAltSatiri>())
        {
            // Alt satır kendi rengini verebilir; vermezse ikincil ton kullanılır.
            govde.Children.Add(new TextBlock
            {
                Text = alt.Metin,
                Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
                Foreground = alt.Renk ?? TemaFircalari.YaziIkincil,
                TextWrapping = TextWrapping.Wrap
            });
        }
        return new Border
        {
            Background = TemaFircalari.KartZeminIkincil,
            BorderBrush = TemaFircalari.KartKenar,
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(12, 10, 12, 10),
            Child = govde
        };
    }
}
