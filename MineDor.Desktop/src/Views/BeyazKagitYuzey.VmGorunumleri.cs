/*
 * Copies view model state onto named XAML elements by direct assignment rather than bindings.
 * SabitRenkleriUygula sets brushes that never depend on the view model. VmGorunumleriniUygula
 * reads flags from the view model, turns them into Visibility values through XamlHelpers, and
 * colors the status badge. Because values are copied once, the screen reflects view model changes
 * only when VmGorunumleriniUygula runs again.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Views;
using Windows.System;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    // Adı verilen öğeler (belgeYokAlani … degisiklikYokMetni) BeyazKagitYuzey.xaml'de tanımlıdır.

    public string KunyeTarih =>
        $"{BelgeTarih.Value:dd.MM.yyyy}   {BelgeTarih.Value:HH:mm}";

    /// <summary>
    /// Some elements colored here, such as mikroyaYazildiUyarisi and gibSonucUyariAlani, have their
    /// visibility set in VmGorunumleriniUygula, so their color and visibility are handled
    /// separately.
    /// </summary>
    private void SabitRenkleriUygula()
    {
        gibNumaraCipi.BorderBrush = FiyatlamaRenk.NotrCipCizgi();

        // The icon and the text receive the same brush object, so they always share one color.
        var notrCip = FiyatlamaRenk.NotrCip();
        gibNumaraCipIkonu.Foreground = notrCip;
        gibNumaraCipMetni.Foreground = notrCip;

        var basariZemin = FiyatlamaRenk.BasariZemin();
        mikroyaYazildiUyarisi.Background = basariZemin;
        gibSonucBasariAlani.Background = basariZemin;

        var elleZemin = FiyatlamaRenk.ElleZemin();
        yazilmamisUyarisi.Background = elleZemin;
        gibSonucUyariAlani.Background = elleZemin;

        // Both numbered icon/text pairs share one warning brush, just as the two success texts
        // below share one success brush.
        var uyari = FiyatlamaRenk.Uyari();
        uyariIkonu1.Foreground = uyari;
        uyariMetni1.Foreground = uyari;
        uyariIkonu2.Foreground = uyari;
        uyariMetni2.Foreground = uyari;

        var basari = FiyatlamaRenk.Basari();
        basariMetni1.Foreground = basari;
        basariMetni2.Foreground = basari;
    }

    private void VmGorunumleriniUygula()
    {
        // If Vm is null or of another type, nothing changes and every element keeps its previous
        // visibility and colors.
        if (Vm is not FiyatlandirmaViewModel vm)
        {
            return;
        }

        // Each element is set on its own and nothing here keeps areas exclusive, so whether
        // belgeYokAlani and icerikAlani can show together depends only on the view model's flags.
        belgeYokAlani.Visibility = XamlHelpers.BoolToVisibility(vm.BelgeYokGoster);
        ilkYuklemeAlani.Visibility = XamlHelpers.BoolToVisibility(vm.IlkYuklemeGoster);
        icerikAlani.Visibility = XamlHelpers.BoolToVisibility(vm.IcerikGoster);
        sistemeGonderildiUyarisi.Visibility = XamlHelpers.BoolToVisibility(vm.SistemeGonderildiUyarisi);
        lavaboUyarisi.Visibility = XamlHelpers.BoolToVisibility(vm.LavaboUyariGoster);
        baglantiUyarisi.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiUyariGoster);
        markaIskontoUyarisi.Visibility = XamlHelpers.BoolToVisibility(vm.MarkaIskontoUyariGoster);
        evrakAciklamaAlani.Visibility = XamlHelpers.BoolToVisibility(vm.EvrakAciklamaGoster);

        // One flag drives all three paper parts, so they always show or hide together; the four
        // kaydetOnayla areas below work the same way.
        var kagitGorunurlugu = XamlHelpers.BoolToVisibility(vm.KagitVar);
        kagitParcasi1.Visibility = kagitGorunurlugu;
        kagitParcasi2.Visibility = kagitGorunurlugu;
        kagitParcasi3.Visibility = kagitGorunurlugu;

        // This area follows the message value itself through MesajToVisibility instead of a bool
        // flag.
        bilgiMesajiAlani.Visibility = XamlHelpers.MesajToVisibility(vm.BilgiMesaji);
        belgeAraclari.Visibility = XamlHelpers.BoolToVisibility(vm.BelgeAraclariGoster);

        // The badge background and text color both come from DurumBasarili and RozetNotr, so they
        // change together.
        durumRozeti.Background = FiyatlamaRenk.RozetZemin(vm.DurumBasarili, vm.RozetNotr);
        durumRozetMetni.Foreground = FiyatlamaRenk.Rozet(vm.DurumBasarili, vm.RozetNotr);

        gibNumaraCipi.Visibility = XamlHelpers.BoolToVisibility(vm.GibNumaraBekleniyor);
        onaylaButonu.Visibility = XamlHelpers.BoolToVisibility(vm.OnaylaGoster);
        numaraOnayButonu.Visibility = XamlHelpers.BoolToVisibility(vm.NumaraOnayGoster);
        gibGonderButonu.Visibility = XamlHelpers.BoolToVisibility(vm.GibGonderGoster);
        gibGonderKirmiziButonu.Visibility = XamlHelpers.BoolToVisibility(vm.GibGonderKirmiziGoster);
        gibGonderMaviButonu.Visibility = XamlHelpers.BoolToVisibility(vm.GibGonderMaviGoster);
        aksiyonYokMetni.Visibility = XamlHelpers.BoolToVisibility(vm.AksiyonYokGoster);

        mikroyaYazildiUyarisi.Visibility = XamlHelpers.BoolToVisibility(vm.MikroyaYazildiUyarisi);
        yazilmamisUyarisi.Visibility = XamlHelpers.BoolToVisibility(vm.YazilmamisUyariGoster);
        gibSonucBasariAlani.Visibility = XamlHelpers.BoolToVisibility(vm.GibSonucBasariGoster);
        gibSonucUyariAlani.Visibility = XamlHelpers.BoolToVisibility(vm.GibSonucUyariGoster);

        var kaydetOnaylaGorunurlugu = XamlHelpers.BoolToVisibility(vm.KaydetOnaylaGoster);
        kaydetOnaylaAlani1.Visibility = kaydetOnaylaGorunurlugu;
        kaydetOnaylaAlani2.Visibility = kaydetOnaylaGorunurlugu;
        kaydetOnaylaAlani3.Visibility = kaydetOnaylaGorunurlugu;
        kaydetOnaylaAlani4.Visibility = kaydetOnaylaGorunurlugu;

        // These indicators show progress only as of this call, because nothing here reacts when
        // PdfYukleniyor or Kaydediliyor changes.
        pdfYukleniyorGostergesi.Visibility = XamlHelpers.BoolToVisibility(vm.PdfYukleniyor);
        kaydediliyorGostergesi.Visibility = XamlHelpers.BoolToVisibility(vm.Kaydediliyor);
        degisiklikYokMetni.Visibility = XamlHelpers.BoolToVisibility(vm.DegisiklikYokGoster);
    }
}
