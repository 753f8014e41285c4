using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Yönetim tarafı: gelen tüm geri bildirim konuşmaları; seçilen konuşma yanıtlanmak üzere açılır
/// </summary>
public sealed partial class GeriBildirimYonetimPage : Page
{
    public GeriBildirimListeViewModel ViewModel { get; } = App.Services.GetRequiredService<GeriBildirimListeViewModel>();

    public GeriBildirimYonetimPage()
    {
        InitializeComponent();
        ViewModel.Initialize(true);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again when the page is re-added to the tree; the CanExecute check skips
        // starting a second load while one is still running.
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Detaydaki yanıt/kapatma/okundu işaretinden sonra geri dönülünce liste tazelensin
        GeriBildirimOlaylari.Hareket -= HareketGeldi;
        // Removing before adding keeps repeated navigations to this page from subscribing the same
        // handler twice.
        GeriBildirimOlaylari.Hareket += HareketGeldi;
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Olay statik — abonelik burada kalırsa her (uzun ömürlü) sayfa örneği
        // listeyi tutmaya devam eder, kapandığı sayfa çekilmez, her hareket N kez fırlar
        GeriBildirimOlaylari.Hareket -= HareketGeldi;
        // Uçuştaki yükleme bittikten sonra işi liste nesnesiyle sürdürmesin
        ViewModel.YukleCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void HareketGeldi(object? sender, GeriBildirimOlaylari.HareketArgs e)
    {
        // The event can be raised off the UI thread, so the refresh is queued onto this page's
        // dispatcher before touching bound view-model state.
        DispatcherQueue.TryEnqueue(async () =>
        {
            // The lambda is async void, so an exception escaping it would crash the app; it must
            // be caught here.
            try { await ViewModel.SessizYenileAsync(); }
            catch (Exception) { /* arka plan yenilemesi — hatalar sessizce geçilir */ }
        });
    }

    private void Talep_Click(object sender, RoutedEventArgs e)
    {
        // Each row's button carries its GeriBildirimOzet in Tag through the template binding.
        if (sender is not Button { Tag: GeriBildirimOzet row })
            return;

        App.Services.GetRequiredService<INavigationService>().Navigate<GeriBildirimThreadPage>(
            new GeriBildirimThreadArg(row.Id, true));
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returns false when there is no back entry, so the app falls back to the home page
        // with a cleared stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
