/*
 * Builds the customer account page's sections in code and keeps them in step with the view model.
 * Each section is a readonly control field. BaglamalariGuncelle reads boolean flags from ViewModel
 * and turns them into Visibility or IsEnabled values on those fields. Grid_KeyDown maps the Enter,
 * F9 and F5 keys to the view model's create and list-reload operations and to a tab switch.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System.Windows.Input;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.System;

namespace MineDor.Desktop.Views;

/// <summary>Müşteri Hesap sayfası — cari arama + mevcut/yeni hesap + panel & srmrk.</summary>
public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    /// <summary>
    /// Every control is created here with new() and the fields are readonly, so they are never null
    /// and BaglamalariGuncelle can set their properties without checks.
    /// </summary>
    private readonly SelectorBar sekmeCubugu = new();
    private readonly StackPanel listeSekmesiPaneli = new();
    private readonly StackPanel hesapAcSekmesiPaneli = new();
    private readonly Border sonucKutusu = new();
    private readonly Button sonucListedenButonu = new();
    private readonly Border sonucGrKutusu = new();
    private readonly TextBlock formBasligi = new();
    private readonly TextBox formKutusu = new();
    private readonly ProgressRing aramaHalkasi = new();
    private readonly Border onerilerKutusu = new();
    private readonly Border seciliCariKutusu = new();
    private readonly StackPanel srmrkSecimPaneli = new();
    private readonly Border gorulecekCarilerKutusu = new();
    private readonly StackPanel kullaniciAdiPaneli = new();
    private readonly StackPanel personelCakismasiPaneli = new();
    private readonly StackPanel unvanUyumsuzPaneli = new();
    private readonly Border mevcutHesaplarKutusu = new();
    private readonly Button hesapAcButonu = new();
    private readonly ProgressRing olusturmaHalkasi = new();
    private readonly Button personelOneriButonu = new();
    private readonly TextBox oneriMetinKutusu = new();
    private readonly ItemsControl gorulecekCarilerListesi = new();
    private readonly TextBlock srmrkDurumMetni = new();
    private readonly Button srmrkTekrarDeneButonu = new();
    private readonly Border srmrkListeKutusu = new();
    private readonly Button merkeziDegistirButonu = new();
    private readonly Border seciliCariGrKutusu = new();
    private readonly TextBlock listeBosMetni = new();
    private readonly Button listeYenileButonu = new();

    /// <summary>Sayfa durumuna göre bölümlerin görünürlüğünü ve etkinliğini günceller.</summary>
    private void BaglamalariGuncelle()
    {
        // With no view model attached there are no flags to read, so every control keeps its
        // current visibility and enabled state until a later call.
        if (ViewModel is not { } model) return;

        // Each line reads one model flag and writes one control, independently of the others. The
        // order of the lines is therefore free, and several sections can be visible at once
        // whenever their flags are true together.
        sekmeCubugu.Visibility = XamlHelpers.BoolToVisibility(model.SekmelerGoster);
        listeSekmesiPaneli.Visibility = XamlHelpers.BoolToVisibility(model.ListeSekmesi);
        hesapAcSekmesiPaneli.Visibility = XamlHelpers.BoolToVisibility(model.HesapAcSekmesi);
        sonucKutusu.Visibility = XamlHelpers.BoolToVisibility(model.SonucVar);
        sonucListedenButonu.Visibility = XamlHelpers.BoolToVisibility(model.SonucListeden);
        sonucGrKutusu.Visibility = XamlHelpers.BoolToVisibility(model.SonucGrMi);
        formBasligi.Visibility = XamlHelpers.BoolToVisibility(model.FormGoster);
        // The form header and the form box read the same FormGoster flag, so they always appear
        // and hide together.
        formKutusu.Visibility = XamlHelpers.BoolToVisibility(model.FormGoster);
        aramaHalkasi.Visibility = XamlHelpers.BoolToVisibility(model.Araniyor);
        onerilerKutusu.Visibility = XamlHelpers.BoolToVisibility(model.OnerilerGoster);
        seciliCariKutusu.Visibility = XamlHelpers.BoolToVisibility(model.CariSecildi);
        srmrkSecimPaneli.Visibility = XamlHelpers.BoolToVisibility(model.SrmrkSecimiBekliyor);
        gorulecekCarilerKutusu.Visibility = XamlHelpers.BoolToVisibility(model.GorulecekCarilerGoster);
        kullaniciAdiPaneli.Visibility = XamlHelpers.BoolToVisibility(model.KullaniciAdiAdimiGoster);
        personelCakismasiPaneli.Visibility = XamlHelpers.BoolToVisibility(model.PersonelCakismasi);
        unvanUyumsuzPaneli.Visibility = XamlHelpers.BoolToVisibility(model.UnvanUyumsuzGoster);
        mevcutHesaplarKutusu.Visibility = XamlHelpers.BoolToVisibility(model.MevcutHesaplarVar);
        hesapAcButonu.Visibility = XamlHelpers.BoolToVisibility(model.HesapAcGoster);
        olusturmaHalkasi.Visibility = XamlHelpers.BoolToVisibility(model.Olusturuluyor);
        personelOneriButonu.Visibility = XamlHelpers.BoolToVisibility(model.PersonelOneriGoster);
        // This line toggles IsEnabled instead of hiding the control. While OneriYukleniyor is
        // true, the suggestion text box stays visible but cannot be edited. It becomes editable
        // again once the flag turns false.
        oneriMetinKutusu.IsEnabled = XamlHelpers.Not(model.OneriYukleniyor);
        gorulecekCarilerListesi.Visibility = XamlHelpers.BoolToVisibility(model.GorulecekCarilerListeVar);
        srmrkDurumMetni.Visibility = XamlHelpers.BoolToVisibility(model.SrmrkDurumGoster);
        srmrkTekrarDeneButonu.Visibility = XamlHelpers.BoolToVisibility(model.SrmrkTekrarDeneGoster);
        srmrkListeKutusu.Visibility = XamlHelpers.BoolToVisibility(model.SrmrkListeGoster);
        merkeziDegistirButonu.Visibility = XamlHelpers.BoolToVisibility(model.MerkeziDegistirGoster);
        seciliCariGrKutusu.Visibility = XamlHelpers.BoolToVisibility(model.SeciliCariGrMi);
        listeBosMetni.Visibility = XamlHelpers.BoolToVisibility(model.ListeBosGoster);
        // The refresh button is disabled while ListeYukleniyor is true, so it cannot start a
        // second list load until the flag turns false.
        listeYenileButonu.IsEnabled = XamlHelpers.Not(model.ListeYukleniyor);
    }

    /// <summary>
    /// Handles key presses on the page's grid. Keys other than Enter, F9 and F5 fall through every
    /// branch and do nothing.
    /// </summary>
    private void Grid_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
            _ = ViewModel.OlusturAsync();
        else if (e.Key == VirtualKey.F9)
            SekmeCubugu.SelectedItem = SekmeHesapAc;
        else if (e.Key == VirtualKey.F5)
            _ = ViewModel.ListeYukleAsync(zorla: true);
    }
}
