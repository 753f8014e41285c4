// Tahsilat Makbuzu Detay sayfası.
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using MineDor.Desktop;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Tahsilat makbuzu detay sayfası — ViewModel arayüzünden alan bağlantısı.</summary>
public sealed partial class TahsilatMakbuzDetayPage : Page
{
    /// <summary>Detay sayfasının ana görünüm modeli.</summary>
    public TahsilatMakbuzDetayViewModel ViewModel { get; }

    private readonly TextBlock _tipMetni = new();
    private readonly TextBlock _seriMetni = new();
    private readonly TextBlock _baslikMetni = new();
    private readonly TextBlock _cariKodMetni = new();
    private readonly TextBlock _srmrkKoduUstMetni = new();
    private readonly TextBlock _tutarMetni = new();
    private readonly Border _iptalRozeti = new();
    private readonly Border _mikrodaYokRozeti = new();
    private readonly TextBlock _mikrodaYokMesaji = new();
    private readonly Border _teslimRozeti = new();
    private readonly TextBlock _teslimMetni = new();
    private readonly Run _teslimAlanAdi = new();
    private readonly Run _teslimTarihi = new();
    private readonly TextBlock _kesideyeriMetni = new();
    private readonly TextBlock _borcluMetni = new();
    private readonly TextBlock _subeMetni = new();
    private readonly StackPanel _bankaSatiri = new();
    private readonly TextBlock _bankaEtiketi = new();
    private readonly TextBlock _bankaMetni = new();
    private readonly StackPanel _grPaneli = new();
    private readonly TextBlock _saticiKoduMetni = new();
    private readonly TextBlock _srmrkKoduMetni = new();
    private readonly TextBlock _baglantiSartiMetni = new();
    private readonly TextBlock _baglantiSartiAltSatir = new();
    private readonly TextBlock _baglantiSartiYokMetni = new();
    private readonly Button _baglantiSartiDugmesi = new();
    private readonly TextBlock _baglantiSartiDugmeMetni = new();

    /// <summary>Detay sayfasını başlatır ve görünüm modelini yükler.</summary>
    public TahsilatMakbuzDetayPage()
    {
        // InitializeComponent runs first so that the Content assignment below replaces whatever
        // the XAML markup set, leaving the code-built tree as the page's only content.
        InitializeComponent();

        // ViewModel is assigned before the change subscription and the first refresh because
        // MakbuzAlanlariniGuncelle reads it on every call.
        ViewModel = AppServices.OlusturTahsilatMakbuzDetayViewModel();
        Content = OlusturMakbuzIcerigi();
        // The page subscribes only when the view model implements INotifyPropertyChanged;
        // otherwise the fields are filled once by the call below and never refreshed. Any property
        // change, whatever its name, refreshes every field.
        if (ViewModel is INotifyPropertyChanged bildirim)
        {
            bildirim.PropertyChanged += (_, _) => MakbuzAlanlariniGuncelle();
        }
        // The first fill runs before any change event arrives; while Detay is still null, every
        // detail-backed text becomes an empty string.
        MakbuzAlanlariniGuncelle();
        // Loading is deferred until the page is in the visual tree, and OnuYukle runs again each
        // time Loaded is raised.
        Loaded += (_, _) => ViewModel.OnuYukle();
    }

    /// <summary>
    /// Builds the control tree once from the readonly fields, so later refreshes only change texts,
    /// brushes and visibility in place, never the structure.
    /// </summary>
    private UIElement OlusturMakbuzIcerigi()
    {
        // The inline order gives "name · date"; the two Runs are kept as fields so a refresh can
        // change their text without rebuilding the Inlines collection.
        _teslimMetni.Inlines.Add(_teslimAlanAdi);
        _teslimMetni.Inlines.Add(new Run { Text = " · " });
        _teslimMetni.Inlines.Add(_teslimTarihi);

        // Badge and fallback texts are fixed here; the refresh method changes only their
        // visibility.
        _teslimRozeti.Child = new TextBlock { Text = "Teslim alındı" };
        _iptalRozeti.Child = new TextBlock { Text = "İptal" };
        _mikrodaYokRozeti.Child = new TextBlock { Text = "Muhasebede yok" };
        _baglantiSartiYokMetni.Text = "Bağlantı şartı yok";
        // The button's content is a field-held TextBlock so its caption can be rewritten on each
        // refresh.
        _baglantiSartiDugmesi.Content = _baglantiSartiDugmeMetni;

        // The bank label and value sit side by side, and the whole row is shown or hidden
        // together.
        _bankaSatiri.Orientation = Orientation.Horizontal;
        _bankaSatiri.Spacing = 8;
        _bankaSatiri.Children.Add(_bankaEtiketi);
        _bankaSatiri.Children.Add(_bankaMetni);

        // The panel's visibility follows GrMu, while each child's visibility follows its own
        // string.
        _grPaneli.Spacing = 4;
        _grPaneli.Children.Add(_saticiKoduMetni);
        _grPaneli.Children.Add(_srmrkKoduMetni);

        // The order of the children below is the on-screen order, from top to bottom inside one
        // scrolling vertical stack.
        return new ScrollViewer
        {
            Content = new StackPanel
            {
                Spacing = 12,
                Padding = new Thickness(24),
                Children =
                {
                    new StackPanel
                    {
                        // Header row holding the type, series and the three status badges in a
                        // single line.
                        Orientation = Orientation.Horizontal,
                        Spacing = 8,
                        Children = { _tipMetni, _seriMetni, _iptalRozeti, _mikrodaYokRozeti, _teslimRozeti }
                    },
                    _baslikMetni,
                    new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Spacing = 8,
                        Children = { _cariKodMetni, _srmrkKoduUstMetni }
                    },
                    _tutarMetni,
                    _mikrodaYokMesaji,
                    _teslimMetni,
                    _kesideyeriMetni,
                    _borcluMetni,
                    _subeMetni,
                    _bankaSatiri,
                    _grPaneli,
                    _baglantiSartiMetni,
                    _baglantiSartiAltSatir,
                    _baglantiSartiYokMetni,
                    _baglantiSartiDugmesi
                }
            }
        };
    }

    /// <summary>
    /// Rewrites every control from the current view model on each call, with no comparison against
    /// previous values; when Detay is null, each null-conditional read falls back to an empty
    /// string or false.
    /// </summary>
    private void MakbuzAlanlariniGuncelle()
    {
        var vm = ViewModel;
        var detay = vm.Detay;

        _tipMetni.Text = detay?.TipMetni ?? string.Empty;
        _seriMetni.Text = detay?.Seri ?? string.Empty;
        _baslikMetni.Text = detay?.Baslik ?? string.Empty;
        _cariKodMetni.Text = detay?.CariKod ?? string.Empty;
        _srmrkKoduUstMetni.Text = detay?.SrmrkKodu ?? string.Empty;

        _tutarMetni.Text = detay?.FormatlanmisTutar ?? string.Empty;
        // The brush depends only on TutarSoluk, so it is set even while Detay is null.
        _tutarMetni.Foreground = XamlHelpers.MakbuzTutarBrush(vm.TutarSoluk);

        // Badge visibility comes from view-model flags, not from Detay.
        _iptalRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.Iptal);
        _mikrodaYokRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.MikrodaYok);
        _mikrodaYokMesaji.Text = vm.MikrodaYokMesaji ?? string.Empty;
        _mikrodaYokMesaji.Visibility = XamlHelpers.StringToVisibility(vm.MikrodaYokMesaji);

        _teslimRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.TeslimRozetiGoster);
        // The delivery line shares the badge's flag, so the two appear and disappear together.
        _teslimMetni.Visibility = XamlHelpers.BoolToVisibility(vm.TeslimRozetiGoster);
        _teslimAlanAdi.Text = detay?.TeslimAlanAdi ?? string.Empty;
        _teslimTarihi.Text = detay?.TeslimT ?? string.Empty;

        _kesideyeriMetni.Text = detay?.Kesideyeri ?? string.Empty;
        // Text and visibility come from the same value, so the line's visibility follows exactly
        // what it displays.
        _kesideyeriMetni.Visibility = XamlHelpers.StringToVisibility(detay?.Kesideyeri);
        _borcluMetni.Text = detay?.Borclu ?? string.Empty;
        _borcluMetni.Visibility = XamlHelpers.StringToVisibility(detay?.Borclu);
        _subeMetni.Text = detay?.Sube ?? string.Empty;
        _subeMetni.Visibility = XamlHelpers.StringToVisibility(detay?.Sube);
        // The label comes from the view model, but the row's visibility depends only on Banka.
        _bankaEtiketi.Text = vm.BankaEtiket ?? string.Empty;
        _bankaMetni.Text = detay?.Banka ?? string.Empty;
        _bankaSatiri.Visibility = XamlHelpers.StringToVisibility(detay?.Banka);

        // With no detail, the null coalescing turns GrMu into false for the panel.
        _grPaneli.Visibility = XamlHelpers.BoolToVisibility(detay?.GrMu ?? false);
        _saticiKoduMetni.Text = detay?.SaticiKodu ?? string.Empty;
        _saticiKoduMetni.Visibility = XamlHelpers.StringToVisibility(detay?.SaticiKodu);
        // SrmrkKodu appears both in the top row and inside this panel.
        _srmrkKoduMetni.Text = detay?.SrmrkKodu ?? string.Empty;
        _srmrkKoduMetni.Visibility = XamlHelpers.StringToVisibility(detay?.SrmrkKodu);

        _baglantiSartiMetni.Text = vm.BaglantiSartiMetni ?? string.Empty;
        // Text and visibility come from separate view-model properties, so a text can be set while
        // its control stays hidden.
        _baglantiSartiMetni.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiSartiVar);
        _baglantiSartiAltSatir.Text = vm.BaglantiSartiAltSatir ?? string.Empty;
        _baglantiSartiAltSatir.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiSartiAltSatirVar);
        _baglantiSartiYokMetni.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiSartiYok);
        _baglantiSartiDugmesi.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiSartiDuzenlenebilir);
        // The automation name is the same string as the visible caption, so assistive tools read
        // the label that is shown.
        AutomationProperties.SetName(_baglantiSartiDugmesi, vm.BaglantiSartiDugmeMetni ?? string.Empty);
        _baglantiSartiDugmeMetni.Text = vm.BaglantiSartiDugmeMetni ?? string.Empty;
    }
}
