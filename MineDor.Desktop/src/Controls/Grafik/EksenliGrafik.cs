/*
 * Builds an axis-based chart inside a root StackPanel from a Kurulum that the subclass returns
 * from Hazirla, or shows an empty state when it returns null. Kur stacks the title, description
 * and legend, then a two-column grid with axis labels on the left, a drawing canvas on the right
 * and period labels beneath it, then a caption for the selected column, the notes and, in Acilir
 * mode, a collapsible figures table. The canvas is drawn only from its SizeChanged handler and
 * after taps. The selected column and the open state of the figures section are kept in fields, so
 * they carry over when Kur runs again.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Bütün çizgi ve sütun grafiklerinin bağlandığı sınıf. Alt sınıflar yalnızca <see cref="Hazirla"/> ile ölçeği,
/// çizim belirtilerini ve tabloyu verir.
/// </summary>
public abstract class EksenliGrafik : GrafikTabani
{
    /// <summary>Grafiğin yüksekliği.</summary>
    public static readonly DependencyProperty YukseklikProperty = DependencyProperty.Register(nameof(Yukseklik), typeof(GrafikYuksekligi), typeof(EksenliGrafik), new PropertyMetadata(GrafikYuksekligi.Normal, Degisti));

    /// <summary>Eksen üzerindeki tutarların nasıl yazılacağı.</summary>
    public static readonly DependencyProperty EksenBicimiProperty = DependencyProperty.Register(nameof(EksenBicimi), typeof(Func<double, string>), typeof(EksenliGrafik), new PropertyMetadata(null, Degisti));

    /// <summary>
    /// Open state of the figures section; passed into RakamlarBolumu and updated through its
    /// callback so a rebuild reopens it the same way.
    /// </summary>
    private bool _rakamlarAcik;
    /// <summary>
    /// Starts at -1 so the first build always counts as a change in label count.
    /// </summary>
    private int _sonAdet = -1;
    /// <summary>
    /// Index of the tapped column slot, or null when nothing is selected.
    /// </summary>
    private int? _secili;

    public GrafikYuksekligi Yukseklik { get => (GrafikYuksekligi)GetValue(YukseklikProperty); set => SetValue(YukseklikProperty, value); }

    public Func<double, string>? EksenBicimi { get => (Func<double, string>?)GetValue(EksenBicimiProperty); set => SetValue(EksenBicimiProperty, value); }

    /// <summary>
    /// Falls back to GrafikMetinleri.EksenTutari when the property is unset; Kur itself formats
    /// axis labels with the Kurulum's own EksenBicimi.
    /// </summary>
    protected Func<double, string> EksenBicimiVeya
        => EksenBicimi ?? GrafikMetinleri.EksenTutari;

    protected abstract Kurulum? Hazirla();

    /// <summary>
    /// Plot height in pixels; Normal and any other value give 136.
    /// </summary>
    private static double Boy(GrafikYuksekligi y) => y switch
    {
        GrafikYuksekligi.Kisa => 104,
        GrafikYuksekligi.Uzun => 192,
        _ => 136,
    };

    protected sealed override void Kur(StackPanel kok)
    {
        Kurulum? k = Hazirla();
        if (k is null)
        {
            GrafikParcalari.Bos(kok, Baslik, BosCumlesi);
            return;
        }
        int adet = k.Etiketler.Count;
        // A different label count clears the selection, since an old index may now point past the
        // end or at a different period; for example going from 12 to 6 labels drops a selection of
        // 9.
        if (adet != _sonAdet) { _secili = null; _sonAdet = adet; }

        kok.Children.Add(GrafikParcalari.Baslik(Baslik));
        UzunMetin? aciklama = GrafikParcalari.Aciklama(Aciklama);
        if (aciklama is not null) kok.Children.Add(aciklama);
        AkanPanel? gosterge = GrafikParcalari.Gosterge(k.Gosterge);
        if (gosterge is not null) kok.Children.Add(gosterge);

        double boy = Boy(Yukseklik);

        var izgara = new Grid { Margin = new Thickness(0, 12, 0, 0), ColumnSpacing = 6 };
        izgara.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        izgara.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        izgara.RowDefinitions.Add(new RowDefinition { Height = new GridLength(boy) });
        izgara.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        // The axis panel receives the tick ratios and the plot height, and one TextBlock per
        // Kademe in the same order as those ratios.
        EksenPaneli eksen = GrafikParcalari.Gizli(new EksenPaneli
        {
            Oranlar = k.Olcek.Kademeler.Select(x => x.Oran).ToList(),
            CizimYuksekligi = boy,
        });
        foreach (Kademe kademe in k.Olcek.Kademeler)
            eksen.Children.Add(new TextBlock
            {
                Text = k.EksenBicimi(kademe.Deger),
                Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
                Foreground = TemaFircalari.YaziIkincil,
                TextWrapping = TextWrapping.NoWrap,
            });
        izgara.Children.Add(eksen);

        // In Altta mode the screen-reader name joins the summary and the table text with a space,
        // skipping blank parts; in other modes it is the summary alone.
        string? özetMetni = Tablo == TabloModu.Altta
            ? string.Join(" ", new[] { k.Ozet, GrafikMetinleri.TabloMetni(k.Tablo) }.Where(m => !string.IsNullOrWhiteSpace(m)))
            : k.Ozet;

        // A transparent rather than absent background keeps empty parts of the canvas
        // hit-testable, so taps land anywhere in the plot.
        var tuval = new Canvas { Height = boy, Background = new SolidColorBrush(Colors.Transparent) };
        var tuvalKenari = new Border { Child = tuval };
        AutomationProperties.SetName(tuvalKenari, özetMetni);
        AutomationProperties.SetAccessibilityView(tuvalKenari, AccessibilityView.Content);
        Grid.SetColumn(tuvalKenari, 1);
        izgara.Children.Add(tuvalKenari);

        var dönemEtiketleri = GrafikParcalari.Gizli(new DonemEtiketPaneli { Margin = new Thickness(0, 4, 0, 0) });
        foreach (string etiket in k.Etiketler)
            dönemEtiketleri.Children.Add(new TextBlock
            {
                Text = etiket, Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
                Foreground = TemaFircalari.YaziIkincil,
                TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis, MaxLines = 1,
            });
        Grid.SetRow(dönemEtiketleri, 1);
        Grid.SetColumn(dönemEtiketleri, 1);
        izgara.Children.Add(dönemEtiketleri);
        kok.Children.Add(izgara);

        var satirEditoru = new TextBlock
        {
            Style = GrafikParcalari.Stil("CaptionTextBlockStyle"),
            Foreground = TemaFircalari.YaziBirincil,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 4, 0, 0),
        };
        kok.Children.Add(satirEditoru);

        void SeciliyiYaz()
        {
            // The caption text comes from the table row at the selected index; with no selection
            // the caption is emptied and collapsed.
            string? metin = _secili is { } seçili ? GrafikMetinleri.SecimMetni(k.Tablo, seçili) : null;
            satirEditoru.Text = metin ?? string.Empty;
            satirEditoru.Visibility = metin is null ? Visibility.Collapsed : Visibility.Visible;
        }

        void Ciz()
        {
            try
            {
                tuval.Children.Clear();
                // Before layout the width is 0, so drawing waits for a later SizeChanged.
                double w = tuval.ActualWidth;
                if (w <= 0) return;
                // The grid and selection strip go in first so the subclass's marks are drawn over
                // them.
                IzgarayiCiz(tuval, k.Olcek, w, boy, adet, _secili);
                k.Ciz(new Cizici(tuval, w, boy), _secili);
            }
            catch (Exception) { }
        }

        tuval.SizeChanged += (_, __) => Ciz();
        tuval.Tapped += (_, e) =>
        {
            double w = tuval.ActualWidth;
            if (adet <= 0 || w <= 0) return;
            // Maps the tap to an equal-width slot, e.g. width 300 with 12 labels and X 130 gives
            // 5.2, truncated to 5; a tap at X 300 gives 12, clamped to 11.
            int sira = Math.Clamp((int)(e.GetPosition(tuval).X / w * adet), 0, adet - 1);
            // Tapping the selected slot again clears the selection.
            _secili = _secili == sira ? null : sira;
            SeciliyiYaz();
            Ciz();
        };
        // Shows the caption for a selection carried over from a previous build.
        SeciliyiYaz();

        StackPanel? notlarPanel = GrafikParcalari.Notlar(k.Notlar);
        if (notlarPanel is not null) kok.Children.Add(notlarPanel);
        if (Tablo == TabloModu.Acilir)
            RakamlarBolumu(kok, k.Tablo, _rakamlarAcik, acik => _rakamlarAcik = acik);
    }

    /// <summary>
    /// Adds nothing when the table has no rows; the toggle button shows or hides the grid and
    /// reports the new state through degisti.
    /// </summary>
    internal static void RakamlarBolumu(Panel kok, GrafikTabloVerisi tablo, bool acik, Action<bool> degisti)
    {
        if (tablo.Satirlar.Count == 0) return;
        Grid izgara = GrafikTablosu.Izgara(tablo);
        izgara.Visibility = acik ? Visibility.Visible : Visibility.Collapsed;
        AcKapaSatiri kapama = GrafikParcalari.AcKapaDugmesi("Rakamlar", acik, "Rakamları gizle", "Rakamları göster", yeni =>
        {
            izgara.Visibility = yeni ? Visibility.Visible : Visibility.Collapsed;
            degisti(yeni);
        });
        kapama.Dugme.Margin = new Thickness(0, 4, 0, 0);
        kok.Children.Add(kapama.Dugme);
        kok.Children.Add(izgara);
    }

    /// <summary>
    /// Draws one horizontal line per tick at Oran times the height, measured from the top. Then
    /// comes an optional highlight strip for the selected slot, e.g. width 300 and 12 slots gives a
    /// 25-wide strip at x 125 for slot 5. The zero line is added last so it sits above both.
    /// </summary>
    private static void IzgarayiCiz(Canvas tuval, Olcek olcek, double w, double h, int adet, int? secili)
    {
        Brush kenar = TemaFircalari.DenetimKenar;
        foreach (Kademe kademe in olcek.Kademeler)
        {
            double y = kademe.Oran * h;
            tuval.Children.Add(new Line { X1 = 0, Y1 = y, X2 = w, Y2 = y, Stroke = kenar, StrokeThickness = 1 });
        }
        if (secili is int sira && adet > 0)
        {
            double genişlik = w / adet;
            var şerit = new Rectangle { Width = genişlik, Height = h, Fill = GrafikParcalari.SolukZemin() };
            Canvas.SetLeft(şerit, sira * genişlik);
            tuval.Children.Add(şerit);
        }
        // The zero line appears only when the scale's range includes zero.
        if (olcek.EnAz <= 0 && olcek.EnCok >= 0)
        {
            double y = olcek.SifirOrani * h;
            tuval.Children.Add(new Line { X1 = 0, Y1 = y, X2 = w, Y2 = y, Stroke = TemaFircalari.YaziPasif, StrokeThickness = 1 });
        }
    }

    /// <summary>
    /// Everything Kur needs from a subclass: the scale, period labels, legend entries, summary,
    /// notes, table data, axis formatter and a callback that draws the series given the selected
    /// index.
    /// </summary>
    protected sealed record Kurulum(
        Olcek Olcek,
        IReadOnlyList<string> Etiketler,
        IReadOnlyList<GostergeGirdisi> Gosterge,
        string Ozet,
        IReadOnlyList<string> Notlar,
        GrafikTabloVerisi Tablo,
        Func<double, string> EksenBicimi,
        Action<Cizici, int?> Ciz);
}
