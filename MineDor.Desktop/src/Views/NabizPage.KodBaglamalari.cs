/*
 * Mirrors a NabizViewModel onto the page's named controls in code rather than through XAML
 * bindings. On navigation, the page takes the view model passed as the parameter, or creates one,
 * wires it up and starts loading without awaiting. Wiring sets the two section contents and the
 * sweep command once. After that, every PropertyChanged event reruns a full refresh that copies
 * each visibility flag, list and text onto its control, whichever property changed.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;
namespace MineDor.Desktop.Views
{
    public sealed partial class NabizPage : Page
    {
        /// <summary>
        /// Remembers the view model whose PropertyChanged handler is attached, so a later
        /// navigation can detach it before subscribing to the new one; without this the old view
        /// model would keep refreshing the page.
        /// </summary>
        private NabizViewModel? _bagliViewModel;

        public NabizViewModel? ViewModel { get; private set; }
        public NabizPage()
        {
            this.InitializeComponent();
        }
        // Sayfa görünür olunca verilerin geldiğinden emin ol.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The "as" cast yields null for a null parameter or any other type, and a fresh view
            // model is used in that case.
            ViewModel = e.Parameter as NabizViewModel ?? new NabizViewModel();
            BaglamalariKur();
            // The task is discarded, so loading progress and errors reach the page only through
            // the property changes handled below.
            _ = ViewModel.YukleAsync();
        }

        // Tek seferlik bağlamaları kurar, değişen değerler için görünüm modelini dinler.
        private void BaglamalariKur()
        {
            if (_bagliViewModel != null)
            {
                _bagliViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            _bagliViewModel = ViewModel;
            var vm = ViewModel;
            if (vm == null)
            {
                return;
            }
            vm.PropertyChanged += ViewModel_PropertyChanged;

            // These contents and the command are assigned only here, so if the view model later
            // replaces these objects, the page will not pick them up.
            MusteriBolumuIcerigi.Content = vm.MusteriBolumu;
            PersonelBolumuIcerigi.Content = vm.PersonelBolumu;
            IadeSupurButonu.Command = vm.IadeSupurCommand;

            // A first refresh shows the values already present before any change event arrives.
            BaglamalariYenile();
        }

        private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The property name is ignored, so any single change refreshes every control.
            BaglamalariYenile();
        }

        // Görünüm modelindeki tek yönlü değerleri sayfaya aktarır.
        private void BaglamalariYenile()
        {
            var vm = ViewModel;
            if (vm == null)
            {
                return;
            }

            YenileniyorGostergesi.Visibility = XamlHelpers.BoolToVisibility(vm.Yenileniyor);
            IlkYuklemeGostergesi.Visibility = XamlHelpers.BoolToVisibility(vm.IlkYukleme);

            // The panel follows the error and is collapsed once the error is cleared.
            if (vm.Hata != null)
            {
                HataPaneli.Visibility = XamlHelpers.StringToVisibility(vm.Hata);
            }
            else
            {
                HataPaneli.Visibility = Visibility.Collapsed;
            }
            HataMetni.Text = vm.Hata ?? string.Empty;

            NabizIcerigi.Visibility = XamlHelpers.InverseBoolToVisibility(vm.NabizYok);
            ApiCokmeBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.ApiCokmeVar);
            EIrsaliyeBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.EIrsaliyeVar);
            IadeFiyatlamaBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.IadeFiyatlamaVar);
            GunlukBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.GunlukVar);

            HatalarBosMetni.Visibility = XamlHelpers.BoolToVisibility(vm.HatalarBos);
            // List sources are reassigned on every refresh, not only when the list itself changed.
            HatalarListesi.ItemsSource = vm.Hatalar;

            YavasBosMetni.Visibility = XamlHelpers.BoolToVisibility(vm.YavasBos);
            YavasListesi.ItemsSource = vm.Yavas;

            CokCagrilanBosMetni.Visibility = XamlHelpers.BoolToVisibility(vm.CokCagrilanBos);
            CokCagrilanListesi.ItemsSource = vm.CokCagrilan;

            SurumlerBosMetni.Visibility = XamlHelpers.BoolToVisibility(vm.SurumlerBos);
            SurumlerListesi.ItemsSource = vm.Surumler;

            GunlukKirilimBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.GunlukKirilimVar);
            GunlukAktiflikListesi.ItemsSource = vm.GunlukAktiflik;

            NabizIadeFiyatlama? iade = vm.IadeFiyatlama;
            if (iade != null)
            {
                IadeSonYazimMetni.Text = iade.SonYazimMetni ?? string.Empty;
                IadeKilitliMetni.Text = iade.KilitliMetni ?? string.Empty;
            }

            IadeSupurmeMesajiMetni.Text = vm.IadeSupurmeMesaji ?? string.Empty;
            IadeSupurmeMesajiPaneli.Visibility = XamlHelpers.BoolToVisibility(vm.IadeSupurmeMesajiVar);
            IadeSupurmeCalisiyorGostergesi.Visibility = XamlHelpers.BoolToVisibility(vm.IadeSupurmeCalisiyor);
            IadeSupurmeHazirPaneli.Visibility = XamlHelpers.InverseBoolToVisibility(vm.IadeSupurmeCalisiyor);

            // The badge background and the text colour both follow the same queue-closed flag.
            IadeKuyrukRozeti.Background = XamlHelpers.NabizOlumluArka(vm.IadeKuyrukKapali);
            IadeKuyrukMetni.Foreground = XamlHelpers.NabizOlumluYazi(vm.IadeKuyrukKapali);
        }
    }
}
