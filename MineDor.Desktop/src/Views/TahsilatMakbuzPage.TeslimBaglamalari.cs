/*
 * Keeps the visibility of the cash-handover status elements in step with the handover-tracking
 * view model. TeslimBaglamalariniKur subscribes to its PropertyChanged and then applies the
 * current state once, so the elements are right before any change arrives. Each notification
 * reruns the full refresh, whichever property changed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;
using Windows.Foundation;
using Windows.Foundation.Collections;
using CommunityToolkit.WinUI.UI.Controls;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace MineDor.Desktop.Views;

/// <summary>
/// Plasiyer Tahsilat Makbuzu sayfası — kasa teslim formu + kesim + bildirim
/// + teslim takibi ana ekranı.
/// </summary>
public sealed partial class TahsilatMakbuzPage : Page
{
    /// <summary>
    /// These forward to ViewModel on every read, so they reflect whatever sub view models it holds
    /// at that moment.
    /// </summary>
    public TeslimTakibiViewModel Teslim => ViewModel.Teslim;
    public TahsilatMakbuzKesViewModel Kes => ViewModel.Kes;
    public TahsilatBildirimViewModel Bildirim => ViewModel.Bildirim;
    public TahsilatMakbuzViewModel ViewModel { get; } =
        App.Services.GetRequiredService<TahsilatMakbuzViewModel>();

    /// <summary>
    /// True when either permission flag is set on the logged-in user.
    /// </summary>
    public bool BildirimYetkisi => _login.Yetki.TahsilatBildirim || _login.Yetki.PrimVerebilir;

    /// <summary>Kasa teslim durumunu gösteren alan öğeleri.</summary>
    private readonly Border _kasamKarti = new();
    /// <summary>
    /// Created in code. Only TeslimGorunurlukleriniGuncelle sets their visibility.
    /// </summary>
    private readonly HataSeridi _kasaHataSeridi = new();
    private readonly ProgressRing _kasaBekliyorHalkasi = new();
    private readonly Border _teslimHataKarti = new();
    private readonly BayatVeriSeridi _teslimBayatSeridi = new();

    private void TeslimBaglamalariniKur()
    {
        var teslim = Teslim;
        if (teslim is not null)
        {
            // The handler ignores the property name, so any change refreshes all five elements.
            teslim.PropertyChanged += (_, _) => TeslimGorunurlukleriniGuncelle();
        }

        // Initial sync, because no PropertyChanged fires for values that are already set.
        TeslimGorunurlukleriniGuncelle();
    }

    private void TeslimGorunurlukleriniGuncelle()
    {
        var teslim = Teslim;
        if (teslim is null)
        {
            // With no tracking model, the elements keep their current visibility.
            return;
        }

        _kasamKarti.Visibility = XamlHelpers.BoolToVisibility(teslim.KasamVar);
        _kasaHataSeridi.Visibility = XamlHelpers.BoolToVisibility(teslim.KasaHataVar);
        _kasaBekliyorHalkasi.Visibility = XamlHelpers.BoolToVisibility(teslim.KasaBekliyor);
        // The error card follows the message text rather than a boolean flag.
        _teslimHataKarti.Visibility = XamlHelpers.StringToVisibility(teslim.ErrorMessage);
        _teslimBayatSeridi.Visibility = XamlHelpers.BoolToVisibility(teslim.BayatUyari);
    }
}
