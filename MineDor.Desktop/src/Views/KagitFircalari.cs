/*
 * Turns view-model flags, price comparisons and balances into brushes, font weights, font styles
 * and padding for the white paper surface. Each helper returns one of the shared static brushes,
 * so bindings create no new brush objects. It also defines the attached DegisenDeger property,
 * which recolors a TextBox and the pointer-over and focused brushes in its own resources, so a
 * changed value stays green in every state.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

using MineDor.Desktop.ViewModels;

using Windows.UI;
using Windows.UI.Text;

namespace MineDor.Desktop.Views;

/// <summary>
/// Beyaz kâğıt yüzeyinin XAML bağlamalarından çağrılan fırça ve yazı kuralları.
/// </summary>
public static class KagitFircalari
{
    /// <summary>Satır zemini; uygulanmış satır önce gelir.</summary>
    public static Brush KartZemin(bool acik, bool uygulandi) => uygulandi ? UygulandiZemin : acik ? AcikSatirZemin : Saydam;

    public static Brush Miktar(bool degisti) => degisti ? Yesil : Murekkep;

    public static FontWeight MiktarAgirlik(bool degisti) => degisti ? FontWeights.Bold : FontWeights.Normal;

    public static Brush KarZarar(bool kar) => kar ? Yesil : Turuncu;

    /// <summary>
    /// When a pending item exists the text is ink on a yellow background, otherwise red on a
    /// transparent one.
    /// </summary>
    public static Brush TeklifYokYazi(bool bekleyenVar) => bekleyenVar ? Murekkep : Kirmizi;

    public static Brush TeklifYokZemin(bool bekleyenVar) => bekleyenVar ? SariZemin : Saydam;

    /// <summary>
    /// Padding is given only when the yellow background is shown, so the text does not touch its
    /// edges.
    /// </summary>
    public static Thickness TeklifYokBosluk(bool bekleyenVar) => bekleyenVar ? new Thickness(6, 1, 6, 1) : new Thickness(0);

    public static Brush TeklifNo(bool bagBekliyor) => bagBekliyor ? Sari : Silik;

    public static Brush Serit(bool yazilmadi) => yazilmadi ? Turuncu : Yesil;

    /// <summary>
    /// The ink and green colors are kept as raw Color values because DegisenDegerDegisti writes
    /// them into brushes that already exist.
    /// </summary>
    private static readonly Color MurekkepRengi = Color.FromArgb(255, 0x1A, 0x1A, 0x1A);
    private static readonly Color YesilRengi = Color.FromArgb(255, 0x1F, 0x9D, 0x3A);
    /// <summary>
    /// Each brush below is a single instance returned by every binding that uses it.
    /// </summary>
    private static readonly SolidColorBrush Murekkep = new(MurekkepRengi);
    private static readonly SolidColorBrush Yesil = new(YesilRengi);
    private static readonly SolidColorBrush Kirmizi = new(Color.FromArgb(255, 0xC0, 0x39, 0x2B));
    private static readonly SolidColorBrush Turuncu = new(Color.FromArgb(255, 0xB4, 0x53, 0x09));
    private static readonly SolidColorBrush Sari = new(Color.FromArgb(255, 0xD9, 0x77, 0x06));
    private static readonly SolidColorBrush SariZemin = new(Color.FromArgb(255, 0xFB, 0xBF, 0x24));
    private static readonly SolidColorBrush Silik = new(Color.FromArgb(255, 0x77, 0x77, 0x77));
    private static readonly SolidColorBrush Mavi = new(Color.FromArgb(255, 0x25, 0x63, 0xEB));
    private static readonly SolidColorBrush AcikSatirZemin = new(Color.FromArgb(255, 0xF7, 0xF7, 0xF5));
    private static readonly SolidColorBrush UygulandiZemin = new(Color.FromArgb(255, 0xE8, 0xF7, 0xEC));
    private static readonly SolidColorBrush Saydam = new(Colors.Transparent);

    /// <summary>
    /// Önceki fiyat kıyası: aynı ya da yüksek yeşil, düşük kırmızı, diğer durumlar mavi.
    /// </summary>
    public static Brush OncekiFiyat(OncekiFiyatKiyas kiyas) => kiyas switch
    {
        OncekiFiyatKiyas.Ayni or OncekiFiyatKiyas.Yuksek => Yesil,
        OncekiFiyatKiyas.Dusuk => Kirmizi,
        _ => Mavi,
    };

    /// <summary>
    /// The default is false; each change of value runs DegisenDegerDegisti on the target.
    /// </summary>
    public static readonly DependencyProperty DegisenDegerProperty =
        DependencyProperty.RegisterAttached(
            "DegisenDeger",
            typeof(bool),
            typeof(KagitFircalari),
            new PropertyMetadata(false, DegisenDegerDegisti));

    public static bool GetDegisenDeger(DependencyObject hedef) => (bool)hedef.GetValue(DegisenDegerProperty);

    public static void SetDegisenDeger(DependencyObject hedef, bool deger) => hedef.SetValue(DegisenDegerProperty, deger);

    private static void DegisenDegerDegisti(DependencyObject nesne, DependencyPropertyChangedEventArgs e)
    {
        // Only a TextBox reacts; on any other element, setting the property does nothing.
        if (nesne is not TextBox kutu)
            return;
        // A null or non-bool value counts as false and gives ink.
        var acik = e.NewValue is bool b && b;
        kutu.Foreground = acik ? Yesil : Murekkep;
        var renk = acik ? YesilRengi : MurekkepRengi;
        // The brushes are changed in place in the box's own resources, so the pointer-over and
        // focused states show the same color as the normal text; a key that is not present is
        // skipped.
        foreach (var anahtar in DurumFircaAnahtarlari)
        {
            if (kutu.Resources.TryGetValue(anahtar, out var kaynak) && kaynak is SolidColorBrush fırca)
                fırca.Color = renk;
        }
    }

    private static readonly string[] DurumFircaAnahtarlari =
    {
        "TextControlForegroundPointerOver",
        "TextControlForegroundFocused",
    };

    /// <summary>Borçlu bakiye kırmızı, alacaklı yeşil, sıfıra yakın nötr.</summary>
    public static Brush Bakiye(decimal v) => v > 0.005m ? Kirmizi : v < -0.005m ? Yesil : Murekkep;

    /// <summary>
    /// Italic marks entries where the flag is set; all others use normal style.
    /// </summary>
    public static FontStyle AktorYazi(bool mikrodan) => mikrodan ? FontStyle.Italic : FontStyle.Normal;
}
