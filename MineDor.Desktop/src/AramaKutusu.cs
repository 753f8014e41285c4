/*
 * Lets a TextBox or AutoSuggestBox select all of its text when it receives focus, driven by the
 * attached OdaktaTumunuSec flag. Setting the flag to true hooks focus and pointer-release handlers
 * onto the TextBox. For an AutoSuggestBox, the handlers go onto the first TextBox in its visual
 * tree, retrying on Loaded and GotFocus until that TextBox exists. Two private attached flags hold
 * per-box state: Bagli prevents hooking twice, and YeniOdak marks a pointer-driven focus still
 * waiting for release.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop;

/// <summary>
/// Odaklanan arama kutusunun içeriğini seçili yapar. Alanı temizlemeden yeniden yazmaya
/// başlamak bu sayede mümkün olur: ilk harf yazılınca eski metin kendiliğinden gider.
/// Klavyeyle gelindiğinde hemen seçer; tıklamayla gelindiğinde imleç bırakılınca ve
/// kullanıcı kendi seçimini yapmadıysa seçer. Kutu TextBox veya AutoSuggestBox olabilir.
/// </summary>
public static class AramaKutusu
{
    public static readonly DependencyProperty OdaktaTumunuSecProperty =
        DependencyProperty.RegisterAttached(
            "OdaktaTumunuSec", typeof(bool), typeof(AramaKutusu),
            new PropertyMetadata(false, OdaktaTumunuSecDegisti));

    private static readonly DependencyProperty BagliProperty =
        DependencyProperty.RegisterAttached(
            "Bagli", typeof(bool), typeof(AramaKutusu), new PropertyMetadata(false));

    private static readonly DependencyProperty YeniOdakProperty =
        DependencyProperty.RegisterAttached(
            "YeniOdak", typeof(bool), typeof(AramaKutusu), new PropertyMetadata(false));

    public static bool GetOdaktaTumunuSec(DependencyObject hedef) => (bool)hedef.GetValue(OdaktaTumunuSecProperty);
    public static void SetOdaktaTumunuSec(DependencyObject hedef, bool deger) => hedef.SetValue(OdaktaTumunuSecProperty, deger);

    private static void OdaktaTumunuSecDegisti(DependencyObject nesne, DependencyPropertyChangedEventArgs e)
    {
        // Only a true value acts; nothing in this class removes the handlers again.
        if (e.NewValue is not true)
            return;
        if (nesne is TextBox kutu)
            Bagla(kutu);
        else if (nesne is AutoSuggestBox asb)
            AsbHazirla(asb);
    }

    /// <summary>
    /// AutoSuggestBox'ın şablonu TextBox'ı geç kuruyor; hemen bağlanamazsa Loaded'da veya
    /// odak geldiğinde yeniden denenir.
    /// </summary>
    private static void AsbHazirla(AutoSuggestBox asb)
    {
        // If the template is already built, binding succeeds immediately and no retry events are
        // needed.
        if (AsbBagla(asb))
            return;
        asb.Loaded += AsbLoaded;
        asb.GotFocus += AsbGotFocus;
    }

    private static void AsbLoaded(object gonderen, RoutedEventArgs e)
    {
        // Each retry handler unsubscribes itself once binding succeeds; if the other handler fires
        // later, AsbBagla returns true through the Bagli check without hooking again.
        if (gonderen is AutoSuggestBox asb && AsbBagla(asb))
            asb.Loaded -= AsbLoaded;
    }

    private static void AsbGotFocus(object gonderen, RoutedEventArgs e)
    {
        if (gonderen is AutoSuggestBox asb && AsbBagla(asb))
            asb.GotFocus -= AsbGotFocus;
    }

    /// <summary>AutoSuggestBox'ın TextBox çocuğu henüz yoksa false döner.</summary>
    private static bool AsbBagla(AutoSuggestBox asb)
    {
        if (IcTextBox(asb) is not { } kutu)
            return false;
        // An already bound box still reports success, so callers stop retrying without attaching
        // duplicate handlers.
        if ((bool)kutu.GetValue(BagliProperty))
            return true;
        Bagla(kutu);
        // The box may already hold focus when binding happens late, for example from the GotFocus
        // retry, so the focus handling it missed is replayed here.
        if (kutu.FocusState != FocusState.Unfocused)
            OdakGeldi(kutu);
        return true;
    }

    /// <summary>Görsel ağaçtaki ilk TextBox'ı döner; denetim henüz kurulmadıysa null.</summary>
    private static TextBox? IcTextBox(DependencyObject kok)
    {
        // Depth-first search in child order: a TextBox nested deep under an earlier child wins
        // over a shallower one under a later child.
        int adet = VisualTreeHelper.GetChildrenCount(kok);
        for (int i = 0; i < adet; i++)
        {
            DependencyObject cocuk = VisualTreeHelper.GetChild(kok, i);
            if (cocuk is TextBox kutu)
                return kutu;
            if (IcTextBox(cocuk) is { } bulunan)
                return bulunan;
        }
        return null;
    }

    private static void Bagla(TextBox kutu)
    {
        if ((bool)kutu.GetValue(BagliProperty))
            return;
        kutu.SetValue(BagliProperty, true);
        kutu.GotFocus += KutuOdakAldi;
        kutu.LostFocus += KutuOdakKaybetti;
        // Passing true for handledEventsToo makes this handler run even when the TextBox has
        // already marked the pointer event as handled.
        kutu.AddHandler(UIElement.PointerReleasedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(KutuPointerBirakildi), true);
    }

    private static void KutuOdakAldi(object gonderen, RoutedEventArgs e)
    {
        if (gonderen is TextBox kutu)
            OdakGeldi(kutu);
    }

    private static void OdakGeldi(TextBox kutu)
    {
        // Empty text leaves nothing to select, so any pending pointer selection is cancelled.
        if (kutu.Text.Length == 0)
        {
            kutu.SetValue(YeniOdakProperty, false);
            return;
        }
        // For a click, selection waits until PointerReleased instead of happening now.
        if (kutu.FocusState == FocusState.Pointer)
        {
            kutu.SetValue(YeniOdakProperty, true);
            return;
        }
        kutu.SetValue(YeniOdakProperty, false);
        TumunuSec(kutu);
    }

    private static void KutuPointerBirakildi(object gonderen, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        if (gonderen is not TextBox kutu || !(bool)kutu.GetValue(YeniOdakProperty))
            return;
        kutu.SetValue(YeniOdakProperty, false);
        // A nonzero selection means the user dragged out their own range during the click, and it
        // is kept.
        if (kutu.SelectionLength > 0)
            return;
        TumunuSec(kutu);
    }

    private static void KutuOdakKaybetti(object gonderen, RoutedEventArgs e)
    {
        if (gonderen is TextBox kutu)
            kutu.SetValue(YeniOdakProperty, false);
    }

    private static void TumunuSec(TextBox kutu)
    {
        if (kutu.Text.Length == 0)
            return;
        kutu.SelectAll();
        // A queued second attempt re-selects only if the box still has focus and text but no
        // selection, covering the case where the selection was collapsed before queued work runs.
        kutu.DispatcherQueue?.TryEnqueue(new DispatcherQueueHandler(() =>
        {
            if (kutu.FocusState != FocusState.Unfocused && kutu.SelectionLength == 0 && kutu.Text.Length > 0)
                kutu.SelectAll();
        }));
    }
}
