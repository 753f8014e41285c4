/*
 * Code-behind for the quote-creation page. It takes its view model from the app's service
 * container, sets the screen up on a fresh navigation, and passes user input to view-model calls:
 * customer search, stock search, payment method, row buttons and keyboard shortcuts. Event
 * subscriptions are added on every navigation to the page and removed on navigation away, where
 * the draft is also saved. Back or forward navigation reuses the cached page and skips setup.
 * After the row list changes, focus moves are queued on the dispatcher, and cells are found by row
 * index and a cell tag.
 */
using System.ComponentModel;
using System.Collections.Specialized;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.System;
using Windows.UI.ViewManagement;

namespace MineDor.Desktop.Views;

public sealed partial class TeklifOlusturPage : Page
{
    /// <summary>
    /// Resolved once per page instance. Because the page is cached, the same view model object
    /// serves every later return to this page instance.
    /// </summary>
    public TeklifOlusturViewModel ViewModel { get; } = App.Services.GetRequiredService<TeklifOlusturViewModel>();

    /// <summary>
    /// Edit arguments taken from the navigation parameter. It is null when the page opens for a new
    /// quote, and Page_Loaded uses it to pick the edit path.
    /// </summary>
    private TeklifDuzenleArg? _duzenleArg;
    private bool _stokSecDiyaloguAcik;
    /// <summary>
    /// Makes Page_Loaded set the screen up only once per fresh navigation. OnNavigatedTo clears it
    /// only when the navigation mode is New.
    /// </summary>
    private bool _yuklendi;
    /// <summary>
    /// True for any navigation mode other than New. Both OnNavigatedTo and Page_Loaded then return
    /// early, so the cached page keeps its state.
    /// </summary>
    private bool _geriDonus;
    /// <summary>
    /// Set when the page is hosted inside a side panel. It is null for a normal navigation.
    /// </summary>
    private TeklifEkraniGomuluArg? _gomulu;

    /// <summary>Cari seçilmeden işlem yapılınca cari arama alanını titreten animasyon.</summary>
    private Storyboard? _cariTitreme;

    private const double KutuKrom = 20d;
    private const double IskKrom = 15d;
    private const double ListeKrom = 50d;
    private const double BaslikPay = 6d;
    private const double ListeSatirPadding = 12d;

    private readonly TextBlock _kolonOlcer = new();

    public TeklifOlusturPage()
    {
        InitializeComponent();
        XamlTemalari.RozetleriUygula(Resources);
        Loading += Sayfa_Loading;
        Unloaded += Sayfa_Unloaded;
        // Required caching keeps this page instance across navigations. That is why OnNavigatedTo
        // has to tell New apart from back or forward returns.
        NavigationCacheMode = NavigationCacheMode.Required;
    }

    /// <summary>
    /// Olay abonelikleri her gezinmede kurulur; önce kaldırmak tekrar gezinmede
    /// çift abone olmayı engeller.
    /// </summary>
    private void AboneliklerKur()
    {
        ViewModel.OlusturmaTamamlandi -= OnOlusturmaTamamlandi;
        ViewModel.OlusturmaTamamlandi += OnOlusturmaTamamlandi;
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        ViewModel.Satirlar.CollectionChanged -= KalemlerKolonSifirla;
        ViewModel.Satirlar.CollectionChanged += KalemlerKolonSifirla;
        ViewModel.Satirlar.IcerikDegisti -= KalemlerKolonGuncelle;
        ViewModel.Satirlar.IcerikDegisti += KalemlerKolonGuncelle;
        ViewModel.StokSonuclar.CollectionChanged -= StokOnerileriDegisti;
        ViewModel.StokSonuclar.CollectionChanged += StokOnerileriDegisti;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        AboneliklerKur();
        // Subscriptions are set up before this check, so a returning page gets its handlers back
        // even though the rest of the setup is skipped.
        _geriDonus = e.NavigationMode != NavigationMode.New;

        if (_geriDonus)
            return;

        _yuklendi = false;
        // Each `as` cast gives null unless the parameter has that exact type. A plain new quote
        // leaves both fields null.
        _duzenleArg = e.Parameter as TeklifDuzenleArg;
        _gomulu = e.Parameter as TeklifEkraniGomuluArg;

        // Yan panelde gömülü açılıyorsa kendi geri düğmesi ve başlığı gösterilmez.
        var gomulu = _gomulu is not null;
        GeriButon.Visibility = gomulu ? Visibility.Collapsed : Visibility.Visible;
        BaslikMetni.Visibility = gomulu ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>
    /// Gömülü panel kapanırken taslağı kaydeder.
    /// </summary>
    public void GomuluTaslakKaydet() => ViewModel.TaslagiKaydet();

    /// <summary>
    /// Runs after OnNavigatedTo has set the flags. The order is: reset the screen, start the
    /// quote-list preload without awaiting it, then either load the quote being edited or run
    /// InitCommand and then load the draft. Because the init is awaited first, the draft is applied
    /// after it.
    /// </summary>
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (_geriDonus || _yuklendi)
            return;
        _yuklendi = true;

        ViewModel.EkraniSifirla();
        _ = ViewModel.TeklifListesiniOnYukleAsync();

        if (_duzenleArg is { } arg)
        {
            await ViewModel.DuzenlemeBaslatAsync(arg.Seri, arg.Sira);
        }
        else
        {
            if (ViewModel.InitCommand.CanExecute(null))
                await ViewModel.InitCommand.ExecuteAsync(null);
            ViewModel.TaslagiYukle();
        }

        // Focus goes to customer search only while no customer is chosen. An edited quote or a
        // restored draft with a customer skips this.
        if (!ViewModel.CariSecildi)
            CariAramaBox.Focus(FocusState.Programmatic);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // The draft is saved on every navigation away, including in edit mode, and before the
        // handlers are removed.
        ViewModel.TaslagiKaydet();
        ViewModel.OlusturmaTamamlandi -= OnOlusturmaTamamlandi;
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ViewModel.Satirlar.CollectionChanged -= KalemlerKolonSifirla;
        ViewModel.Satirlar.IcerikDegisti -= KalemlerKolonGuncelle;
        ViewModel.StokSonuclar.CollectionChanged -= StokOnerileriDegisti;
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Clearing the suggestions, which leaves zero items, does not scroll. When results arrive, the
    /// stock-add area is brought to the top of the viewport without animation. A ratio of 0 aligns
    /// it to the top edge.
    /// </summary>
    private void StokOnerileriDegisti(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (ViewModel.StokSonuclar.Count == 0)
            return;

        DispatcherQueue.TryEnqueue(() =>
        {
            StokEkleAlani?.StartBringIntoView(new BringIntoViewOptions { AnimationDesired = false, VerticalAlignmentRatio = 0 });
        });
    }

    // ---- Üst çubuk ----

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returns false when there is no back entry. In that case the app goes to the home
        // page and clears the stack, so the user is not left on this page.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    // ---- Cari arama ----

    private void CariSonuc_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is MineDor.Core.Models.PosCariArama sonuc)
            ViewModel.CariSec(sonuc);
    }

    private void CariKilidi_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Marks the tap handled so it does not also reach the control under the lock.
        e.Handled = true;
        CariOnceUyar();
    }

    private void CariOnceUyar()
    {
        // Focus and shake happen only when the view model reports that a warning was raised.
        if (!ViewModel.CariOnceUyar())
            return;
        CariAramaBox.Focus(FocusState.Programmatic);
        CariTitret();
    }

    private void CariTitret()
    {
        // Respects the system setting for animations: with animations off there is no shake at
        // all.
        if (!new UISettings().AnimationsEnabled)
            return;

        // The storyboard is built once and reused. It has eight keyframes 50 ms apart, 400 ms in
        // total, with X offsets that shrink toward 0 so the box ends where it started.
        if (_cariTitreme is null)
        {
            var animasyon = new DoubleAnimationUsingKeyFrames();
            double[] konumlar = { -10, 10, -8, 8, -5, 5, -2, 0 };
            for (var i = 0; i < konumlar.Length; i++)
            {
                animasyon.KeyFrames.Add(new LinearDoubleKeyFrame
                {
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(50 * (i + 1))),
                    Value = konumlar[i]
                });
            }
            Storyboard.SetTarget(animasyon, CariTitremeKaydirma);
            Storyboard.SetTargetProperty(animasyon, "X");
            _cariTitreme = new Storyboard();
            _cariTitreme.Children.Add(animasyon);
        }

        // Stop before Begin restarts the shake from the first frame if it is already running.
        _cariTitreme.Stop();
        _cariTitreme.Begin();
    }

    private void CariAramaBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // The arrow keys move through the visible results without leaving the text box. With
        // nothing selected (index -1), Up gives Max(-2, 0) = 0 and Down gives 0. With 3 results
        // and index 2 selected, Down gives Min(3, 2) = 2, so it stays on the last item.
        var sayi = ViewModel.CariSonuclar.Count;
        if (sayi == 0)
            return;

        switch (e.Key)
        {
            case VirtualKey.Up:
                e.Handled = true;
                CariSonucList.SelectedIndex = Math.Max(CariSonucList.SelectedIndex - 1, 0);
                CariSonucList.ScrollIntoView(CariSonucList.SelectedItem);
                break;
            case VirtualKey.Down:
                e.Handled = true;
                CariSonucList.SelectedIndex = Math.Min(CariSonucList.SelectedIndex + 1, sayi - 1);
                CariSonucList.ScrollIntoView(CariSonucList.SelectedItem);
                break;
            case VirtualKey.Enter:
                e.Handled = true;
                // Enter takes the highlighted result. If none is highlighted, it takes the first
                // result, so typing and pressing Enter picks the top match.
                ViewModel.CariSec(CariSonucList.SelectedItem as MineDor.Core.Models.PosCariArama ?? ViewModel.CariSonuclar[0]);
                break;
        }
    }

    // ---- Stok arama ----

    private async void StokSonuc_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is not MineDor.Core.Models.Stok stok)
            return;
        // Focus returns to the stock box after the add so the next item can be typed straight
        // away.
        await ViewModel.StokEkleAsync(stok);
        StokEkleBox.Focus(FocusState.Programmatic);
    }

    private async void StokEkleBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        var sayi = ViewModel.StokSonuclar.Count;
        if (sayi == 0)
            return;

        switch (e.Key)
        {
            case VirtualKey.Up:
                e.Handled = true;
                StokSonucList.SelectedIndex = Math.Max(StokSonucList.SelectedIndex - 1, 0);
                StokSonucList.ScrollIntoView(StokSonucList.SelectedItem);
                break;
            case VirtualKey.Down:
                e.Handled = true;
                StokSonucList.SelectedIndex = Math.Min(StokSonucList.SelectedIndex + 1, sayi - 1);
                StokSonucList.ScrollIntoView(StokSonucList.SelectedItem);
                break;
            case VirtualKey.Enter:
                e.Handled = true;
                // Same clamping as the customer list. Enter adds the highlighted stock, or the
                // first result, then refocuses the search box.
                var stok = StokSonucList.SelectedItem as MineDor.Core.Models.Stok ?? ViewModel.StokSonuclar[0];
                await ViewModel.StokEkleAsync(stok);
                StokEkleBox.Focus(FocusState.Programmatic);
                break;
        }
    }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Once a customer code is set, focus moves to stock entry. The move is queued so it runs
        // after the current property-change notification.
        if (e.PropertyName == nameof(TeklifOlusturViewModel.SeciliCariKod) && ViewModel.SeciliCariKod is not null)
            DispatcherQueue.TryEnqueue(() => StokEkleBox.Focus(FocusState.Programmatic));
    }

    // ---- Ödeme şekli (editlenebilir seçim kutusu) ----

    private void OdemeSekli_TextSubmitted(ComboBox sender, ComboBoxTextSubmittedEventArgs args)
    {
        // Free text typed into the editable box becomes the payment method; a null text becomes an
        // empty string. Handled stops the ComboBox from applying its own text-to-item matching.
        ViewModel.OdemeSekli = args.Text ?? string.Empty;
        args.Handled = true;
    }

    private void OdemeSekli_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // When the selection was cleared, or the added item is not a string, the typed text is
        // read instead.
        if (e.AddedItems.Count > 0 && e.AddedItems[0] is string secilen)
        {
            ViewModel.OdemeSekli = secilen;
            return;
        }
        OdemeSekliniOku();
    }

    private string? OdemeSekliniOku()
    {
        // The trimmed text is stored even when it is empty. The return value is null for empty
        // text.
        var metin = (OdemeSekliKutu.Text ?? string.Empty).Trim();
        ViewModel.OdemeSekli = metin;
        return metin.Length == 0 ? null : metin;
    }

    // ---- Satır komutları ----

    private void Sil_Click(object sender, RoutedEventArgs e)
    {
        // The row comes from the button's DataContext, which is the row item of the template the
        // button sits in.
        if ((sender as FrameworkElement)?.DataContext is TeklifSatirGirdi satir)
            ViewModel.SatirSil(satir);
    }

    private void Yukari_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is TeklifSatirGirdi satir)
            ViewModel.SatirYukari(satir);
    }

    private void Asagi_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is TeklifSatirGirdi satir)
            ViewModel.SatirAsagi(satir);
    }

    // ---- Klavye kısayolları ----

    private TeklifSatirGirdi? OdaklananSatir() =>
        FocusManager.GetFocusedElement(XamlRoot) is FrameworkElement fe ? fe.DataContext as TeklifSatirGirdi : null;

    private void Kaydet_Accel(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        args.Handled = true;
        // Without a customer, Ctrl-style saving warns and shakes the customer box instead of
        // saving. The key is marked handled either way.
        if (!ViewModel.CariSecildi)
        {
            CariOnceUyar();
            return;
        }
        if (ViewModel.KaydetCommand.CanExecute(null))
            ViewModel.KaydetCommand.Execute(null);
    }

    private void TeklifiSil_Accel(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        args.Handled = true;
        // Düzenleme modunda teklif klavyeden silinmez.
        if (ViewModel.DuzenlemeModu)
            return;
        // Deleting the quote needs at least one row and a command that can execute.
        if (ViewModel.SatirVar && ViewModel.TeklifiSilCommand.CanExecute(null))
            ViewModel.TeklifiSilCommand.Execute(null);
    }

    private void SatirKopyala_Accel(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        // When no row is focused, the last row is copied, but only once a customer is chosen. If
        // there is still no row, the key stays unhandled.
        var satir = OdaklananSatir()
            ?? (ViewModel.CariSecildi && ViewModel.Satirlar.Count > 0
                ? ViewModel.Satirlar[^1]
                : null);
        if (satir is null)
            return;
        args.Handled = true;

        var kopya = ViewModel.SatirKopyala(satir);
        if (kopya is null)
            return;

        // The copy's index is looked up right after copying. The focus call runs later on the
        // dispatcher, after this handler returns, so the list can produce the new row's cells
        // first.
        var indis = ViewModel.Satirlar.IndexOf(kopya);
        // Kopya satırın miktar hücresine odak ver.
        DispatcherQueue.TryEnqueue(() =>
        {
            HucreBul(indis, "M")?.Focus(FocusState.Programmatic);
        });
    }

    private void AraSatirEkle_Accel(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        var satir = OdaklananSatir();
        if (satir is null)
            return;
        args.Handled = true;

        ViewModel.AraSatirEklemeyeHazirla(satir);
        StokEkleBox.Focus(FocusState.Programmatic);
    }

    private void Kok_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Insert)
            return;
        // Only Shift+Insert counts; Alt+Shift+Insert is ignored. The preview event sees the key
        // before the focused cell does.
        if (!TusBasili(VirtualKey.Shift) || TusBasili(VirtualKey.Menu))
            return;
        e.Handled = true;

        // Receives the focused row, or null when no row is focused, and returns null when no row
        // was added.
        var satir = ViewModel.BosSatirEkle(OdaklananSatir());
        if (satir is null)
            return;

        var indis = ViewModel.Satirlar.IndexOf(satir);
        // Eklenen satırın miktar hücresine odak ver.
        DispatcherQueue.TryEnqueue(() =>
        {
            HucreBul(indis, "M")?.Focus(FocusState.Programmatic);
        });
    }

    private static bool TusBasili(VirtualKey tus) =>
        InputKeyboardSource.GetKeyStateForCurrentThread(tus).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);

    private void SatirSilKisayol_Accel(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        var satir = OdaklananSatir();
        if (satir is null)
            return;
        args.Handled = true;

        // The index is taken before deleting. Example: with 5 rows and the last one (index 4)
        // deleted, 4 rows remain and Min(4, 3) = 3 focuses the new last row. Deleting index 1
        // focuses the row that moved into position 1. An index of -1, or no rows left, sends focus
        // to the stock box.
        var indis = ViewModel.Satirlar.IndexOf(satir);
        ViewModel.SatirSil(satir);
        // Silinen satırın yerine gelen satırın miktar hücresine, satır kalmadıysa
        // stok arama kutusuna odak ver.
        DispatcherQueue.TryEnqueue(() =>
        {
            var hedef = indis >= 0 && ViewModel.Satirlar.Count > 0
                ? HucreBul(Math.Min(indis, ViewModel.Satirlar.Count - 1), "M")
                : null;
            if (hedef is not null)
                hedef.Focus(FocusState.Programmatic);
            else
                StokEkleBox.Focus(FocusState.Programmatic);
        });
    }

    private void PaketBirim_Accel(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        var kaynak = OdaklananSatir();
        if (kaynak is null)
            return;
        args.Handled = true;

        var odak = FocusManager.GetFocusedElement(XamlRoot) as FrameworkElement;
        // A focused TextBox tagged "F" opens the row's list picker. Any other focused cell gets
        // the package/case unit menu, anchored at that element.
        if (odak is TextBox miktarHucresi && miktarHucresi.Tag as string == "F")
        {
            ListeSeciciAc(kaynak, miktarHucresi);
            return;
        }
        PaketBirimMenusuAc(kaynak, odak);
    }

    /// <summary>
    /// Fiyat hücresindeyken satırın liste seçicisini açar; satırda seçilebilir liste yoksa
    /// paket/koli birim menüsü gösterilir.
    /// </summary>
    private void ListeSeciciAc(TeklifSatirGirdi satir, TextBox fiyatHucresi)
    {
        // Opens the row before looking for its item container in the list.
        ViewModel.SatirAc(satir);
        var kapsayici = KalemlerItems.ContainerFromItem(satir);
        var secici = kapsayici is null ? null : ListeSeciciBul(kapsayici);
        // Falls back to the unit menu when no picker is found in the container, or when the row
        // says its picker is hidden.
        if (secici is null || !satir.ListeSeciciGoster)
        {
            PaketBirimMenusuAc(satir, fiyatHucresi);
            return;
        }
        secici.IsDropDownOpen = true;
    }

    /// <summary>
    /// Depth-first search through the visual tree. It returns the first ComboBox tagged "liste", or
    /// null.
    /// </summary>
    private static ComboBox? ListeSeciciBul(DependencyObject kok)
    {
        var adet = VisualTreeHelper.GetChildrenCount(kok);
        for (var i = 0; i < adet; i++)
        {
            var cocuk = VisualTreeHelper.GetChild(kok, i);
            if (cocuk is ComboBox kutu && kutu.Tag as string == "liste") return kutu;
            if (ListeSeciciBul(cocuk) is { } bulunan) return bulunan;
        }
        return null;
    }

    private void PaketBirimMenusuAc(TeklifSatirGirdi satir, FrameworkElement? odak)
    {
        var menu = new MenuFlyout();
        // Each menu entry multiplies the row by its unit factor when clicked. Only the units the
        // row shows get an entry.
        if (satir.Birim2CevirGoster)
        {
            var birim2 = new MenuFlyoutItem { Text = satir.Birim2Etiket };
            birim2.Click += (_, _) => satir.BirimCarp(satir.Birim2Carpan);
            menu.Items.Add(birim2);
        }
        if (satir.Birim3CevirGoster)
        {
            var birim3 = new MenuFlyoutItem { Text = satir.Birim3Etiket };
            birim3.Click += (_, _) => satir.BirimCarp(satir.Birim3Carpan);
            menu.Items.Add(birim3);
        }
        // With no units available, a message is shown and no menu appears.
        if (menu.Items.Count == 0)
        {
            ViewModel.Mesaj = "Bu stok için paket/koli birimi tanımlı değil.";
            return;
        }
        // Anchors at the focused element, or at the stock box when there is none.
        menu.ShowAt(odak ?? StokEkleBox);
    }

    // ---- Odak takibi ----

    private void Hucre_GotFocus(object sender, RoutedEventArgs e)
    {
        // Focusing any cell opens its row. Selecting all of a text box's content lets typing
        // replace the value.
        if (sender is FrameworkElement fe && fe.DataContext is TeklifSatirGirdi satir)
            ViewModel.SatirAc(satir);
        if (sender is TextBox kutu)
            kutu.SelectAll();
    }

    private void Satir_Tapped(object sender, TappedRoutedEventArgs e)
    {
        if (sender is not FrameworkElement kart || kart.DataContext is not TeklifSatirGirdi satir)
            return;
        // Taps for which KendiIsiOlan returns true are left alone. All other taps on the card
        // toggle the row open or closed and stop bubbling.
        if (KendiIsiOlan(e.OriginalSource as DependencyObject, kart))
            return;
        e.Handled = true;
        ViewModel.SatirAcKapat(satir);
    }
}
