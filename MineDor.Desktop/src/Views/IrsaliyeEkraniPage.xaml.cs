using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

/// <summary>
/// "Bekleyen İrsaliyeler" sidebar hedefi — sevk edilmemiş
/// faturaların görünümü.
/// </summary>
public sealed partial class IrsaliyeEkraniPage : Page
{
    private bool _yuklendi;

    public IrsaliyeEkraniPage()
    {
        this.InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again when the page re-enters the visual tree; the flag makes the inner
        // navigation happen only once per page instance.
        if (_yuklendi) return;
        _yuklendi = true;

        // Frame zaten doluysa tekrar gezinme.
        if (BekleyenFrame.Content == null)
            BekleyenFrame.Navigate(typeof(BekleyenIrsaliyePage), _gomuluArg);
    }

    private readonly Models.IrsaliyeEkraniGomuluArg _gomuluArg = new();

    /// <summary>
    /// Başka menüye geçilince gömülü bekleyen sayfaya kapandığını bildir.
    /// </summary>
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Only a BekleyenIrsaliyePage is told to wind down; any other frame content is left alone.
        if (BekleyenFrame.Content is BekleyenIrsaliyePage bekleyen)
            bekleyen.GomuluKapaniyor();
        base.OnNavigatedFrom(e);
    }

    // Geri: gezinme geçmişi varsa geri git, yoksa ana sayfa.
    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returns false when there is no history, so home is opened with the stack cleared
        // instead.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
