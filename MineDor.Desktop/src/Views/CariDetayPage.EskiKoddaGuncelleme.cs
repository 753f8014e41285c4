/*
 * Keeps the page's element visibility, colors and labels in step with its view model by hand,
 * rather than through markup bindings. The constructor subscribes to the view model's
 * PropertyChanged event and to the page's Loaded and Unloaded events. Loaded runs a full refresh,
 * and each named property change runs only the updaters that read that property. An empty or null
 * property name also triggers a full refresh. Unloaded detaches all three handlers, and each
 * updater reads ViewModel and returns early when it is null.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class CariDetayPage : Page
{
    public CariDetayPage()
    {
        InitializeComponent();

        // InitializeComponent must run first, because every handler writes to named elements it
        // creates; subscribing here also catches changes raised before Loaded.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        Loaded += CariDetayPage_Loaded;
        Unloaded += CariDetayPage_Unloaded;
    }

    private void CariDetayPage_Loaded(object sender, RoutedEventArgs e)
    {
        ApplyBindings();
    }

    private void CariDetayPage_Unloaded(object sender, RoutedEventArgs e)
    {
        // Loaded and Unloaded are detached along with PropertyChanged, so after this this instance
        // no longer refreshes from any of the three events.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        Loaded -= CariDetayPage_Loaded;
        Unloaded -= CariDetayPage_Unloaded;
    }

    /// <summary>
    /// Each case calls only the updaters that read the changed property; any other non-empty
    /// property name is ignored.
    /// </summary>
    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(CariDetayViewModel.TaslakKirilimVar):
                UpdateTaslakKirilim();
                break;
            case nameof(CariDetayViewModel.IsLoadingHareketler):
                // IsLoadingHareketler also drives the summary card, because UpdateHesapOzeti
                // passes it to the card's visibility helper together with Gorunur.
                UpdateHareketler();
                UpdateHesapOzeti();
                break;
            case nameof(CariDetayViewModel.HesapOzeti):
                UpdateHesapOzeti();
                break;
            case nameof(CariDetayViewModel.GuncelDurum):
                UpdateGuncelDurum();
                break;
            case nameof(CariDetayViewModel.ErrorMessage):
                UpdateHata();
                break;
            case nameof(CariDetayViewModel.IlgiliCariVar):
                UpdateIlgiliCari();
                break;
            case nameof(CariDetayViewModel.BaglantiEkleGoster):
            case nameof(CariDetayViewModel.BaglantiDuzenleGoster):
            case nameof(CariDetayViewModel.Baglanti):
                UpdateBaglanti();
                break;
            case nameof(CariDetayViewModel.Cari):
                UpdateCari();
                break;
            case nameof(CariDetayViewModel.AdresMetni):
            case nameof(CariDetayViewModel.TelefonMetni):
            case nameof(CariDetayViewModel.CepTelefonuMetni):
                UpdateIletisim();
                break;
            default:
                // By the INotifyPropertyChanged convention, a null or empty name means every
                // property may have changed, so all updaters run.
                if (string.IsNullOrEmpty(e.PropertyName))
                {
                    ApplyBindings();
                }
                break;
        }
    }

    private void ApplyBindings()
    {
        UpdateTaslakKirilim();
        UpdateHareketler();
        UpdateHesapOzeti();
        UpdateGuncelDurum();
        UpdateHata();
        UpdateIlgiliCari();
        UpdateBaglanti();
        UpdateCari();
        UpdateIletisim();
    }

    private void UpdateTaslakKirilim()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        var visibility = XamlHelpers.BoolToVisibility(vm.TaslakKirilimVar);
        TaslakKirilimBorder.Visibility = visibility;
        TaslakKirilimPanel.Visibility = visibility;
    }

    private void UpdateHareketler()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        // The border and grid get the inverse of the progress ring's visibility, so the list and
        // the ring take opposite states for the same flag.
        var listeVisibility = InverseBoolToVisibility(vm.IsLoadingHareketler);
        HareketlerBorder.Visibility = listeVisibility;
        HareketlerGrid.Visibility = listeVisibility;
        HareketlerProgressRing.Visibility = BoolToVisibility(vm.IsLoadingHareketler);
    }

    private void UpdateHesapOzeti()
    {
        var vm = ViewModel;
        // When HesapOzeti is null, the card keeps whatever visibility it last had.
        if (vm is null || vm.HesapOzeti is null)
        {
            return;
        }

        HesapOzeti_MutabakatKarti.Visibility = XamlHelpers.BoolAndNotToVisibility(vm.HesapOzeti.Gorunur, vm.IsLoadingHareketler);
    }

    private void UpdateGuncelDurum()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        // One brush colors both the amount and the status label so they match; the border
        // background uses the soft variant for the same value.
        var brush = XamlHelpers.BakiyeBrush(vm.GuncelDurum);
        BakiyeTutarText.Foreground = brush;
        DurumAciklamaLabel.Foreground = brush;
        DurumBorder.Background = XamlHelpers.BakiyeSoftBrush(vm.GuncelDurum);
        DurumAciklamaLabel.Text = DurumAciklamaText(vm.GuncelDurum);
    }

    private void UpdateHata()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        HataBorder.Visibility = StringToVisibility(vm.ErrorMessage);
    }

    private void UpdateIlgiliCari()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        IlgiliCariButton.Visibility = XamlHelpers.BoolToVisibility(vm.IlgiliCariVar);
    }

    private void UpdateBaglanti()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        BaglantiEkleLink.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiEkleGoster);
        BaglantiDuzenleLink.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiDuzenleGoster);

        // Both links are updated even without Baglanti, but when it is null BaglantiBorder and
        // BaglantiDevamiLink keep their previous visibility.
        if (vm.Baglanti is null)
        {
            return;
        }

        BaglantiBorder.Visibility = XamlHelpers.BoolToVisibility(vm.Baglanti.Var);
        BaglantiDevamiLink.Visibility = XamlHelpers.BoolToVisibility(vm.Baglanti.Kisaltildi);
    }

    private void UpdateCari()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        // This call runs before the null check, so the label is set even when Cari is null.
        BakiyeDurumuLabel.Text = BakiyeDurumuText(vm.Cari);

        var cari = vm.Cari;
        if (cari is null)
        {
            return;
        }

        // Each tax and email panel shows or hides depending on its own text, through
        // StringToVisibility.
        VergiDaireNoPanel.Visibility = StringToVisibility(cari.VergiDaireNoTemiz);
        VergiDairesiPanel.Visibility = StringToVisibility(cari.VergiDairesi);
        VergiNoPanel.Visibility = StringToVisibility(cari.VergiNo);
        EmailPanel.Visibility = StringToVisibility(cari.Email);
    }

    private void UpdateIletisim()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        // All three contact panels are always refreshed together, which is why the three contact
        // properties share one case in the switch.
        AdresPanel.Visibility = StringToVisibility(vm.AdresMetni);
        TelefonPanel.Visibility = StringToVisibility(vm.TelefonMetni);
        CepTelefonuPanel.Visibility = StringToVisibility(vm.CepTelefonuMetni);
    }
}
