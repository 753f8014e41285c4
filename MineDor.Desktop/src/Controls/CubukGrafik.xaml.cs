using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using MineDor.Core.Patron;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Dikey çubuk grafiği.
///
/// Çubuklar bir KÖK'ten yukarı ya da aşağı çizilir. Kökün kanvastaki yeri,
/// ölçeğin sıfır oranından gelir.
///
///     Tek   → pozitif değer kökten yukarı, negatif değer kökten aşağı.
///     CiftYonlu→ birinci değer kökten yukarı, ikinci değer kökten aşağı.
///     Yigin → ikinci değer, birinci değerin üstüne yarı saydam eklenir.
///     Uclu  → üç değer yan yana, her biri kökten çıkar.
/// </summary>
public sealed partial class CubukGrafik : UserControl
{
    // Sütun genişliği: her çubuk için ayrılan alanın bu oranı; geniş pencerelerde
    // üst sınırda tutulur ki çubuklar devasa olmasın.
    private const double SutunOrani = 0.62, MaxSutunGenisligi = 56d;

    public static readonly DependencyProperty VerilerProperty =
        DependencyProperty.Register(nameof(Veriler), typeof(IReadOnlyList<CubukVerisi>), typeof(CubukGrafik),
            new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty TurProperty =
        DependencyProperty.Register(nameof(Tur), typeof(CubukTuru), typeof(CubukGrafik),
            new PropertyMetadata(CubukTuru.Tek, Degisti));

    public static readonly DependencyProperty ArtiFircasiProperty =
        DependencyProperty.Register(nameof(ArtiFircasi), typeof(Brush), typeof(CubukGrafik),
            new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty EksiFircasiProperty =
        DependencyProperty.Register(nameof(EksiFircasi), typeof(Brush), typeof(CubukGrafik),
            new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty BacakFircalariProperty =
        DependencyProperty.Register(nameof(BacakFircalari), typeof(IReadOnlyList<Brush>), typeof(CubukGrafik),
            new PropertyMetadata(null, Degisti));

    public static readonly DependencyProperty GrafikYuksekligiProperty =
        DependencyProperty.Register(nameof(GrafikYuksekligi), typeof(double), typeof(CubukGrafik),
            new PropertyMetadata(96d, YukseklikDegisti));

    public CubukGrafik()
    {
        InitializeComponent();
    }

    public IReadOnlyList<CubukVerisi>? Veriler { get => (IReadOnlyList<CubukVerisi>?)GetValue(VerilerProperty); set => SetValue(VerilerProperty, value); }
    public CubukTuru Tur                      { get => (CubukTuru)GetValue(TurProperty);                set => SetValue(TurProperty, value); }
    public Brush? ArtiFircasi                 { get => (Brush?)GetValue(ArtiFircasiProperty);           set => SetValue(ArtiFircasiProperty, value); }
    public Brush? EksiFircasi                 { get => (Brush?)GetValue(EksiFircasiProperty);           set => SetValue(EksiFircasiProperty, value); }
    public IReadOnlyList<Brush>? BacakFircalari { get => (IReadOnlyList<Brush>?)GetValue(BacakFircalariProperty); set => SetValue(BacakFircalariProperty, value); }

    public double GrafikYuksekligi
    {
        get => (double)GetValue(GrafikYuksekligiProperty);
        set => SetValue(GrafikYuksekligiProperty, value);
    }

    private static void Degisti(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => (d as CubukGrafik)?.Ciz();

    private static void YukseklikDegisti(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not CubukGrafik grafik)
            return;

        grafik.Tuval.Height = grafik.GrafikYuksekligi;
        grafik.Ciz();
    }

    private void Tuval_BoyutDegisti(object sender, SizeChangedEventArgs e) => Ciz();

    private void Ciz()
    {
        try
        {
            CizmeyiDene();
        }
        catch (Exception)
        {
            // Çizim hatası sayfayı düşürmez; grafik o an çizilmeden kalır.
        }
    }

    /// <summary>
    /// Everything is rebuilt from scratch on each call, so earlier bars, labels and label columns
    /// are removed first. Otherwise repeated redraws would pile up shapes and columns.
    /// </summary>
    private void CizmeyiDene()
    {
        Tuval.Children.Clear();
        EtiketSatiri.Children.Clear();
        EtiketSatiri.ColumnDefinitions.Clear();

        var veriler = Veriler;
        if (veriler is null || veriler.Count == 0)
            return;

        double genislik  = Tuval.ActualWidth;
        // Before the first layout pass ActualHeight is 0, so the requested height is used instead.
        // This lets the zero line and bars be placed at the intended scale.
        double yukseklik = Tuval.ActualHeight > 0 ? Tuval.ActualHeight : GrafikYuksekligi;

        // Etiketler boyut kontrolünden ÖNCE yazılır; kanvas henüz ölçülmemişken de
        // görünürler.
        EtiketleriYaz(veriler);

        if (genislik <= 0 || yukseklik <= 0)
            return;

        // Lengths and the root position both come from this scale. The total is the full value
        // span mapped onto the visible height, and the zero ratio is where zero sits within that
        // span.
        var olcek = CubukOlcegi.Hesapla(veriler, Tur);

        // Uzunluk eşlemesi — 0'dan TOPLAM'a, görünür yüksekliğe. Negatif değer için
        // pozitif uzunluk döner; yönü çağıran, kökten aşağı mı / yukarı mı diye bilir.
        double Uzunluk(double deger) => Math.Abs(deger) / olcek.Toplam * yukseklik;

        // Kök (Canvas.Top): sıfırın kanvastaki yeri, ölçeğin sıfır oranından.
        double kok = yukseklik * olcek.SifirOrani;

        // Sıfır çizgisi: kökte, tam genişlikte, 1 piksel.
        var sifirCizgisi = new Rectangle { Width = genislik, Height = 1, Fill = PatronFircalari.Notr };
        Canvas.SetLeft(sifirCizgisi, 0);
        Canvas.SetTop(sifirCizgisi, kok);
        Tuval.Children.Add(sifirCizgisi);

        // The zero line is still drawn when the total is zero or negative, but bars are not,
        // because the length mapping would divide by it.
        if (olcek.Toplam <= 0)
            return;

        // Each item gets an equal slot, and the bar is centred in it. For example, a width of 600
        // with 5 items gives a 120 slot. The column is then min(120 × 0.62, 56) = 56, so bar 0
        // starts at x = (120 − 56) / 2 = 32.
        double timGenislik = genislik / veriler.Count;
        double sutun       = Math.Min(timGenislik * SutunOrani, MaxSutunGenisligi);

        var artı  = ArtiFircasi ?? PatronFircalari.Marka;
        var eksi  = EksiFircasi ?? PatronFircalari.Kirmizi;
        var ust   = artı;
        var alt   = eksi;

        for (int k = 0; k < veriler.Count; k++)
        {
            var v   = veriler[k];
            double x = k * timGenislik + (timGenislik - sutun) / 2;
            double birinci = CubukOlcegi.Sonlu(v.Deger);
            // A missing second value counts as 0. In modes that use it, that simply produces a
            // zero-height bar, which Cubuk skips.
            double ikinci  = CubukOlcegi.Sonlu(v.Ikinci ?? 0);

            switch (Tur)
            {
                case CubukTuru.Tek:
                    double a = Uzunluk(birinci);
                    // Pozitif: kökten YUKARI. Negatif: kökten AŞAĞI. Aynı sütun genişliği.
                    if (birinci >= 0) Cubuk(x, kok - a,  sutun, a, ust);
                    else              Cubuk(x, kok,       sutun, a, alt);
                    break;

                case CubukTuru.CiftYonlu:
                    double bu = Uzunluk(birinci);
                    double g  = Uzunluk(ikinci);
                    // The first value always rises and the second always falls, whatever their
                    // signs. Uzunluk takes absolute values, so direction comes only from this
                    // placement.
                    Cubuk(x, kok - bu, sutun, bu, ust);
                    Cubuk(x, kok,     sutun, g,  alt);
                    break;

                case CubukTuru.Yigin:
                    // Negatives are clamped to 0 here, so stacked parts never extend below the
                    // root.
                    double ustParca = Uzunluk(Math.Max(0, birinci));
                    double altParca = Uzunluk(Math.Max(0, ikinci));
                    Cubuk(x, kok - ustParca,             sutun, ustParca, ust);
                    // The second part sits directly on top of the first, in the same brush but
                    // translucent, so the two read as one stacked bar.
                    Cubuk(x, kok - ustParca - altParca,  sutun, altParca, ust, saydamlik: .35);
                    break;

                case CubukTuru.Uclu:
                    // Üç değer yan yana, üçte bir genişlik. Her biri kökten çıkar.
                    double alan = sutun / 3;
                    var degerler = new[] { birinci, ikinci, CubukOlcegi.Sonlu(v.Ucuncu ?? 0) };
                    for (int i = 0; i < degerler.Length; i++)
                    {
                        double b = Uzunluk(degerler[i]);
                        // Legs without a matching brush, including when no list is given, fall
                        // back to the positive brush.
                        var firca = BacakFircalari is not null && i < BacakFircalari.Count
                            ? BacakFircalari[i]
                            : artı;

                        double yTepe = degerler[i] >= 0 ? kok - b : kok;
                        Cubuk(x + i * alan, yTepe, alan * .9, b, firca);
                    }
                    break;
            }
        }
    }

    private void Cubuk(double x, double y, double genislik, double yukseklik, Brush firca,
                       double saydamlik = 1)
    {
        // Sıfır yükseklikli ya da genişlikli çubuk çizilmez.
        if (yukseklik <= 0 || genislik <= 0)
            return;

        var rect = new Rectangle
        {
            Width = genislik, Height = yukseklik,
            RadiusX = 2, RadiusY = 2, Fill = firca, Opacity = saydamlik,
        };
        Canvas.SetLeft(rect, x);
        Canvas.SetTop(rect, y);
        Tuval.Children.Add(rect);
    }

    // Etiketler kanvasa değil, altındaki satıra yazılır: her veri için eşit
    // genişlikte bir sütun.
    private void EtiketleriYaz(IReadOnlyList<CubukVerisi> veriler)
    {
        var firca = PatronFircalari.Ikincil;

        for (int k = 0; k < veriler.Count; k++)
        {
            // Star columns split the row evenly with one column per item, so each label lines up
            // under its bar's slot.
            EtiketSatiri.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Stil, uygulama kaynaklarından CaptionTextBlockStyle anahtarıyla alınır.
            var etiket = new TextBlock
            {
                Text = veriler[k].Etiket,
                TextAlignment = TextAlignment.Center,
                TextTrimming = TextTrimming.Clip,
                MaxLines = 1,
                Foreground = firca,
                Style = (Style)Application.Current.Resources["CaptionTextBlockStyle"],
            };
            Grid.SetColumn(etiket, k);
            EtiketSatiri.Children.Add(etiket);
        }
    }
}
