/*
 * Shows one feedback thread as a conversation and lets the user reply, resolve it or go back. The
 * view model comes from the app's service container, is initialized from the navigation parameter
 * and loads its data once the page is loaded. While the page is shown, it listens to a static
 * feedback-activity event and silently refreshes when the event names this thread's id. Leaving
 * the page removes that handler and cancels any running load. Each change to the message
 * collection queues a scroll to the newest message.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// GERİ BİLDİRİMLERİM AKIŞI — Tek geri bildirim thread'i (destek tarzı
/// konuşma görünümü) ve cevap yazma ekranı.
/// </summary>
public sealed partial class GeriBildirimThreadPage : Page
{
    public GeriBildirimThreadViewModel ViewModel { get; } = App.Services.GetRequiredService<GeriBildirimThreadViewModel>();

    public GeriBildirimThreadPage()
    {
        this.InitializeComponent();

        // Mesajlar koleksiyonu değiştikçe en son mesaja kaydır (yeni
        // mesaj gönderildiğinde ya da sessiz yenileme geldiğinde
        // kullanıcı thread'i elle aşağı kaydırmak zorunda kalmaz).
        ViewModel.Mesajlar.CollectionChanged += (_, _) =>
            DispatcherQueue.TryEnqueue(ScrollToBottom);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (e.Parameter is GeriBildirimThreadArg arg)
        {
            ViewModel.Initialize(arg);
        }

        // Removing before adding keeps a single subscription if this page is navigated to again
        // without a matching navigate-from.
        GeriBildirimOlaylari.Hareket -= HareketGeldi;
        GeriBildirimOlaylari.Hareket += HareketGeldi;
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel.YukleCommand.CanExecute(null))
        {
            await ViewModel.YukleCommand.ExecuteAsync(null);
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        GeriBildirimOlaylari.Hareket -= HareketGeldi;
        // Stops a load still in progress so it does not keep running for a page that is gone.
        ViewModel.YukleCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void HareketGeldi(object? sender, GeriBildirimOlaylari.HareketArgs e)
    {
        // Activity for other threads is ignored; only a matching id triggers a refresh.
        if (e.BildirimId != ViewModel.BildirimId)
        {
            return;
        }
        // Queuing on the page's dispatcher runs the refresh on the UI thread, whichever thread
        // raised the event.
        DispatcherQueue.TryEnqueue(async () =>
        {
            try
            {
                await ViewModel.SessizYenileAsync();
            }
            catch
            {
                // Bir sonraki hareket bildiriminde tekrar dener.
            }
        });
    }

    private void ScrollToBottom()
    {
        // With no messages, the index Count - 1 would be -1, so nothing is scrolled.
        if (ViewModel.Mesajlar.Count == 0)
        {
            return;
        }
        MesajListesi.ScrollIntoView(ViewModel.Mesajlar[ViewModel.Mesajlar.Count - 1]);
    }

    private void MesajKutusu_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter)
        {
            return;
        }
        // Every Enter is marked handled, even when sending is not possible, so the text box does
        // not process it further.
        e.Handled = true;
        if (ViewModel.GonderCommand.CanExecute(null))
        {
            ViewModel.GonderCommand.Execute(null);
        }
    }

    private async void Coz_Click(object sender, RoutedEventArgs e)
    {
        if (!await ConfirmAsync("Talebi çöz", "Bu destek talebini çözüldü olarak işaretle? Kapatılan talep tekrar açılmaz.", "Çöz"))
        {
            return;
        }

        if (ViewModel.CozCommand.CanExecute(null))
        {
            await ViewModel.CozCommand.ExecuteAsync(null);
        }
    }

    private async Task<bool> ConfirmAsync(string title, string message, string primaryButton)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            PrimaryButtonText = primaryButton,
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
        };
        // A ContentDialog in WinUI must have its XamlRoot set before it is shown.
        dialog.XamlRoot = XamlRoot;
        var result = await MineDor.Desktop.Controls.DiyalogStili.ButonDili(
            dialog,
            MineDor.Desktop.Controls.DiyalogRol.Onay,
            MineDor.Desktop.Controls.DiyalogRol.Notr,
            MineDor.Desktop.Controls.DiyalogRol.Vazgec).ShowAsync();
        // Only the primary button counts as confirmation; closing or dismissing the dialog returns
        // false.
        return result == ContentDialogResult.Primary;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no back history, the app goes to the home page and clears the navigation
        // stack.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }
}
