/*
 * Shows one staff member's ledger statement from the shared cash box. OnNavigatedTo picks the
 * person id, Page_Loaded subscribes to view model changes and starts the load, and OnNavigatedFrom
 * unsubscribes. View model changes either scroll the list to its last row or show or hide the
 * error bar. In edit mode, right-clicking a row offers edit or delete. Editing and new entries put
 * the row and the person into SirketKasaSecim before navigating to the form page.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Ortak kasa — personelin cari ekstre defteri.</summary>
public sealed partial class SirketKasaEkstrePage : Page
{
    /// <summary>
    /// Resolved from the app's service container when the page is constructed, so it exists before
    /// InitializeComponent runs.
    /// </summary>
    public SirketKasaEkstreViewModel ViewModel { get; } = App.Services.GetRequiredService<SirketKasaEkstreViewModel>();

    private SirketKasaPersonel? _personel;
    /// <summary>
    /// Zero means no person is known, and Page_Loaded then loads nothing.
    /// </summary>
    private int _personelId;

    /// <summary>x:Bind için düzenleme modu bayrağı — hareket ekleme butonu ve
    /// sağ tık menüsü buna bağlı.</summary>
    public bool DuzenlemeAcik => SirketKasaDuzenlemeModu.Acik;

    public SirketKasaEkstrePage()
    {
        InitializeComponent();
    }

    // Parametre verildiyse o personelin defteri; yoksa seçili personel.
    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the guard redirects, the selection is not read and _personelId keeps its current
        // value.
        if (RolGuard.SirketKasaYoksaYonlendir()) return;
        _personel = SirketKasaSecim.Personel;
        // An int parameter wins: parameter 7 loads person 7. With no int parameter and no selected
        // person the id becomes 0.
        _personelId = e.Parameter is int pid ? pid : (_personel?.Id ?? 0);
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Pairs with the subscription in Page_Loaded, so a page that has been left stops reacting
        // to the view model.
        ViewModel.PropertyChanged -= VmDegisti;
        base.OnNavigatedFrom(e);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Subscribed before the load starts, so changes raised during loading reach the page.
        ViewModel.PropertyChanged += VmDegisti;
        if (_personelId <= 0) return;
        await ViewModel.BaslatAsync(_personelId);
    }

    private void VmDegisti(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SirketKasaEkstreViewModel.YuklemeNo))
            SonaKaydir();
        else if (e.PropertyName == nameof(SirketKasaEkstreViewModel.Hata))
        {
            HataBar.Message = ViewModel.Hata ?? "";
            HataBar.IsOpen = !string.IsNullOrWhiteSpace(ViewModel.Hata);
        }
    }

    // Defter zaman sıralı — son satıra git (Ekstre Defteri deseni). Açılışta
    // en eski hareketlerden görünmek yüzlerce satırlık listede anlamsız.
    private void SonaKaydir()
    {
        if (ViewModel.Satirlar.Count == 0) return;
        // Deferred through the dispatcher so the list can take in the new rows first. The count is
        // checked again because the rows may have been cleared by the time this runs.
        DispatcherQueue.TryEnqueue(() =>
        {
            if (ViewModel.Satirlar.Count == 0) return;
            EkstreListesi.ScrollIntoView(ViewModel.Satirlar[^1]);
        });
    }

    // Sağ tıkla düzelt/sil menüsü.
    private void Satir_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // The clicked element's DataContext identifies the row; a right-click outside a statement
        // row stops here.
        var s = (e.OriginalSource as FrameworkElement)?.DataContext as SirketKasaEkstreSatir;
        if (s is null) return;
        if (!DuzenlemeAcik) return;
        var menu = new MenuFlyout();
        // Cash box rows get only a disabled note, so they can't be edited or deleted from this
        // page.
        if (s.KasaSatiri)
        {
            // Kasa satırı kasa defterinden düzeltilir.
            menu.Items.Add(new MenuFlyoutItem { Text = "Kasa satırı — kasa defterinden düzeltilir", IsEnabled = false });
            menu.ShowAt((FrameworkElement)e.OriginalSource, e.GetPosition((FrameworkElement)e.OriginalSource));
            return;
        }
        var duzelt = new MenuFlyoutItem { Text = "Düzelt" };
        duzelt.Click += (_, _) => HareketFormunaGit(s);
        menu.Items.Add(duzelt);
        menu.Items.Add(new MenuFlyoutSeparator());
        var sil = new MenuFlyoutItem { Text = "Sil" };
        sil.Click += async (_, _) => await SilOnayAsync(s);
        menu.Items.Add(sil);
        menu.ShowAt((FrameworkElement)e.OriginalSource, e.GetPosition((FrameworkElement)e.OriginalSource));
    }

    private async Task SilOnayAsync(SirketKasaEkstreSatir s)
    {
        var onay = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = "Hareketi sil",
            Content = $"{s.TarihGosterim} · {s.Tur}\n\nKişinin bakiyesi değişir. Silme GERİ ALINABİLİR.",
            PrimaryButtonText = "Sil",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        DiyalogStili.ButonDili(onay, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // The default button is Close, so only an explicit press of the primary button deletes.
        if (await onay.ShowAsync() != ContentDialogResult.Primary) return;
        await ViewModel.SatirSilAsync(s);
    }

    private void HareketYeni_Click(object sender, RoutedEventArgs e) => HareketFormunaGit(null);
    private void HareketFormunaGit(SirketKasaEkstreSatir? mevcut)
    {
        // A null row tells the form to create a new entry.
        SirketKasaSecim.EkstreSatiri = mevcut;
        // Prefers the person from the loaded statement and falls back to the one captured on
        // navigation.
        SirketKasaSecim.Personel = ViewModel.Ekstre.Personel ?? _personel;
        App.Services.GetRequiredService<INavigationService>().Navigate<SirketKasaPersonelHareketFormPage>(_personelId);
    }

    // Geri: geçmiş yoksa ana sayfaya dön.
    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no history to go back to, the page goes to the home page and clears the
        // navigation stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>(null);
    }
}
