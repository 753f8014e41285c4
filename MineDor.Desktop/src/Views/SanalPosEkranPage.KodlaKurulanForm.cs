/*
 * Builds a card payment form in code and keeps it in step with the KartGec view model in both
 * directions. The constructor sets KartGec as the data context. KartGecFormunuKur then nests the
 * control fields into one StackPanel placed in FormKaydirici, wires control events that copy input
 * into KartGec, and subscribes to KartGec's PropertyChanged. Each notification goes to
 * KartGecGorunumunuGuncelle, which copies only the named property to its controls, or every
 * property when the name is null or empty. The kartGecBaglandi flag stays false until the first
 * full copy has run, so control events raised while the form is first filled are not written back.
 */
using MineDor.Desktop.Services;
using MineDor.Desktop.Utils;
using MineDor.Desktop.ViewModels;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Win32;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Windows.UI;

namespace MineDor.Desktop.Views;

public sealed partial class SanalPosEkranPage : Page
{
    /// <summary>
    /// Controls are created once per page as fields so the event handlers and
    /// KartGecGorunumunuGuncelle can reach them; KartGecFormunuKur only arranges them.
    /// </summary>
    private readonly CheckBox uc3dKutusu = new CheckBox { Content = "3D Secure ile öde" };
    private readonly TextBox kartNoKutusu = new TextBox { Header = "Kart Numarası" };
    private readonly TextBox kartSahibiKutusu = new TextBox { Header = "Kart Sahibi" };
    private readonly TextBox sktKutusu = new TextBox { Header = "Son Kullanma" };
    private readonly TextBox cvvKutusu = new TextBox { Header = "CVV" };

    /// <summary>
    /// Step badge for the amount: the number and the check mark sit in one Grid inside this round
    /// border, and KartGecGorunumunuGuncelle shows exactly one of them depending on TutarGecerli.
    /// </summary>
    private readonly Border tutarAdimZemini = new Border { Width = 24, Height = 24, CornerRadius = new CornerRadius(12) };
    private readonly TextBlock tutarAdimNumarasi = new TextBlock { Text = "2", HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock tutarAdimOnayi = new TextBlock { Text = "✓", HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBox tutarKutusu = new TextBox { Header = "Tutar" };

    /// <summary>
    /// Step badge for the account search, driven by CariSecildi the same way the amount badge is
    /// driven by TutarGecerli.
    /// </summary>
    private readonly Border cariAdimZemini = new Border { Width = 24, Height = 24, CornerRadius = new CornerRadius(12) };
    private readonly TextBlock cariAdimNumarasi = new TextBlock { Text = "1", HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock cariAdimOnayi = new TextBlock { Text = "✓", HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
    private readonly AutoSuggestBox cariAramaKutusu = new AutoSuggestBox { Header = "Cari" };
    /// <summary>
    /// Starts active, so only its visibility, set from CariYukleniyor, decides whether a spinner is
    /// seen.
    /// </summary>
    private readonly ProgressRing cariYukleniyorHalkasi = new ProgressRing { IsActive = true, Width = 20, Height = 20 };
    private readonly ListView cariOneriListesi = new ListView();
    private readonly TextBlock cariBulunamadiYazisi = new TextBlock();
    private readonly StackPanel cariSecimPaneli = new StackPanel { Spacing = 4 };
    private readonly TextBlock cariSecimDetayYazisi = new TextBlock { TextWrapping = TextWrapping.Wrap };
    private readonly StackPanel cariBakiyeSatiri = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
    private readonly TextBlock cariBakiyeEtiketi = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock cariBakiyeTutari = new TextBlock();
    /// <summary>
    /// Shows the balance amount text as its content; its Command is taken from KartGec only when
    /// KartGec exists at setup.
    /// </summary>
    private readonly Button cariBakiyeDugmesi = new Button { BorderThickness = new Thickness(1) };
    private readonly FontIcon cariBakiyeIpucu = new FontIcon { Glyph = "\uE946", VerticalAlignment = VerticalAlignment.Center };

    /// <summary>
    /// The suggestion collection currently subscribed to, kept so its handler can be detached when
    /// KartGec replaces the collection.
    /// </summary>
    private INotifyCollectionChanged izlenenCariOnerileri;
    /// <summary>
    /// False until KartGecFormunuKur has subscribed and done the first full copy; every handler
    /// that writes into KartGec checks it, so values set on controls from the view model during
    /// that copy are not sent back.
    /// </summary>
    private bool kartGecBaglandi;

    public SanalPosEkranPage()
    {
        InitializeComponent();
        ((FrameworkElement)Content).DataContext = KartGec;
        KartGecFormunuKur();
    }

    private void KartGecFormunuKur()
    {
        // Number and check mark share one Grid cell, so they overlap and visibility alone picks
        // which one shows.
        tutarAdimZemini.Child = new Grid { Children = { tutarAdimNumarasi, tutarAdimOnayi } };
        cariAdimZemini.Child = new Grid { Children = { cariAdimNumarasi, cariAdimOnayi } };

        cariBakiyeDugmesi.Content = cariBakiyeTutari;
        cariBakiyeSatiri.Children.Add(cariBakiyeEtiketi);
        cariBakiyeSatiri.Children.Add(cariBakiyeDugmesi);
        cariBakiyeSatiri.Children.Add(cariBakiyeIpucu);

        cariSecimPaneli.Children.Add(cariSecimDetayYazisi);
        cariSecimPaneli.Children.Add(cariBakiyeSatiri);

        var form = new StackPanel { Spacing = 12, Padding = new Thickness(16) };
        form.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { cariAdimZemini, cariAramaKutusu, cariYukleniyorHalkasi }
        });
        form.Children.Add(cariOneriListesi);
        form.Children.Add(cariBulunamadiYazisi);
        form.Children.Add(cariSecimPaneli);
        form.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { tutarAdimZemini, tutarKutusu }
        });
        form.Children.Add(kartNoKutusu);
        form.Children.Add(kartSahibiKutusu);
        form.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { sktKutusu, cvvKutusu }
        });
        form.Children.Add(uc3dKutusu);
        // The code-built form replaces whatever content FormKaydirici had.
        FormKaydirici.Content = form;

        // Both Checked and Unchecked route to one method that reads the current IsChecked state.
        uc3dKutusu.Checked += (_, _) => Uc3dKutusuDegisti();
        uc3dKutusu.Unchecked += (_, _) => Uc3dKutusuDegisti();
        // Text boxes push to KartGec only when focus leaves, so the view model gets the finished
        // value rather than each keystroke.
        cvvKutusu.LostFocus += (_, _) => { if (kartGecBaglandi && KartGec != null) KartGec.Cvv = cvvKutusu.Text; };
        sktKutusu.LostFocus += (_, _) => { if (kartGecBaglandi && KartGec != null) KartGec.Skt = sktKutusu.Text; };
        kartNoKutusu.LostFocus += (_, _) => { if (kartGecBaglandi && KartGec != null) KartGec.KartNo = kartNoKutusu.Text; };
        kartSahibiKutusu.LostFocus += (_, _) => { if (kartGecBaglandi && KartGec != null) KartGec.KartSahibi = kartSahibiKutusu.Text; };
        tutarKutusu.LostFocus += (_, _) => { if (kartGecBaglandi && KartGec != null) KartGec.Tutar = tutarKutusu.Text; };
        // The search box instead pushes on every Text change, through a dependency property
        // callback rather than an event.
        cariAramaKutusu.RegisterPropertyChangedCallback(AutoSuggestBox.TextProperty, (_, _) =>
        {
            if (kartGecBaglandi && KartGec != null)
            {
                KartGec.CariAramaMetni = cariAramaKutusu.Text;
            }
        });

        // With no KartGec the handlers above stay attached but do nothing, because kartGecBaglandi
        // never becomes true.
        if (KartGec == null)
        {
            return;
        }

        cariBakiyeDugmesi.Command = KartGec.CariBakiyesiniTutaraYazCommand;
        ((INotifyPropertyChanged)KartGec).PropertyChanged += KartGec_PropertyChanged;
        // A null property name makes KartGecGorunumunuGuncelle copy every property once before
        // edits are let through.
        KartGecGorunumunuGuncelle(null);
        // Set last so the control events raised by the copy above are ignored.
        kartGecBaglandi = true;
    }

    private void Uc3dKutusuDegisti()
    {
        if (kartGecBaglandi && KartGec != null)
        {
            // IsChecked is a nullable bool; only true counts, so an indeterminate state is sent as
            // false.
            KartGec.Uc3dKullan = uc3dKutusu.IsChecked == true;
        }
    }

    private void KartGec_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Forwards the changed property name; a null or empty name means refresh everything.
        KartGecGorunumunuGuncelle(e.PropertyName);
    }

    /// <summary>
    /// Runs when items are added to or removed from the watched list, and re-reads the count from
    /// KartGec rather than from the sender to toggle the list's visibility.
    /// </summary>
    private void CariOnerileri_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        var oneriler = KartGec?.CariOnerileri;
        if (oneriler != null)
        {
            cariOneriListesi.Visibility = XamlHelpers.CountToVisibility(oneriler.Count);
        }
    }

    /// <summary>
    /// Each block runs when its property is named or when hepsi is true. For example, a change to
    /// TutarGecerli updates only the amount badge's colours and whether the number or the check
    /// mark shows.
    /// </summary>
    private void KartGecGorunumunuGuncelle(string ozellik)
    {
        var vm = KartGec;
        if (vm == null)
        {
            return;
        }

        bool hepsi = string.IsNullOrEmpty(ozellik);

        if (hepsi || ozellik == nameof(vm.Uc3dKullan))
        {
            uc3dKutusu.IsChecked = vm.Uc3dKullan;
        }
        if (hepsi || ozellik == nameof(vm.Cvv))
        {
            // Null strings become empty so the boxes never receive null.
            cvvKutusu.Text = vm.Cvv ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.Skt))
        {
            sktKutusu.Text = vm.Skt ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.KartNo))
        {
            kartNoKutusu.Text = vm.KartNo ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.KartSahibi))
        {
            kartSahibiKutusu.Text = vm.KartSahibi ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.Tutar))
        {
            tutarKutusu.Text = vm.Tutar ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.TutarVurgu))
        {
            tutarKutusu.BorderBrush = XamlHelpers.HataCerceveBrush(vm.TutarVurgu);
            tutarKutusu.BorderThickness = XamlHelpers.HataCerceveKalinlik(vm.TutarVurgu);
        }
        if (hepsi || ozellik == nameof(vm.TutarGecerli))
        {
            tutarAdimZemini.Background = XamlHelpers.AdimZemin(vm.TutarGecerli);
            tutarAdimNumarasi.Foreground = XamlHelpers.AdimYazi(vm.TutarGecerli);
            tutarAdimOnayi.Foreground = XamlHelpers.AdimYazi(vm.TutarGecerli);
            tutarAdimNumarasi.Visibility = XamlHelpers.InverseBoolToVisibility(vm.TutarGecerli);
            tutarAdimOnayi.Visibility = XamlHelpers.BoolToVisibility(vm.TutarGecerli);
        }
        if (hepsi || ozellik == nameof(vm.CariYukleniyor))
        {
            cariYukleniyorHalkasi.Visibility = XamlHelpers.BoolToVisibility(vm.CariYukleniyor);
        }
        if (hepsi || ozellik == nameof(vm.CariOnerileri))
        {
            // Detach from the old collection before attaching to the new one, so only the current
            // list's changes toggle visibility and the old list no longer calls back into this
            // page.
            if (izlenenCariOnerileri != null)
            {
                izlenenCariOnerileri.CollectionChanged -= CariOnerileri_CollectionChanged;
            }
            izlenenCariOnerileri = vm.CariOnerileri as INotifyCollectionChanged;
            if (izlenenCariOnerileri != null)
            {
                izlenenCariOnerileri.CollectionChanged += CariOnerileri_CollectionChanged;
            }
            // With a null collection the visibility is left as it was, but ItemsSource is still
            // cleared.
            if (vm.CariOnerileri != null)
            {
                cariOneriListesi.Visibility = XamlHelpers.CountToVisibility(vm.CariOnerileri.Count);
            }
            cariOneriListesi.ItemsSource = vm.CariOnerileri;
        }
        if (hepsi || ozellik == nameof(vm.CariBulunamadi))
        {
            cariBulunamadiYazisi.Visibility = XamlHelpers.BoolToVisibility(vm.CariBulunamadi);
        }
        if (hepsi || ozellik == nameof(vm.CariSecildi))
        {
            cariSecimPaneli.Visibility = XamlHelpers.BoolToVisibility(vm.CariSecildi);
            // When CariSecildi is true the selection panel and check mark show and the number
            // hides; when it is false the reverse holds.
            cariAdimOnayi.Visibility = XamlHelpers.BoolToVisibility(vm.CariSecildi);
            cariAdimZemini.Background = XamlHelpers.AdimZemin(vm.CariSecildi);
            cariAdimNumarasi.Foreground = XamlHelpers.AdimYazi(vm.CariSecildi);
            cariAdimOnayi.Foreground = XamlHelpers.AdimYazi(vm.CariSecildi);
            cariAdimNumarasi.Visibility = XamlHelpers.InverseBoolToVisibility(vm.CariSecildi);
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeSatiriVar))
        {
            cariBakiyeSatiri.Visibility = XamlHelpers.BoolToVisibility(vm.CariBakiyeSatiriVar);
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeEtiket))
        {
            cariBakiyeEtiketi.Text = vm.CariBakiyeEtiket ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeDugmeVar))
        {
            cariBakiyeDugmesi.Visibility = XamlHelpers.BoolToVisibility(vm.CariBakiyeDugmeVar);
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeDugmeAktif))
        {
            // Only the opacity reflects whether the button is active; enabling follows from the
            // bound Command, not from this value.
            cariBakiyeDugmesi.Opacity = XamlHelpers.BakiyeDugmeOpakligi(vm.CariBakiyeDugmeAktif);
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeDurum))
        {
            cariBakiyeDugmesi.Background = XamlHelpers.BakiyeDugmeZemin(vm.CariBakiyeDurum);
            cariBakiyeDugmesi.BorderBrush = XamlHelpers.BakiyeDugmeKenar(vm.CariBakiyeDurum);
            cariBakiyeTutari.Foreground = XamlHelpers.BakiyeBrush(vm.CariBakiyeDurum);
            cariBakiyeEtiketi.Foreground = XamlHelpers.BakiyeBrush(vm.CariBakiyeDurum);
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeIpucuVar))
        {
            cariBakiyeIpucu.Visibility = XamlHelpers.BoolToVisibility(vm.CariBakiyeIpucuVar);
        }
        if (hepsi || ozellik == nameof(vm.CariBakiyeTutarMetni))
        {
            cariBakiyeTutari.Text = vm.CariBakiyeTutarMetni ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.CariSecimDetay))
        {
            // A null detail leaves the visibility as it was and only clears the text.
            if (vm.CariSecimDetay != null)
            {
                cariSecimDetayYazisi.Visibility = XamlHelpers.StringToVisibility(vm.CariSecimDetay);
            }
            cariSecimDetayYazisi.Text = vm.CariSecimDetay ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.CariBulunamadiMetni))
        {
            cariBulunamadiYazisi.Text = vm.CariBulunamadiMetni ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.CariAramaMetni))
        {
            // When the text actually changes, writing it here also fires the search box callback,
            // which sends the same value back to CariAramaMetni once kartGecBaglandi is true.
            cariAramaKutusu.Text = vm.CariAramaMetni ?? string.Empty;
        }
        if (hepsi || ozellik == nameof(vm.CariVurgu))
        {
            cariAramaKutusu.BorderBrush = XamlHelpers.HataCerceveBrush(vm.CariVurgu);
            cariAramaKutusu.BorderThickness = XamlHelpers.HataCerceveKalinlik(vm.CariVurgu);
        }
    }
}
