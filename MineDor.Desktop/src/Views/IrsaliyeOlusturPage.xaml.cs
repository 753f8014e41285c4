/*
 * A page for creating or editing a document made of stock rows. It resolves its view model from
 * App.Services and starts it with an optional order number only on fresh navigation, so returning
 * by back navigation keeps the page's state. It routes keyboard and click input from the customer
 * search box, the stock barcode box and each row's buttons into view model calls. It moves focus
 * between the matching cells of adjacent rows, and it builds two dialogs in code: one picks a
 * stock from the catalog, and one adds order lines. View model events are subscribed in
 * OnNavigatedTo and removed in OnNavigatedFrom, and a save-completion event sends the user back.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>İrsaliye oluşturma / düzenleme ekranı.</summary>
public sealed partial class IrsaliyeOlusturPage : Page
{
    /// <summary>
    /// Resolved once, when the page is constructed; because the page is cached, the same instance
    /// and its rows survive back navigation.
    /// </summary>
    public IrsaliyeOlusturViewModel ViewModel { get; } =
        App.Services.GetRequiredService<IrsaliyeOlusturViewModel>();

    /// <summary>Düzenlenen mevcut belgenin sırası; <c>null</c> = yeni belge.</summary>
    private int? _duzenleSira;

    public IrsaliyeOlusturPage()
    {
        InitializeComponent();
        // Required caching keeps this page instance alive, which lets the NavigationMode.New check
        // below skip re-initialisation when the user comes back.
        NavigationCacheMode = NavigationCacheMode.Required;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Removing before adding leaves exactly one subscription each time the cached page is
        // shown, so the same handler is never attached twice.
        ViewModel.KayitTamamlandi -= OnKayitTamamlandi;
        ViewModel.KayitTamamlandi += OnKayitTamamlandi;
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        // Geri dönüşte (GoBack) state korunsun; sadece taze girişte yeniden başlat.
        if (e.NavigationMode == NavigationMode.New)
        {
            // A missing parameter or one of another type yields null through the `as` cast, and
            // the view model then starts a new document.
            _duzenleSira = (e.Parameter as IrsaliyeOlusturArg)?.Sira;
            // Focus is queued only after this await, so CariSecildi already reflects the customer
            // of a loaded document.
            await ViewModel.InitAsync(_duzenleSira);

            // Odağı render döngüsünde ver: sayfa henüz kurulmadan verilen
            // odak kaybolabiliyor.
            DispatcherQueue.TryEnqueue(() =>
            {
                // A loaded document that already has a customer starts at stock entry; otherwise
                // the user starts at customer search.
                if (ViewModel.CariSecildi) StokEkleBox.Focus(FocusState.Programmatic);
                else CariAramaBox.Focus(FocusState.Programmatic);
            });
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Mirrors the subscriptions in OnNavigatedTo, so a cached page that is off screen does not
        // navigate on save or move focus.
        ViewModel.KayitTamamlandi -= OnKayitTamamlandi;
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        base.OnNavigatedFrom(e);
    }

    /// <summary>Geri: son ekrana dön; yoksa ana sayfaya.</summary>
    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var navigation = App.Services.GetRequiredService<INavigationService>();

        // GoBack returns false when there is no back entry; in that case the home page is opened
        // and the stack is cleared.
        if (!navigation.GoBack())
        {
            navigation.NavigateAndClearStack<HomePage>();
        }
    }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Carî seçilince odak direkt stok barkod girişine dönsün.
        if (e.PropertyName == nameof(IrsaliyeOlusturViewModel.SeciliCariKod)
            && ViewModel.SeciliCariKod is not null)
        {
            // Queued rather than called directly, so focus moves after the current event has
            // finished.
            DispatcherQueue.TryEnqueue(() => StokEkleBox.Focus(FocusState.Programmatic));
        }
    }

    // === Carî seçimi ===

    private void CariSonuc_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is PosCariArama cari)
        {
            ViewModel.CariSec(cari);
        }
    }

    private void CariAramaBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        // With no results the method returns early, so arrows and Enter reach the text box
        // unhandled.
        var sayi = ViewModel.CariSonuclar.Count;
        if (sayi == 0)
        {
            return;
        }

        switch (e.Key)
        {
            case Windows.System.VirtualKey.Up:
                e.Handled = true;
                // SelectedIndex is -1 when nothing is selected, so Up gives Max(-2, 0) = 0. With
                // three results, Down from index 2 gives Min(3, 2) = 2 and stays on the last row.
                CariSonucList.SelectedIndex = Math.Max(CariSonucList.SelectedIndex - 1, 0);
                CariSonucList.ScrollIntoView(CariSonucList.SelectedItem);
                break;

            case Windows.System.VirtualKey.Down:
                e.Handled = true;
                CariSonucList.SelectedIndex = Math.Min(CariSonucList.SelectedIndex + 1, sayi - 1);
                CariSonucList.ScrollIntoView(CariSonucList.SelectedItem);
                break;

            case Windows.System.VirtualKey.Enter:
                e.Handled = true;
                // With no row selected, Enter picks the first result; the early return guarantees
                // at least one.
                ViewModel.CariSec(CariSonucList.SelectedItem as PosCariArama ?? ViewModel.CariSonuclar[0]);
                break;
        }
    }

    // === Stok barkod akışı ===

    private void StokSonuc_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is Stok stok)
        {
            ViewModel.StokEkle(stok);
            StokEkleBox.Focus(FocusState.Programmatic);
        }
    }

    private void StokEkleBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        // The same pattern as the customer box: an empty result list leaves the keys to the text
        // box.
        var sayi = ViewModel.StokSonuclar.Count;
        if (sayi == 0)
        {
            return;
        }

        switch (e.Key)
        {
            case Windows.System.VirtualKey.Up:
                e.Handled = true;
                StokSonucList.SelectedIndex = Math.Max(StokSonucList.SelectedIndex - 1, 0);
                StokSonucList.ScrollIntoView(StokSonucList.SelectedItem);
                break;

            case Windows.System.VirtualKey.Down:
                e.Handled = true;
                StokSonucList.SelectedIndex = Math.Min(StokSonucList.SelectedIndex + 1, sayi - 1);
                StokSonucList.ScrollIntoView(StokSonucList.SelectedItem);
                break;

            case Windows.System.VirtualKey.Enter:
                // Barkod tarayıcılar Enter gönderir → ilk/seçili satır eklenir.
                e.Handled = true;
                // With no row selected, the first suggestion is used, so a scan followed by Enter
                // adds the top match.
                var stok = StokSonucList.SelectedItem as Stok ?? ViewModel.StokSonuclar[0];
                ViewModel.StokEkle(stok);
                // Focus is returned so the next scan types into the entry box again.
                StokEkleBox.Focus(FocusState.Programmatic);
                break;
        }
    }

    // === Satır işlemleri ===

    private void Sil_Click(object sender, RoutedEventArgs e)
    {
        // Row buttons live inside the item template, so the row is found through the button's
        // DataContext; a sender of any other kind is ignored.
        if ((sender as FrameworkElement)?.DataContext is IrsaliyeSatirGirdi satir)
        {
            ViewModel.SatirSil(satir);
        }
    }

    private void Yukari_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is IrsaliyeSatirGirdi satir)
        {
            ViewModel.SatirYukari(satir);
        }
    }

    private void Asagi_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is IrsaliyeSatirGirdi satir)
        {
            ViewModel.SatirAsagi(satir);
        }
    }

    /// <summary>Satırdaki stoğun hareket geçmişi (genel stok hareketleri ekranına stok açık).</summary>
    private void StokAdi_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is IrsaliyeSatirGirdi satir)
        {
            var nav = App.Services.GetRequiredService<INavigationService>();
            // Passes the row's code and name as a highlight argument, unlike the right-click
            // handler below, which passes the Stok object itself.
            nav.Navigate<StokHareketPage>(new StokHareketVurguArg(satir.StokKod, satir.StokIsim));
        }
    }

    // === Stok seçimi (katalogdan arayıp girdi değiştir / öneriden hareket) ===

    /// <summary>Önerilen satıra sağ tık → stok hareket geçmişi.</summary>
    private void StokOneri_RightTapped(object sender, Microsoft.UI.Xaml.Input.RightTappedRoutedEventArgs e)
    {
        // Stok seçim diyaloguyken (değiştir) açık arama listesine yapılan
        // sağ tık üzerindeki diyaloğu yarıda bırakıp stok hareketini açmasın.
        if (_stokSecDiyaloguAcik) return;
        // Marking the event handled stops the right-tap from reaching other handlers on the route.
        if ((sender as FrameworkElement)?.DataContext is Stok stok)
        {
            e.Handled = true;
            App.Services.GetRequiredService<INavigationService>()
                .Navigate<StokHareketPage>(stok);
        }
    }

    /// <summary>
    /// True only while the dialog in StokSecAsync is showing; the finally block there resets it.
    /// </summary>
    private bool _stokSecDiyaloguAcik;

    private async void StokDegistir_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is not IrsaliyeSatirGirdi satir)
        {
            return;
        }

        // A null result means the dialog was closed with Vazgeç, and the row stays unchanged.
        var secilen = await StokSecAsync("Stoğu değiştir — " + satir.StokIsim);
        if (secilen is not null)
        {
            ViewModel.StokDegistir(satir, secilen);
        }
    }

    // === Hücre gezinme ===

    /// <summary>Odaklanınca metni seç; ok tuşlarıyla satırlar arası gezinti.</summary>
    private void Hucre_GotFocus(object sender, RoutedEventArgs e)
    {
        if (sender is TextBox tb)
        {
            // Selecting all of the text means typing replaces the value instead of appending to
            // it.
            tb.SelectAll();
        }
    }

    private void Hucre_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Up && e.Key != Windows.System.VirtualKey.Down)
            return;
        // Tag carries the column key, for example "M", so vertical movement stays in the same
        // column.
        if (sender is not TextBox { Tag: string alan } tb || tb.DataContext is not IrsaliyeSatirGirdi satir)
            return;

        var index = ViewModel.Satirlar.IndexOf(satir);
        if (index < 0) return;

        // Down from row 2 looks for the TextBox with the same Tag in row 3; Up looks in row 1.
        var hedef = HucreBul(e.Key == Windows.System.VirtualKey.Down ? index + 1 : index - 1, alan);

        // Null when the target index is outside the rows or its container has not been created.
        if (hedef is null)
        {
            // Son satırın miktarından ↓ → stok ekleme kutusuna.
            if (e.Key == Windows.System.VirtualKey.Down && alan == "M")
            {
                e.Handled = true;
                StokEkleBox.Focus(FocusState.Programmatic);
            }
            return;
        }

        e.Handled = true;
        hedef.Focus(FocusState.Programmatic);
    }

    /// <summary>Virtualize olmayan ItemsControl'de verilen satırın ilgili alan TextBox'ını döndürür.</summary>
    private TextBox? HucreBul(int satirIndex, string alan)
    {
        if (satirIndex < 0 || satirIndex >= ViewModel.Satirlar.Count)
            return null;

        // ContainerFromIndex returns null when no container exists for that index, and the method
        // then returns null.
        var kapsayici = KalemlerItems.ContainerFromIndex(satirIndex);
        return kapsayici is null ? null : AlanTextBoxBul(kapsayici, alan);
    }

    private static TextBox? AlanTextBoxBul(DependencyObject kok, string alan)
    {
        // A depth-first search in child order that returns the first TextBox whose Tag matches.
        int n = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(kok);
        for (int i = 0; i < n; i++)
        {
            var ch = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(kok, i);
            if (ch is TextBox tb && tb.Tag as string == alan) return tb;
            if (AlanTextBoxBul(ch, alan) is { } bulunan) return bulunan;
        }
        return null;
    }

    // === Kayıt sonrası ===

    /// <summary>Kayıt tamamlandı: son ekrana dön; yoksa ana sayfaya.</summary>
    private void OnKayitTamamlandi(object? sender, EventArgs e)
    {
        // Queued on the page's dispatcher so navigation happens after the current work finishes,
        // on the page's thread.
        DispatcherQueue.TryEnqueue(() =>
        {
            var navigation = App.Services.GetRequiredService<INavigationService>();
            if (!navigation.GoBack())
            {
                navigation.NavigateAndClearStack<HomePage>();
            }
        });
    }

    // === Diyaloglar ===

    /// <summary>Katalogdan stok seçtiren diyalog; vazgeçilirse <c>null</c>.</summary>
    private async Task<Stok?> StokSecAsync(string baslik)
    {
        // Captured by the handlers below; it is set only by Enter or an item click, right before
        // Hide.
        Stok? secili = null;

        var arama = new TextBox { PlaceholderText = "Stok ara (kod veya isim)" };
        var liste = new ListView
        {
            IsItemClickEnabled = true,
            SelectionMode = ListViewSelectionMode.Single,
            MaxHeight = 320,
            ItemTemplate = (Microsoft.UI.Xaml.DataTemplate)Resources["StokSecimItemTemplate"]
        };
        var durum = new TextBlock { FontSize = 12, Visibility = Microsoft.UI.Xaml.Visibility.Collapsed };
        // The amber brush is applied only when the resource exists and is a Brush; otherwise the
        // default foreground stays.
        if (Application.Current.Resources.TryGetValue("LorrelinAmber", out var amber) && amber is Microsoft.UI.Xaml.Media.Brush amberBrush)
        {
            durum.Foreground = amberBrush;
        }

        var panel = new StackPanel { Spacing = 8, MinWidth = 360 };
        panel.Children.Add(arama);
        panel.Children.Add(durum);
        panel.Children.Add(liste);

        void KatalogYenile()
        {
            // The list is rebuilt on every text change; nothing fills it before the first change
            // or catalog event.
            var sonuc = ViewModel.StokAra(arama.Text, 200, false);
            liste.ItemsSource = sonuc;
            bool aramaVar = !string.IsNullOrWhiteSpace(arama.Text);
            if (sonuc.Count == 0 && aramaVar)
            {
                // Not awaited; when the refresh raises StokKataloguYenilendi, KatalogDegisti
                // re-runs this method, so the open dialog updates itself.
                _ = ViewModel.StokKataloguTazeleAsync(); // lokal bulunamadı → katalogu tazele
            }
            // The refresh message takes priority; "not found" shows only for non-blank text with
            // no results, and an empty text collapses the block.
            durum.Text = ViewModel.StoklarYenileniyor
                ? "Katalog Mikro'dan yenileniyor…"
                : sonuc.Count == 0 && aramaVar ? "Katalogda bulunamadı." : string.Empty;
            durum.Visibility = durum.Text.Length == 0 ? Microsoft.UI.Xaml.Visibility.Collapsed : Microsoft.UI.Xaml.Visibility.Visible;
        }

        // A named local function, unlike the lambdas, can be unsubscribed in the finally block,
        // which stops the view model from keeping this dialog alive.
        void KatalogDegisti(object? s, EventArgs e) => KatalogYenile();
        ViewModel.StokKataloguYenilendi += KatalogDegisti;

        var dialog = new ContentDialog
        {
            Title = baslik,
            Content = panel,
            CloseButtonText = "Vazgeç"
        };
        // A ContentDialog needs a XamlRoot to show; the page's own root is used.
        dialog.XamlRoot = XamlRoot;

        arama.TextChanged += (_, _) => KatalogYenile();
        arama.KeyDown += (_, ev) =>
        {
            // Uses the list's current item count, so the bounds follow the latest search.
            var sayi = liste.Items.Count;
            if (sayi == 0) return;
            switch (ev.Key)
            {
                case Windows.System.VirtualKey.Up:
                    ev.Handled = true;
                    liste.SelectedIndex = Math.Max(liste.SelectedIndex - 1, 0);
                    liste.ScrollIntoView(liste.SelectedItem);
                    break;
                case Windows.System.VirtualKey.Down:
                    ev.Handled = true;
                    liste.SelectedIndex = Math.Min(liste.SelectedIndex + 1, sayi - 1);
                    liste.ScrollIntoView(liste.SelectedItem);
                    break;
                case Windows.System.VirtualKey.Enter:
                    ev.Handled = true;
                    // Falls back to the first item when nothing is selected; the count check above
                    // guarantees one exists.
                    var s = liste.SelectedItem as Stok ?? (liste.Items.Count > 0 ? liste.Items[0] as Stok : null);
                    // Hide makes ShowAsync complete, and secili is already set when the method
                    // returns it.
                    if (s is not null) { secili = s; dialog.Hide(); }
                    break;
            }
        };
        liste.ItemClick += (_, ev) =>
        {
            if (ev.ClickedItem is Stok s) { secili = s; dialog.Hide(); }
        };

        // Focus is given after Opened so typing goes straight into the search box.
        dialog.Opened += (_, _) => arama.Focus(FocusState.Programmatic);

        // Set before showing and cleared in finally, so the right-click guard is lifted even if
        // ShowAsync throws.
        _stokSecDiyaloguAcik = true;
        try
        {
            await dialog.ShowAsync();
        }
        finally
        {
            ViewModel.StokKataloguYenilendi -= KatalogDegisti;
            _stokSecDiyaloguAcik = false;
        }
        return secili;
    }

    /// <summary>Bu carinin açık sipariş satırlarını seçtirip satır listesine ekler.</summary>
    private async void SiparistenEkle_Click(object sender, RoutedEventArgs e)
    {
        // Loading is awaited before the dialog is built, so the visibility computed below reflects
        // the finished load.
        await ViewModel.SiparisSatirlariniYukleAsync();

        var liste = new ListView
        {
            SelectionMode = ListViewSelectionMode.None,
            MaxHeight = 440,
            ItemsSource = ViewModel.SiparisSatirlari,
            ItemTemplate = (Microsoft.UI.Xaml.DataTemplate)Resources["SiparisSecimItemTemplate"]
        };

        // Satır şablonu tam genişlikte ve iç boşluksuz yerleşsin.
        var itemStyle = new Microsoft.UI.Xaml.Style(typeof(ListViewItem));
        itemStyle.Setters.Add(new Microsoft.UI.Xaml.Setter(
            Control.HorizontalContentAlignmentProperty, Microsoft.UI.Xaml.HorizontalAlignment.Stretch));
        itemStyle.Setters.Add(new Microsoft.UI.Xaml.Setter(Control.PaddingProperty, new Microsoft.UI.Xaml.Thickness(0)));
        liste.ItemContainerStyle = itemStyle;

        var spinner = new ProgressRing { Width = 28, Height = 28, IsActive = true, Margin = new Microsoft.UI.Xaml.Thickness(0, 24, 0, 24) };
        var bosMetin = new TextBlock
        {
            Text = "Bu cari için açık sipariş satırı yok.",
            Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
            FontSize = 13,
            Margin = new Microsoft.UI.Xaml.Thickness(0, 24, 0, 24),
            HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Center
        };
        var hataMetin = new TextBlock
        {
            Text = "Sipariş satırları yüklenemedi.",
            Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
            FontSize = 13,
            Margin = new Microsoft.UI.Xaml.Thickness(0, 24, 0, 24),
            HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Center
        };

        void AlanGorunurluguguncelle()
        {
            // Called only once, before the dialog opens; later changes to the loading flags do not
            // update these elements.
            spinner.Visibility = ViewModel.SiparisYukleniyor ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
            hataMetin.Visibility = !ViewModel.SiparisYukleniyor && ViewModel.SiparisBasarisiz
                ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
            // The empty message appears only when loading is done, nothing failed and there are no
            // rows; a failure shows the error text instead.
            bosMetin.Visibility = !ViewModel.SiparisYukleniyor && !ViewModel.SiparisBasarisiz && ViewModel.SiparisSatirlari.Count == 0
                ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
            liste.Visibility = ViewModel.SiparisSatirlari.Count > 0 ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        var ipucu = new TextBlock
        {
            Text = "Bu carinin açık sipariş satırlarından seç. Fiyat siparişten gelir.",
            FontSize = 11,
            Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
            TextWrapping = TextWrapping.Wrap,
            Margin = new Microsoft.UI.Xaml.Thickness(0, 0, 0, 8)
        };

        var panel = new StackPanel { Spacing = 4, MinWidth = 420 };
        panel.Children.Add(ipucu);
        panel.Children.Add(spinner);
        panel.Children.Add(hataMetin);
        panel.Children.Add(bosMetin);
        panel.Children.Add(liste);
        AlanGorunurluguguncelle();

        var dialog = new ContentDialog
        {
            Title = "Siparişten Ekle",
            Content = panel,
            PrimaryButtonText = "Ekle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary
        };
        dialog.XamlRoot = XamlRoot;

        // The button result comes from ShowAsync on the dialog that ButonDili returns; only the
        // primary button adds anything.
        var sonuc = await DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
        if (sonuc == ContentDialogResult.Primary)
        {
            // ToList hands a new list built from the current SiparisSatirlari to the view model,
            // separate from the collection shown in the dialog.
            ViewModel.SiparisSatirlariniEkle(ViewModel.SiparisSatirlari.ToList());
        }
    }
}
