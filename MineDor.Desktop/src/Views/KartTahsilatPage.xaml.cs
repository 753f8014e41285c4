/*
 * Code-behind that turns UI events into calls on a view model taken from the app's service
 * container. Window activation and page load call the view model, period radio buttons pick a
 * period parsed from their Tag, and the bank, commission and back buttons navigate through the
 * navigation service.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.UI.Text;
using CommunityToolkit.Mvvm.Messaging;

namespace MineDor.Desktop.Views;

public sealed partial class KartTahsilatPage : Page
{
    public KartTahsilatViewModel ViewModel { get; } = App.Services.GetRequiredService<KartTahsilatViewModel>();

    public KartTahsilatPage()
    {
        InitializeComponent();
        // The handler is on the app-wide window, so it is removed on Unloaded; otherwise the
        // window would keep this page alive and keep calling its view model.
        App.Window.Activated += OnWindowActivated;
        Unloaded += (_, _) => App.Window.Activated -= OnWindowActivated;
    }

    private void OnWindowActivated(object sender, WindowActivatedEventArgs e)
    {
        // Code and pointer activation both count; only deactivation is ignored.
        if (e.WindowActivationState != WindowActivationState.Deactivated)
            ViewModel.EkranOneGeldi();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e) => ViewModel.Yukle();

    private void Periyot_Checked(object sender, RoutedEventArgs e)
    {
        // Tag must hold a KartPeriyot member name; a missing or unparsable tag is ignored.
        if (sender is RadioButton rb && rb.Tag is string tag
            && Enum.TryParse<KartPeriyot>(tag, out var periyot))
            ViewModel.PeriyotSec(periyot);
    }

    private void Onceki_Click(object sender, RoutedEventArgs e) => ViewModel.Onceki();
    private void Sonraki_Click(object sender, RoutedEventArgs e) => ViewModel.Sonraki();

    // Bir bankaya tıklayınca, zaten ekranda seçili olan tarih aralığını olduğu gibi taşıyarak
    // makbuz özetini açar (tarih seçici tekrar açılmaz).
    private void Banka_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button btn || btn.Tag is not Core.Models.KartTahsilatBanka banka) return;
        // Without both ends of the range there is nothing to pass on, so the click does nothing.
        if (string.IsNullOrEmpty(ViewModel.Baslangic) || string.IsNullOrEmpty(ViewModel.Bitis)) return;
        var arg = new KartMakbuzArg(ViewModel.Baslangic!, ViewModel.Bitis!, banka.BankaKod, $"{banka.AdSade} · {ViewModel.Baslik}");
        App.Services.GetRequiredService<INavigationService>().Navigate<KartTahsilatMakbuzPage>(arg);
    }

    private void Komisyon_Click(object sender, RoutedEventArgs e)
        => App.Services.GetRequiredService<INavigationService>().Navigate<KomisyonOranlariPage>(null);

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back history, go to HomePage and clear the stack instead.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>(null);
    }
}
