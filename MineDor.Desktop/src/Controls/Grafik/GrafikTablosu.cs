using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Rakamlarıyla yan yana okunan, tam genişlikli sade bir tablo. Sayılar sağa
/// hizalıdır (rakamlar alt alta kolon oluşturur); ilk sütun açıklamayı taşır.
/// </summary>
public sealed class GrafikTablosu : UserControl
{
    /// <summary>
    /// İlk sütunun okunaklı kalan alt sınırı; sığmayan açıklama 2 satıra iner,
    /// daha da dar alanda üç nokta devreye girer.
    /// </summary>
    private const double IlkSutunEnAz = 96;

    public static readonly DependencyProperty TabloProperty = DependencyProperty.Register(
        nameof(Tablo), typeof(GrafikTabloVerisi), typeof(GrafikTablosu),
        new PropertyMetadata(null, (d, _) => ((GrafikTablosu)d).Kur()));

    public GrafikTablosu()
    {
        // UserControl odak alabilir; içi etkileşimsiz tablo için sekme durağı gereksiz.
        IsTabStop = false;
    }

    public GrafikTabloVerisi? Tablo
    {
        get => (GrafikTabloVerisi?)GetValue(TabloProperty);
        set => SetValue(TabloProperty, value);
    }

    private void Kur()
    {
        try
        {
            // A null Tablo clears the content instead of keeping the old grid.
            Content = Tablo is { } tablo ? Izgara(tablo) : null;
        }
        catch (Exception)
        {
            // Beklenmedik bir veri şeklinde hata yutulur; rapor düşmez.
        }
    }

    /// <summary>Satır başlığı + sütun başlıkları + değer ızgarası. AcilirTablo de bunu kullanır.</summary>
    internal static Grid Izgara(GrafikTabloVerisi tablo)
    {
        // One label column plus one column per data column; for example, three data columns give
        // four grid columns.
        var sutunSayisi = 1 + tablo.Sutunlar.Count;
        var izgara = new Grid
        {
            ColumnSpacing = 12,
            Margin = new Thickness(0, 4, 0, 0),
        };
        izgara.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(1, GridUnitType.Star),
            MinWidth = IlkSutunEnAz,
        });
        for (var i = 1; i < sutunSayisi; i++)
            izgara.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var satirlar = new List<IReadOnlyList<string>>();
        // Row 0 is always the header, built from IlkSutun followed by the column titles.
        satirlar.Add(new[] { tablo.IlkSutun }.Concat(tablo.Sutunlar).ToArray());
        satirlar.AddRange(tablo.Satirlar);

        // The grid row counter advances twice per data row because each row is followed by a
        // separator row. A header plus three rows therefore gives eight grid rows.
        var satir = 0;
        for (var s = 0; s < satirlar.Count; s++)
        {
            var baslik = s == 0;
            izgara.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (var h = 0; h < sutunSayisi; h++)
            {
                // Short rows are padded with empty cells, and values beyond the column count are
                // dropped.
                var deger = h < satirlar[s].Count ? satirlar[s][h] : string.Empty;
                var hucre = new TextBlock
                {
                    Text = deger,
                    Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
                    Foreground = baslik ? TemaFircalari.YaziIkincil : TemaFircalari.YaziBirincil,
                    Margin = new Thickness(0, 4, 0, 4),
                    VerticalAlignment = VerticalAlignment.Center,
                };
                if (h == 0)
                {
                    // Açıklama sola dayalı ve sarmalı: uzun Türkçe etiketi ezmek
                    // yerine 2 satıra iner, sonra üç nokta.
                    hucre.TextWrapping = TextWrapping.Wrap;
                    hucre.MaxLines = 2;
                    hucre.TextTrimming = TextTrimming.CharacterEllipsis;
                    // The full label goes in a tooltip because the cell may be cut to two lines
                    // with an ellipsis. The header cell gets no tooltip.
                    if (!baslik)
                        ToolTipService.SetToolTip(hucre, deger);
                }
                else
                {
                    hucre.TextWrapping = TextWrapping.NoWrap;
                    // Both alignments are needed: TextAlignment right-aligns the text inside the
                    // block, and HorizontalAlignment pushes the block to the right edge of the
                    // column.
                    hucre.TextAlignment = TextAlignment.Right;
                    hucre.HorizontalAlignment = HorizontalAlignment.Right;
                }
                Grid.SetRow(hucre, satir);
                Grid.SetColumn(hucre, h);
                izgara.Children.Add(hucre);
            }
            satir++;

            // Satırlar arası ince ayraç.
            izgara.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var ayirac = new Border
            {
                Height = 1,
                Background = TemaFircalari.DenetimKenar,
            };
            Grid.SetRow(ayirac, satir);
            // The separator spans every column so the line runs the full table width.
            Grid.SetColumnSpan(ayirac, sutunSayisi);
            izgara.Children.Add(ayirac);
            satir++;
        }
        return izgara;
    }
}
