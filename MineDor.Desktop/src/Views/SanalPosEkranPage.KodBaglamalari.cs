/*
 * Builds the page's data bindings in code rather than in markup, linking each code-created control
 * to a named property path on KartGec. KartGecBaglamalariniKur declares every link, and all but
 * one go through Bagla, which always uses KartGec as the source. Bagla reads KartGec when each
 * binding is created, so whatever object it holds at that moment stays the source; assigning
 * KartGec later does not move these bindings.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.UI.Text;
using MineDor.Desktop.ViewModels;
using CommunityToolkit.Mvvm.Input;

namespace MineDor.Desktop.Views;

public sealed partial class SanalPosEkranPage : Page
{
    /// <summary>
    /// The controls are created once with the page and never replaced, so each binding below stays
    /// attached to the same instance for the page's lifetime.
    /// </summary>
    private readonly Button _odemeBaslatButonu = new();
    private readonly TextBlock _bilgiMetniText = new();
    private readonly ProgressRing _yukleniyorHalkasi = new();
    private readonly TextBlock _islemDurumText = new();
    private readonly TextBlock _odemeAlText = new();
    private readonly Image _acquirerLogoImage = new();
    private readonly TextBlock _dogrulamaHatasiText = new();
    private readonly TextBlock _uc3dAciklamaText = new();
    private readonly TextBlock _ozetKomisyonNotuText = new();
    private readonly TextBlock _ozetAylikText = new();
    private readonly TextBlock _ozetCekilecekText = new();
    private readonly TextBlock _ozetAcquirerText = new();
    private readonly TextBlock _ozetTaksitText = new();
    private readonly TextBlock _ozetTutarText = new();
    private readonly TextBlock _ozetCariText = new();
    private readonly Image _semaLogoImage = new();
    private readonly Image _bankaLogoImage = new();
    private readonly TextBlock _ozetBankaText = new();
    private readonly StackPanel _formIcerigi = new();
    private readonly ItemsControl _taksitListesi = new();
    private readonly TextBlock _binBilgiText = new();
    private readonly TextBox _cvvKutusu = new();
    private readonly TextBox _sktKutusu = new();
    private readonly TextBox _kartNoKutusu = new();
    private readonly Image _bankaLogoOnizlemeImage = new();
    private readonly Image _semaLogoOnizlemeImage = new();
    private readonly TextBox _kartSahibiKutusu = new();

    private void KartGecBaglamalariniKur()
    {
        // OneTime reads BaslatCommand and BilgiMetni only once, when the binding resolves, so
        // replacing either later on the source will not reach the button or the text.
        Bagla(_odemeBaslatButonu, ButtonBase.CommandProperty, "BaslatCommand", BindingMode.OneTime);
        Bagla(_bilgiMetniText, TextBlock.TextProperty, "BilgiMetni", BindingMode.OneTime);
        // This call leaves out the mode, so Bagla's OneWay default applies: IsLoading and the
        // lines that follow update their controls whenever the source reports a change.
        Bagla(_yukleniyorHalkasi, ProgressRing.IsActiveProperty, "IsLoading");
        Bagla(_islemDurumText, TextBlock.TextProperty, "IslemDurumMetni");
        Bagla(_odemeAlText, TextBlock.TextProperty, "OdemeAlMetni");
        Bagla(_acquirerLogoImage, Image.SourceProperty, "AcquirerLogo");
        Bagla(_dogrulamaHatasiText, TextBlock.TextProperty, "DogrulamaHatasi");
        Bagla(_uc3dAciklamaText, TextBlock.TextProperty, "Uc3dAciklama");
        Bagla(_ozetKomisyonNotuText, TextBlock.TextProperty, "OzetKomisyonNotu");
        Bagla(_ozetAylikText, TextBlock.TextProperty, "OzetAylikText");
        Bagla(_ozetCekilecekText, TextBlock.TextProperty, "OzetCekilecekText");
        Bagla(_ozetAcquirerText, TextBlock.TextProperty, "OzetAcquirerText");
        Bagla(_ozetTaksitText, TextBlock.TextProperty, "OzetTaksitText");
        Bagla(_ozetTutarText, TextBlock.TextProperty, "OzetTutarText");
        Bagla(_ozetCariText, TextBlock.TextProperty, "OzetCariText");
        Bagla(_semaLogoImage, Image.SourceProperty, "SemaLogo");
        Bagla(_bankaLogoImage, Image.SourceProperty, "BankaLogo");
        Bagla(_ozetBankaText, TextBlock.TextProperty, "OzetBankaText");
        // The source here is the FormKaydirici scroller rather than KartGec, so Bagla cannot be
        // used. Binding MinWidth to ViewportWidth keeps the form at least as wide as the visible
        // area; for example, a 600-pixel viewport gives the form a MinWidth of 600.
        _formIcerigi.SetBinding(FrameworkElement.MinWidthProperty, new Binding
        {
            Source = FormKaydirici,
            Path = new PropertyPath("ViewportWidth"),
            Mode = BindingMode.OneWay
        });
        Bagla(_taksitListesi, ItemsControl.ItemsSourceProperty, "TaksitSatirlari");
        Bagla(_binBilgiText, TextBlock.TextProperty, "BinBilgi");
        // TwoWay mode lets text typed into the card fields flow back into
        // Cvv, Skt, KartNo and KartSahibi, so the view model can read user input.
        Bagla(_cvvKutusu, TextBox.TextProperty, "Cvv", BindingMode.TwoWay);
        Bagla(_sktKutusu, TextBox.TextProperty, "Skt", BindingMode.TwoWay);
        Bagla(_kartNoKutusu, TextBox.TextProperty, "KartNo", BindingMode.TwoWay);
        // BankaLogo and SemaLogo were already bound to the summary images above; binding them
        // again here makes the card preview show the same logos.
        Bagla(_bankaLogoOnizlemeImage, Image.SourceProperty, "BankaLogo");
        Bagla(_semaLogoOnizlemeImage, Image.SourceProperty, "SemaLogo");
        Bagla(_kartSahibiKutusu, TextBox.TextProperty, "KartSahibi", BindingMode.TwoWay);
    }

    /// <summary>
    /// The path is a plain string, so a misspelt property name still compiles and only leaves its
    /// control empty at runtime.
    /// </summary>
    private void Bagla(FrameworkElement hedef, DependencyProperty ozellik, string yol, BindingMode mod = BindingMode.OneWay)
    {
        hedef.SetBinding(ozellik, new Binding
        {
            Source = KartGec,
            Path = new PropertyPath(yol),
            Mode = mod
        });
    }
}
