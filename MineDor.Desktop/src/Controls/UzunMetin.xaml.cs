using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Satır tavanında kesilmiş metni kullanıcı odağını değiştirmeden, BU YER İÇİNDE açıp
/// kapatan denetim. Telefon numarası, e-posta adresi, e-fatura gönderici etiketi ve
/// tedarikçi vergi kimliği gibi tam görülmek isteyen salt okunur alanlar bunu kullanır.
/// </summary>
public sealed partial class UzunMetin : UserControl
{
    public static readonly DependencyProperty MetinProperty =
        DependencyProperty.Register(nameof(Metin), typeof(string), typeof(UzunMetin),
            new PropertyMetadata(string.Empty, MetinDegisti));

    public static readonly DependencyProperty SatirProperty =
        DependencyProperty.Register(nameof(Satir), typeof(int), typeof(UzunMetin),
            new PropertyMetadata(0, (d, _) => ((UzunMetin)d).Yansit()));

    private bool _acik;

    public UzunMetin()
    {
        InitializeComponent();
    }

    public string Metin
    {
        get => (string)GetValue(MetinProperty);
        set => SetValue(MetinProperty, value);
    }

    /// <summary>
    /// 0 ise metin hep tam görünür (kesme yoktur). 1… ise metin o satırda kesilir ve
    /// yanına rozet gelir; rozete basınca tam metne açılır.
    /// </summary>
    public int Satir
    {
        get => (int)GetValue(SatirProperty);
        set => SetValue(SatirProperty, value);
    }

    private static void MetinDegisti(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var denetim = (UzunMetin)d;
        // A null value is shown as empty text, so the block, the automation name and the tooltip
        // never get null.
        var yeni = e.NewValue as string ?? string.Empty;

        // Metin değişince açıklık sıfırlanır: bir sonraki satır alttan ulaşan metni, bir
        // önceki açık halde gösterilmiş gibi göstermez.
        if (!string.Equals(e.OldValue as string, yeni, StringComparison.Ordinal))
            denetim._acik = false;

        denetim.MetinBlogu.Text = yeni;
        // The button's automation name carries the full text even while the visible copy is cut.
        AutomationProperties.SetName(denetim.Dugme, yeni);
        denetim.Yansit();
    }

    private void Dugme_Click(object sender, RoutedEventArgs e)
    {
        _acik = !_acik;
        Yansit();
    }

    /// <summary>
    /// The trim flag is only known after layout, so the badge and tooltip are reworked when it
    /// flips, not just when a property changes.
    /// </summary>
    private void MetinBlogu_IsTextTrimmedChanged(TextBlock sender, IsTextTrimmedChangedEventArgs args)
        => Yansit();

    private void Yansit()
    {
        // With Satir at 0 there is no cut to return to, so an open state would only linger and
        // later show the text as open once a line cap is set.
        if (Satir <= 0) _acik = false;

        // MaxLines 0 means no limit, so the open state and a Satir of 0 both show every line; a
        // negative Satir is treated as 0.
        MetinBlogu.MaxLines = _acik ? 0 : Math.Max(Satir, 0);

        // Rozet yalnız metin kesildiğinde var: metin sığıyorsa hem hedef alanı hem ondan
        // okunacak bir metin boşa düşmez.
        bool kesilmis = !_acik && Satir > 0 && MetinBlogu.IsTextTrimmed;
        // The button only takes clicks, tab focus and a screen reader entry while there is
        // something to toggle: cut text or an open one.
        bool gorunur = _acik || kesilmis;

        Dugme.IsHitTestVisible = gorunur;
        Dugme.IsTabStop = gorunur;
        AutomationProperties.SetAccessibilityView(Dugme,
            gorunur ? AccessibilityView.Content : AccessibilityView.Raw);
        AutomationProperties.SetHelpText(Dugme,
            gorunur ? (_acik ? "Kısalt" : "Tamamını göster") : string.Empty);
        // The tooltip shows the whole text only while it is cut; when open or fitting it is
        // removed.
        ToolTipService.SetToolTip(Dugme, kesilmis ? Metin : null);
    }
}
