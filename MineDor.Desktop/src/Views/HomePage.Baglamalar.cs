/*
 * Copies values from the home page's view model and from the KagitBittiIzleyici instance into
 * named controls by hand, rather than through XAML bindings. UpdateBindings first moves the
 * PropertyChanged subscriptions to whichever ViewModel and Izleyici are current, then sets the
 * item sources and applies every property by passing a null name. After that, each PropertyChanged
 * event goes through its handler to the matching apply method, which updates only the controls
 * tied to the changed property. The two tracked fields are the shared state that lets
 * subscriptions move from old to new instances without attaching a handler twice.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class HomePage : Page
{
    /// <summary>
    /// The instances that currently carry this page's PropertyChanged handlers. They are compared
    /// by reference in IzlemeyiDegistir, so each instance is subscribed at most once and is
    /// unsubscribed when it is replaced.
    /// </summary>
    private HomeViewModel _izlenenViewModel;
    private KagitBittiIzleyici _izlenenIzleyici;

    /// <summary>
    /// Can be called repeatedly. The item sources, SurumText and DateText are set only here and not
    /// on property change, so a replaced collection or version text reaches the view only when this
    /// runs again. With a null view model the text controls keep their previous values.
    /// </summary>
    private void UpdateBindings()
    {
        // Subscriptions move before any values are read, so later changes on a new instance are
        // not lost and an old instance stops updating the page.
        IzlemeyiDegistir(ViewModel, Izleyici);

        HomeViewModel viewModel = ViewModel;
        if (viewModel != null)
        {
            ProfilTilesView.ItemsSource = viewModel.ProfilTiles;
            RaporlarTilesView.ItemsSource = viewModel.RaporlarTiles;
            AraclarTilesView.ItemsSource = viewModel.AraclarTiles;
            AnasayfaTilesView.ItemsSource = viewModel.AnasayfaTiles;
            PatronKalemleriList.ItemsSource = viewModel.PatronKalemleri;
            SurumText.Text = viewModel.SurumMetni ?? string.Empty;
            DateTextBlock.Text = viewModel.DateText ?? string.Empty;
            // A null property name makes the apply method refresh every control it handles.
            ViewModelDegerleriniUygula(viewModel, null);
        }

        KagitBittiIzleyici izleyici = Izleyici;
        if (izleyici != null)
        {
            IzleyiciDegerleriniUygula(izleyici, null);
        }

        // These run even when ViewModel is null. Both helpers then evaluate to hidden or
        // collapsed, so the summary panels do not show stale state.
        ApplyPatronOzetiGorunur();
        ApplyOzetFiltreGorunur();
    }

    private void ApplyPatronOzetiGorunur()
    {
        // The comparison with true turns the null produced by a missing view model into false.
        PatronOzetiPanel.Visibility = XamlHelpers.BoolToVisibility(ViewModel?.PatronOzetiGorunur == true);
    }

    private void ApplyOzetFiltreGorunur()
    {
        // The border depends on two flags. For example, CariFiltreAktif true with
        // OzetKartlariGorunur false passes (true, false) to BoolAndToVisibility, while a null view
        // model collapses the border directly.
        OzetFiltreBorder.Visibility = ViewModel is { } vm
            ? XamlHelpers.BoolAndToVisibility(vm.CariFiltreAktif, vm.OzetKartlariGorunur)
            : Visibility.Collapsed;
    }

    /// <summary>
    /// Runs the same steps for each source: if the reference changed, detach from the old one,
    /// store the new one, then attach to it. Passing the same instance again does nothing. Passing
    /// null detaches the old instance and leaves nothing attached, because the type pattern fails
    /// on null.
    /// </summary>
    private void IzlemeyiDegistir(HomeViewModel viewModel, KagitBittiIzleyici izleyici)
    {
        if (!ReferenceEquals(_izlenenViewModel, viewModel))
        {
            if (_izlenenViewModel is INotifyPropertyChanged eskiViewModel)
            {
                eskiViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            _izlenenViewModel = viewModel;
            if (_izlenenViewModel is INotifyPropertyChanged yeniViewModel)
            {
                yeniViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        if (!ReferenceEquals(_izlenenIzleyici, izleyici))
        {
            if (_izlenenIzleyici is INotifyPropertyChanged eskiIzleyici)
            {
                eskiIzleyici.PropertyChanged -= Izleyici_PropertyChanged;
            }
            _izlenenIzleyici = izleyici;
            if (_izlenenIzleyici is INotifyPropertyChanged yeniIzleyici)
            {
                yeniIzleyici.PropertyChanged += Izleyici_PropertyChanged;
            }
        }
    }

    /// <summary>
    /// The sender is used rather than the tracked field, and events from any sender that is not a
    /// HomeViewModel are ignored.
    /// </summary>
    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is HomeViewModel viewModel)
        {
            ViewModelDegerleriniUygula(viewModel, e.PropertyName);
        }
    }

    private void Izleyici_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is KagitBittiIzleyici izleyici)
        {
            IzleyiciDegerleriniUygula(izleyici, e.PropertyName);
        }
    }

    private void ViewModelDegerleriniUygula(HomeViewModel viewModel, string propertyName)
    {
        // An empty or null property name conventionally means that all properties changed, and
        // UpdateBindings relies on this by passing null.
        bool hepsi = string.IsNullOrEmpty(propertyName);

        if (hepsi || propertyName == nameof(HomeViewModel.UserName))
        {
            UserNameText.Text = viewModel.UserName ?? string.Empty;
            AltUserNameText.Text = viewModel.UserName ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.RolEtiketi))
        {
            RolEtiketiText.Text = viewModel.RolEtiketi ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.PatronOzetiGorunur))
        {
            ApplyPatronOzetiGorunur();
        }
        // Both CariFiltreAktif and OzetKartlariGorunur feed the filter border, so a change to
        // either one recomputes it.
        if (hepsi || propertyName == nameof(HomeViewModel.CariFiltreAktif))
        {
            ApplyOzetFiltreGorunur();
        }
        if (hepsi || propertyName == nameof(HomeViewModel.OzetKartlariGorunur))
        {
            ApplyOzetFiltreGorunur();
            OzetKartlariPanel.Visibility = XamlHelpers.BoolToVisibility(viewModel.OzetKartlariGorunur);
        }
        if (hepsi || propertyName == nameof(HomeViewModel.TrendAlacak))
        {
            AlacakSparkline.Values = viewModel.TrendAlacak;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.ToplamAlacak))
        {
            ToplamAlacakText.Text = viewModel.ToplamAlacak ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.TrendBorc))
        {
            BorcSparkline.Values = viewModel.TrendBorc;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.ToplamBorc))
        {
            ToplamBorcText.Text = viewModel.ToplamBorc ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.TrendCariSayisi))
        {
            CariSparkline.Values = viewModel.TrendCariSayisi;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.ToplamCari))
        {
            // Unlike the string totals, this value is formatted with ToString and has no
            // empty-string fallback.
            ToplamCariText.Text = viewModel.ToplamCari.ToString();
        }
        if (hepsi || propertyName == nameof(HomeViewModel.PatronBaslikGorunur))
        {
            // A single visibility value drives both the header panel and the item list, so the two
            // always appear and disappear together.
            var gorunurluk = XamlHelpers.BoolToVisibility(viewModel.PatronBaslikGorunur);
            PatronBaslikPanel.Visibility = gorunurluk;
            PatronKalemleriList.Visibility = gorunurluk;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.PatronOzetiIskelet))
        {
            PatronIskeletPanel.Visibility = XamlHelpers.BoolToVisibility(viewModel.PatronOzetiIskelet);
        }
        if (hepsi || propertyName == nameof(HomeViewModel.PatronDamga))
        {
            PatronDamgaText.Text = viewModel.PatronDamga ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.PatronDamgaGorunur))
        {
            PatronDamgaText.Visibility = XamlHelpers.BoolToVisibility(viewModel.PatronDamgaGorunur);
        }
        if (hepsi || propertyName == nameof(HomeViewModel.Selamlama))
        {
            SelamlamaText.Text = viewModel.Selamlama ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.BaglantiMetni))
        {
            BaglantiText.Text = viewModel.BaglantiMetni ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(HomeViewModel.YerelDeneGorunur))
        {
            YerelDeneButton.Visibility = XamlHelpers.BoolToVisibility(viewModel.YerelDeneGorunur);
        }
        if (hepsi || propertyName == nameof(HomeViewModel.YerelDeneMesgul))
        {
            // The button stays enabled only while YerelDeneMesgul is false.
            YerelDeneButton.IsEnabled = XamlHelpers.Not(viewModel.YerelDeneMesgul);
        }
    }

    /// <summary>
    /// Follows the same pattern as ViewModelDegerleriniUygula, applied to the Izleyici's
    /// notifications.
    /// </summary>
    private void IzleyiciDegerleriniUygula(KagitBittiIzleyici izleyici, string propertyName)
    {
        bool hepsi = string.IsNullOrEmpty(propertyName);

        if (hepsi || propertyName == nameof(KagitBittiIzleyici.ZilGorunur))
        {
            ZilButton.Visibility = XamlHelpers.BoolToVisibility(izleyici.ZilGorunur);
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.ZilRozetGorunur))
        {
            ZilRozetBorder.Visibility = XamlHelpers.BoolToVisibility(izleyici.ZilRozetGorunur);
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.ZilRozetMetin))
        {
            ZilRozetText.Text = izleyici.ZilRozetMetin ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.Hata))
        {
            // Hata feeds two controls. The banner receives the raw value, which may be null, while
            // HataText gets an empty-string fallback. Their visibility is set separately by
            // BayatUyari and HataGorunur.
            BayatSerit.Mesaj = izleyici.Hata;
            HataText.Text = izleyici.Hata ?? string.Empty;
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.BayatUyari))
        {
            BayatSerit.Visibility = XamlHelpers.BoolToVisibility(izleyici.BayatUyari);
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.HataGorunur))
        {
            HataText.Visibility = XamlHelpers.BoolToVisibility(izleyici.HataGorunur);
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.KayitYok))
        {
            KayitYokText.Visibility = XamlHelpers.BoolToVisibility(izleyici.KayitYok);
        }
        if (hepsi || propertyName == nameof(KagitBittiIzleyici.Kayitlar))
        {
            // A replaced Kayitlar collection reaches the list only through this change
            // notification or a full refresh.
            KayitlarList.ItemsSource = izleyici.Kayitlar;
        }
    }
}
