/*
 * Keeps this page's element visibility, brushes and border settings in step with the view model's
 * state flags. On Loading, the handler drops any earlier subscription, subscribes to the current
 * ViewModel's PropertyChanged event and refreshes once. On unload, it unsubscribes. Every property
 * change reruns one full refresh that reads all flags from ViewModel.
 */
namespace MineDor.Desktop.Views;

using System.ComponentModel;
using System.Text.Json;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

public sealed partial class TeklifOlusturPage : Page
{
    /// <summary>
    /// Holds the instance that was subscribed to, so unsubscribing detaches from that same object
    /// even if ViewModel has changed since. It is null when nothing is subscribed.
    /// </summary>
    private TeklifOlusturViewModel? izlenenViewModel;

    private void Sayfa_Loading(FrameworkElement sender, object args)
    {
        // Dropping any earlier subscription first stops a repeated Loading from attaching the
        // handler twice, which would run every refresh twice.
        IzlemeyiBirak();
        izlenenViewModel = ViewModel;
        if (izlenenViewModel != null)
        {
            izlenenViewModel.PropertyChanged += IzlenenViewModel_PropertyChanged;
        }
        // Refreshes immediately so the view shows any state that was set before the subscription.
        GorunumleriGuncelle();
    }

    private void Sayfa_Unloaded(object sender, RoutedEventArgs e)
    {
        IzlemeyiBirak();
    }

    private void IzlemeyiBirak()
    {
        if (izlenenViewModel != null)
        {
            izlenenViewModel.PropertyChanged -= IzlenenViewModel_PropertyChanged;
            izlenenViewModel = null;
        }
    }

    private void IzlenenViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The property name is ignored, so any change reruns the whole refresh.
        GorunumleriGuncelle();
    }

    private void GorunumleriGuncelle()
    {
        var vm = ViewModel;
        // With no view model, every element keeps its current settings.
        if (vm == null)
        {
            return;
        }

        // These three share one value, so they show only while CariSecildi is false. This is the
        // opposite of the two selected-item elements below.
        var cariSecilmediGorunumu = XamlHelpers.InverseBoolToVisibility(vm.CariSecildi);
        CariAramaPaneli.Visibility = cariSecilmediGorunumu;
        CariBosDurumKutusu.Visibility = cariSecilmediGorunumu;
        CariSecinMetni.Visibility = cariSecilmediGorunumu;

        var cariSecildiGorunumu = XamlHelpers.BoolToVisibility(vm.CariSecildi);
        SeciliCariKarti.Visibility = cariSecildiGorunumu;
        SeciliCariMetni.Visibility = cariSecildiGorunumu;

        CariOneriKutusu.Visibility = XamlHelpers.BoolToVisibility(vm.CariOneriKutusuAcik);
        IskontoSatiri.Visibility = XamlHelpers.BoolToVisibility(vm.IskontoVar);
        CariOneriBekleniyorMetni.Visibility = XamlHelpers.BoolToVisibility(vm.CariOneriBekleniyor);
        CariSonucYokMetni.Visibility = XamlHelpers.BoolToVisibility(vm.CariSonucYok);
        StokYenilemePaneli.Visibility = XamlHelpers.BoolToVisibility(vm.StoklarYenileniyor);
        BosSatirKutusu.Visibility = XamlHelpers.InverseBoolToVisibility(vm.SatirVar);
        GrRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.SeciliCariGr);

        var baglanti = vm.Baglanti;
        // When Baglanti is null, the note box and continuation button keep their previous
        // visibility.
        if (baglanti != null)
        {
            BaglantiNotuKutusu.Visibility = XamlHelpers.BoolToVisibility(baglanti.Var);
            BaglantiDevamiButonu.Visibility = XamlHelpers.BoolToVisibility(baglanti.Kisaltildi);
        }

        SeciliCariPlasiyerMetni.Visibility = XamlHelpers.BoolToVisibility(vm.SeciliCariPlasiyerVar);
        SeciliCariAyracMetni.Visibility = XamlHelpers.BoolToVisibility(vm.SeciliCariAyracVar);
        SeciliCariBakiyeMetni.Foreground = XamlHelpers.BakiyeBrush(vm.SeciliCariBakiyeDurumu);
        SeciliCariBakiyeMetni.Visibility = XamlHelpers.BoolToVisibility(vm.SeciliCariBakiyeVar);

        CariOnceUyariPaneli.Visibility = XamlHelpers.BoolToVisibility(vm.CariOnceUyarisi);
        // The one CariOnceUyarisi flag drives both the warning panel and this frame's error brush
        // and thickness.
        CariAramaCercevesi.BorderBrush = XamlHelpers.HataCerceveBrush(vm.CariOnceUyarisi);
        CariAramaCercevesi.BorderThickness = XamlHelpers.HataCerceveKalinlik(vm.CariOnceUyarisi);

        CariAramaHalkasi.Visibility = XamlHelpers.BoolToVisibility(vm.CariAraniyor);
        KaydetHalkasi.Visibility = XamlHelpers.BoolToVisibility(vm.Kaydediliyor);
        KaydetIkonu.Visibility = XamlHelpers.InverseBoolToVisibility(vm.Kaydediliyor);
        EvrakNoRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.EvrakNoVar);
        YeniTeklifButonu.Visibility = XamlHelpers.InverseBoolToVisibility(vm.DuzenlemeModu);
    }
}
