/*
 * Connects the page's controls to its view model by building bindings in code, and keeps
 * visibility, brushes and status texts in step by hand. BaglamalariKur sets the bindings once,
 * then subscribes to the view model's PropertyChanged and runs IslevBaglamalariniGuncelle for the
 * first time. Each later change on the view model, or on its HesapOzeti and Baglanti children,
 * reruns that whole update. Izle moves the child subscriptions whenever those child objects are
 * replaced. The two fields remember which children are currently subscribed, so each one can be
 * detached later.
 */
using System.ComponentModel;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class CariDetayPage : Page
{
    /// <summary>
    /// The HesapOzeti instance that AltNesne_PropertyChanged is attached to, or null if none is.
    /// </summary>
    private INotifyPropertyChanged? _izlenenHesapOzeti;
    /// <summary>
    /// The Baglanti instance that AltNesne_PropertyChanged is attached to, or null if none is.
    /// </summary>
    private INotifyPropertyChanged? _izlenenBaglanti;

    private void BaglamalariKur()
    {
        // Tek seferlik bağlamalar
        hesapOzetiKarti.Kart = ViewModel.HesapOzeti;
        // OneTime bindings read their path only once, so a command or list assigned after this
        // call never reaches these controls.
        Bagla(yenileButonu, ButtonBase.CommandProperty, "LoadCommand", BindingMode.OneTime);
        Bagla(baslangicSecici, ItemsControl.ItemsSourceProperty, "BaslangicSecenekleri", BindingMode.OneTime);
        // Because this binding is OneTime, the command is taken from whatever Baglanti object
        // exists at setup.
        Bagla(baglantiToggleButonu, ButtonBase.CommandProperty, "Baglanti.GenisletCommand", BindingMode.OneTime);

        // Özet ve hareketler
        Bagla(hareketlerYukleniyorRing, ProgressRing.IsActiveProperty, "IsLoadingHareketler");
        Bagla(taslakEtkisiText, TextBlock.TextProperty, "TaslakEtkisiMetni");
        Bagla(deftereIslenmisText, TextBlock.TextProperty, "DeftereIslenmisMetni");
        Bagla(guncelBakiyeBaslikText, TextBlock.TextProperty, "GuncelBakiyeBasligi");
        Bagla(guncelBakiyeText, TextBlock.TextProperty, "FormatlanmisGuncelBakiye");
        Bagla(HareketGrid, DataGrid.ItemsSourceProperty, "HareketRows");
        Bagla(taslakBolumBaslikText, TextBlock.TextProperty, "TaslakBolumBasligi");
        Bagla(hataText, TextBlock.TextProperty, "ErrorMessage");
        // TwoWay, so choosing an item in the selector writes it back to SeciliBaslangic.
        Bagla(baslangicSecici, Selector.SelectedItemProperty, "SeciliBaslangic", BindingMode.TwoWay);

        // İlgili cariler ve bağlantı notu
        Bagla(ilgiliCariEtiketText, TextBlock.TextProperty, "IlgiliCariEtiketi");
        Bagla(ilgiliCarilerListesi, ItemsControl.ItemsSourceProperty, "IlgiliCariler");
        Bagla(baglantiToggleButonu, ContentControl.ContentProperty, "Baglanti.TogleMetni");
        Bagla(baglantiMetniText, TextBlock.TextProperty, "Baglanti.Metin");

        // Cari bilgileri
        Bagla(cariBakiyeText, TextBlock.TextProperty, "Cari.FormatlanmisBakiye", yedekDeger: string.Empty);
        Bagla(unvanText, TextBlock.TextProperty, "Cari.Unvan", yedekDeger: string.Empty);
        // The same title also feeds the tooltip, so a clipped title can still be read in full.
        Bagla(unvanText, ToolTipService.ToolTipProperty, "Cari.Unvan", yedekDeger: string.Empty);
        Bagla(adresText, TextBlock.TextProperty, "AdresMetni", yedekDeger: string.Empty);
        Bagla(cepTelefonuText, TextBlock.TextProperty, "CepTelefonuMetni", yedekDeger: string.Empty);
        Bagla(telefonText, TextBlock.TextProperty, "TelefonMetni", yedekDeger: string.Empty);
        Bagla(emailText, TextBlock.TextProperty, "Cari.Email", yedekDeger: string.Empty);
        Bagla(vergiNoText, TextBlock.TextProperty, "Cari.VergiNo", yedekDeger: string.Empty);
        Bagla(vergiDairesiText, TextBlock.TextProperty, "Cari.VergiDairesi", yedekDeger: string.Empty);
        Bagla(vergiDaireNoBaslikText, TextBlock.TextProperty, "Cari.VergiDaireNoBaslik", yedekDeger: string.Empty);
        Bagla(vergiDaireNoText, TextBlock.TextProperty, "Cari.VergiDaireNoTemiz", yedekDeger: string.Empty);
        Bagla(kodText, TextBlock.TextProperty, "Cari.Kod", yedekDeger: string.Empty);
        Bagla(plasiyerText, TextBlock.TextProperty, "Cari.Plasiyer", yedekDeger: string.Empty);

        // The handler is attached after the bindings exist, and the direct call sets the initial
        // state, since no change event has fired yet.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        IslevBaglamalariniGuncelle();
    }

    /// <summary>
    /// Every binding uses the view model as its source. Passing null for yedekDeger means no
    /// fallback is set, so null itself can never serve as a fallback.
    /// </summary>
    private void Bagla(FrameworkElement hedef, DependencyProperty ozellik, string yol, BindingMode mod = BindingMode.OneWay, object? yedekDeger = null)
    {
        var baglama = new Binding
        {
            Source = ViewModel,
            Path = new PropertyPath(yol),
            Mode = mod
        };

        if (yedekDeger is not null)
        {
            baglama.FallbackValue = yedekDeger;
        }

        hedef.SetBinding(ozellik, baglama);
    }

    /// <summary>
    /// Ignores which property changed and recomputes all the manual state.
    /// </summary>
    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        IslevBaglamalariniGuncelle();
    }

    private void AltNesne_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        IslevBaglamalariniGuncelle();
    }

    /// <summary>
    /// Takes the field by ref so it can update the stored reference. For example, if HesapOzeti is
    /// replaced, the old instance is detached and the new one attached. If the new value is null,
    /// the old one is only detached.
    /// </summary>
    private void Izle(ref INotifyPropertyChanged? izlenen, INotifyPropertyChanged? yeni)
    {
        // When the same instance is passed again, nothing changes, so this returns early.
        if (ReferenceEquals(izlenen, yeni))
        {
            return;
        }

        if (izlenen is not null)
        {
            izlenen.PropertyChanged -= AltNesne_PropertyChanged;
        }

        izlenen = yeni;

        if (izlenen is not null)
        {
            izlenen.PropertyChanged += AltNesne_PropertyChanged;
        }
    }

    private void IslevBaglamalariniGuncelle()
    {
        var vm = ViewModel;
        // Child subscriptions are refreshed first, so a newly assigned child is already being
        // watched during this pass.
        Izle(ref _izlenenHesapOzeti, vm.HesapOzeti);
        Izle(ref _izlenenBaglanti, vm.Baglanti);

        taslakBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.TaslakKirilimVar);
        taslakBolumBaslikText.Visibility = XamlHelpers.BoolToVisibility(vm.TaslakKirilimVar);

        // While movements load, the grid and summary are hidden and the ring shown, and the
        // reverse once loading ends.
        HareketGrid.Visibility = InverseBoolToVisibility(vm.IsLoadingHareketler);
        hareketOzetiPaneli.Visibility = InverseBoolToVisibility(vm.IsLoadingHareketler);
        hareketlerYukleniyorRing.Visibility = BoolToVisibility(vm.IsLoadingHareketler);

        // If HesapOzeti is null, the card keeps whatever visibility it last had.
        if (vm.HesapOzeti is not null)
        {
            // Shown only when the summary is marked visible and movements are not loading.
            hesapOzetiKarti.Visibility = XamlHelpers.BoolAndNotToVisibility(vm.HesapOzeti.Gorunur, vm.IsLoadingHareketler);
        }

        // A single GuncelDurum value drives the text color, the border and the soft background, so
        // all three always match.
        guncelBakiyeText.Foreground = XamlHelpers.BakiyeBrush(vm.GuncelDurum);
        guncelBakiyeKutusu.BorderBrush = XamlHelpers.BakiyeBrush(vm.GuncelDurum);
        guncelBakiyeKutusu.Background = XamlHelpers.BakiyeSoftBrush(vm.GuncelDurum);
        durumAciklamaText.Text = DurumAciklamaText(vm.GuncelDurum);

        MetneGoreGoster(hataText, vm.ErrorMessage);

        ilgiliCarilerBolumu.Visibility = XamlHelpers.BoolToVisibility(vm.IlgiliCariVar);
        baglantiEkleButonu.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiEkleGoster);
        baglantiDuzenleButonu.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiDuzenleGoster);

        // If Baglanti is null, the panel and toggle keep their previous visibility.
        if (vm.Baglanti is not null)
        {
            baglantiPaneli.Visibility = XamlHelpers.BoolToVisibility(vm.Baglanti.Var);
            baglantiToggleButonu.Visibility = XamlHelpers.BoolToVisibility(vm.Baglanti.Kisaltildi);
        }

        MetneGoreGoster(adresText, vm.AdresMetni);
        MetneGoreGoster(telefonText, vm.TelefonMetni);
        MetneGoreGoster(cepTelefonuText, vm.CepTelefonuMetni);

        // If Cari is null, the status text and tax and email fields are left as they were.
        if (vm.Cari is not null)
        {
            bakiyeDurumuText.Text = BakiyeDurumuText(vm.Cari);
            MetneGoreGoster(vergiDaireNoText, vm.Cari.VergiDaireNoTemiz);
            MetneGoreGoster(vergiDairesiText, vm.Cari.VergiDairesi);
            MetneGoreGoster(vergiNoText, vm.Cari.VergiNo);
            MetneGoreGoster(emailText, vm.Cari.Email);
        }
    }

    /// <summary>
    /// A null text leaves the element's visibility unchanged. If a value later becomes null, the
    /// element keeps the state from the previous pass.
    /// </summary>
    private void MetneGoreGoster(UIElement hedef, string? metin)
    {
        if (metin is not null)
        {
            hedef.Visibility = StringToVisibility(metin);
        }
    }
}
