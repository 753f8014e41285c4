/*
 * Runs a stock-opening form: the view model holds the form state and the save logic, while the
 * page draws unit and VAT choices as toggle chips and walks a save through a chain of dialogs. Any
 * view model property change queues a chip redraw on the UI thread, and the redraw returns early
 * unless the options or selections changed. A save goes through an optional VAT warning, a
 * confirmation, the save call, and then either an error dialog or a success dialog followed by a
 * return to the list. Leaving the page tells the view model it closed.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Api.Client;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class StokAcmaPage : Microsoft.UI.Xaml.Controls.Page
{
    public StokAcmaViewModel ViewModel { get; } = new(
        App.Services.GetRequiredService<ILorrelinApi>(),
        App.Services.GetRequiredService<ILorrelinYazmaApi>());

    /// <summary>
    /// An option count is never negative, so starting at -1 makes the first CipleriTazele call draw
    /// the chips.
    /// </summary>
    private int _cizilenSecenekAdedi = -1;
    private int _cizilenKdv = -1;
    private string? _cizilenBirim;

    public StokAcmaPage()
    {
        InitializeComponent();
        // TryEnqueue runs the redraw on this page's dispatcher queue, so the panels are only
        // touched there, whatever thread raised the event.
        ViewModel.PropertyChanged += (_, _) => DispatcherQueue.TryEnqueue(CipleriTazele);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Focus is set before BaslatAsync is awaited, so the code box already has focus while the
        // view model starts.
        KodKutu.Focus(FocusState.Programmatic);
        await ViewModel.BaslatAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        ViewModel.SayfaKapandi();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e) => Geri();

    /// <summary>
    /// Yeni stok kodu verilirse listeye dönülür ve o stok işaretlenir; geri gidilemiyorsa liste sayfası açılır.
    /// </summary>
    private void Geri(string? yeniStokKodu = null)
    {
        var frame = Frame;
        // With a code and back history, the page goes back and highlights the code. Otherwise an
        // empty history opens a fresh list page and a non-empty one goes back plainly, e.g. Geri()
        // with no history navigates to StokListePage.
        if (!string.IsNullOrEmpty(yeniStokKodu) && frame.CanGoBack)
        {
            frame.GoBack();
            // After GoBack, Frame.Content is the previous page, and it is highlighted only if it
            // is a StokListePage.
            if (frame.Content is StokListePage liste) liste.YeniStokuVurgula(yeniStokKodu);
            return;
        }
        if (!frame.CanGoBack) frame.Navigate(typeof(StokListePage));
        else frame.GoBack();
    }

    /// <summary>Seçenek listesi ya da seçim değiştiyse çipler yeniden çizilir; başka özellik değişiminde dokunulmaz.</summary>
    private void CipleriTazele()
    {
        var durum = ViewModel.Durum;
        var adet = durum.BirimSecenekleri.Count + durum.KdvSecenekleri.Count;
        // The check uses the combined option count plus both selections. With 3 units and 4 rates
        // the count is 7, and while 7 and both selections stay the same, the panels are left
        // untouched.
        if (adet == _cizilenSecenekAdedi && durum.Birim == _cizilenBirim && durum.KdvOrani == _cizilenKdv) return;
        _cizilenSecenekAdedi = adet;
        _cizilenBirim = durum.Birim;
        _cizilenKdv = durum.KdvOrani;

        BirimPanel.Children.Clear();
        foreach (var birim in durum.BirimSecenekleri)
        {
            BirimPanel.Children.Add(Cip(birim, durum.Birim == birim, () => ViewModel.BirimSec(birim)));
        }
        KdvPanel.Children.Clear();
        foreach (var kdv in durum.KdvSecenekleri)
        {
            // The rate is copied into a local so that each chip's lambda captures its own value.
            var oran = kdv.Oran;
            KdvPanel.Children.Add(Cip($"%{oran}", durum.KdvOrani == oran, () => ViewModel.KdvSec(oran)));
        }
    }

    private static ToggleButton Cip(string metin, bool secili, System.Action secildi)
    {
        var c = new ToggleButton { Content = metin, IsChecked = secili, MinWidth = 76 };
        // A ToggleButton click normally flips the state. Forcing IsChecked to true keeps a clicked
        // chip checked even on a second click, and the other chips are corrected when the view
        // model change triggers a redraw.
        c.Click += (s, _) => { ((ToggleButton)s).IsChecked = true; secildi(); };
        return c;
    }

    private void KodYenile_Click(object sender, RoutedEventArgs e) => ViewModel.KodYenile();

    private async void Kaydet_Click(object sender, RoutedEventArgs e)
    {
        // When the form can't be saved, the click does nothing and shows no message.
        if (!ViewModel.Kaydedilebilir) return;

        // KDV sürprizini önle: dolap/modül adı geçiyorsa ve oran %10 değilse bir kez sorulur.
        var durum = ViewModel.Durum;
        if (durum.KdvUyarisiGerekli)
        {
            var kdvDialog = new ContentDialog
            {
                Title = "KDV oranını kontrol edin",
                Content = $"Bu ürün adı dolap/modül içeriyor ve bu ürünlerde KDV genellikle %10 " +
                          $"oluyor. Formda şu an %{durum.KdvOrani} seçili.",
                PrimaryButtonText = "Devam",
                CloseButtonText = "Oranı Değiştir",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            };
            var kdvSonuc = await Controls.DiyalogStili
                .ButonDili(kdvDialog, Controls.DiyalogRol.Onay, Controls.DiyalogRol.Notr, Controls.DiyalogRol.Vazgec)
                .ShowAsync();
            // The warning is marked as shown after either button, so choosing "Oranı Değiştir"
            // also keeps it from being asked again.
            ViewModel.KdvUyarisiGosterildiIsaretle();
            if (kdvSonuc != ContentDialogResult.Primary) return;
            // Durum is read again because the state may have changed while the dialog was awaited.
            durum = ViewModel.Durum;
        }

        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Text = $"{durum.KodTemiz}\n{durum.IsimTemiz}\n{durum.Birim} · KDV %{durum.KdvOrani}"
        });
        // An extra note is added when the code-availability check ended in error, because the save
        // may then be rejected.
        if (durum.KodDurumu == MineDor.Api.Client.Kurallar.StokAcmaKodDurumu.Hata)
            panel.Children.Add(new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "Stok kodunun boşta olup olmadığı kontrol edilemedi; kod kullanılıyorsa kayıt reddedilecek."
            });

        var dialog = new ContentDialog
        {
            Title = "Stok açılsın mı?",
            Content = panel,
            PrimaryButtonText = "Stoğu Aç",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        var sonuc = await Controls.DiyalogStili
            .ButonDili(dialog, Controls.DiyalogRol.Yikici, Controls.DiyalogRol.Notr, Controls.DiyalogRol.Vazgec)
            .ShowAsync();
        if (sonuc != ContentDialogResult.Primary) return;

        await ViewModel.KaydetAsync();
        // Any non-empty error message counts as a failure. The page shows it and stays open so the
        // form can be corrected.
        if (ViewModel.HataMesaji is { Length: > 0 } hata)
        {
            var hataDialog = new ContentDialog
            {
                Title = "Stok açılamadı",
                Content = hata,
                CloseButtonText = "Tamam",
                XamlRoot = XamlRoot
            };
            await Controls.DiyalogStili
                .ButonDili(hataDialog, Controls.DiyalogRol.Onay, Controls.DiyalogRol.Notr, Controls.DiyalogRol.Vazgec)
                .ShowAsync();
            return;
        }

        var yanit = ViewModel.Durum.Sonuc;
        // Without a result, no success dialog is shown and the page stays where it is.
        if (yanit is null) return;
        var mesaj = $"{yanit.StokKod} açıldı.";
        // Warnings are appended one per line, e.g. "K1 açıldı.\nw1\nw2".
        if (yanit.Uyarilar is { Count: > 0 } uyarilar)
            mesaj += "\n" + string.Join("\n", uyarilar);
        var bilgiDialog = new ContentDialog
        {
            Title = "Stok açıldı",
            Content = mesaj,
            CloseButtonText = "Tamam",
            XamlRoot = XamlRoot
        };
        await Controls.DiyalogStili
            .ButonDili(bilgiDialog, Controls.DiyalogRol.Onay, Controls.DiyalogRol.Notr, Controls.DiyalogRol.Vazgec)
            .ShowAsync();
        // Açılan satır belirsin diye listeye dönülür ve yeni kod işaretlenir.
        Geri(yanit.StokKod);
    }
}
