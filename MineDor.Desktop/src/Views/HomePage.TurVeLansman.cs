/*
 * Runs the one-time help dialogs shown on the home page and handles the sign-out and
 * forget-account commands. A single handler awaits the release notes, the maintenance tour and the
 * portal launch notice in turn, so only one dialog is on screen at a time. Two page flags guard
 * against re-entry. The portal check also reads the tour flag, so the two dialogs cannot overlap.
 * Each help dialog is marked as seen in the feature hint store after it closes, whatever button
 * was pressed.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.UI;
using Windows.UI.Text;

namespace MineDor.Desktop.Views;

/// <summary>
/// Giriş ekranı — kompakt KPI şeridi + patron özeti paneli + kâğıt bitti zili.
/// </summary>
public sealed partial class HomePage : Page
{
    /// <summary>
    /// The awaits run in a fixed order. By the time the portal check runs, the tour's finally block
    /// has already cleared its flag.
    /// </summary>
    private async void YeniBakimTuruniGoster(object sender, RoutedEventArgs e)
    {
        // Sürüm notları önce; yardım katmanı sayfayı asla patlatmamalı.
        try { await YenilikleriGosterAsync(); }
        catch (Exception) { }
        await YeniBakimTuruniGosterAsync();
        await PortalLansmaniGosterAsync();
    }

    /// <summary>
    /// If the notice has not been seen yet, the handler stays attached to
    /// MusteriHesapErisim.Degisti until the notice is shown. This happens even when the Core rule
    /// declines to show it now.
    /// </summary>
    private async Task PortalLansmaniGosterAsync()
    {
        // Stops a second notice from opening while one is already awaiting ShowAsync.
        if (_lansmanGosteriliyor) return;
        var store = App.Services.GetRequiredService<IFeatureHintStore>();
        var rol = App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol;

        // Portal lansman bildirimi: tek seferlik; karar Core'daki
        // RolKapilari.PortalLansmaniGosterilmeli'de. Yenilik diyaloğu
        // açıkken çakışmasın diye gösterilmez.
        var goruldu = store.GorulduMu("duyuru_portal_lansman");
        if (!goruldu && RolKapilari.MusteriHesabiErisimi(rol))
        {
            // Detaching before attaching keeps one subscription when this method runs repeatedly.
            MusteriHesapErisim.Degisti -= PortalDurumuDegisti;
            MusteriHesapErisim.Degisti += PortalDurumuDegisti;
        }
        if (!RolKapilari.PortalLansmaniGosterilmeli(
                rol,
                MusteriHesapErisim.HerkeseAcik,
                goruldu,
                _yenilikDialoguAcik)) return;

        _lansmanGosteriliyor = true;
        try
        {
            var dialog = MineDor.Desktop.Controls.PortalLansmanDialog.Olustur(XamlRoot);
            var sonuc = await dialog.ShowAsync();
            // The notice is marked seen after any close, including Close. If ShowAsync throws, it
            // is not marked, so it is tried again on the next call.
            store.GorulduOlarakIsaretle("duyuru_portal_lansman");
            // Once the notice is marked seen, the page no longer listens for access changes.
            MusteriHesapErisim.Degisti -= PortalDurumuDegisti;
            // Only the primary button opens the customer account page. Any other result just
            // closes the notice.
            if (sonuc == ContentDialogResult.Primary)
                App.Services.GetRequiredService<INavigationService>().Navigate<MusteriHesapPage>();
        }
        catch (Exception)
        {
            // Yardım katmanı sayfayı asla patlatmamalı.
        }
        finally { _lansmanGosteriliyor = false; }
    }

    /// <summary>Yenilik turu: Core'un kararıyla bir kez gösterilir;
    /// gösterilme ile "görüldü" işaretleme birlikte.</summary>
    public async System.Threading.Tasks.Task YeniBakimTuruniGosterAsync()
    {
        // This flag is also passed to the portal launch check, so the two dialogs never overlap.
        if (_yenilikDialoguAcik) return;
        var store = App.Services.GetRequiredService<IFeatureHintStore>();
        if (!MineDor.Core.FeatureTourProgram.YeniBakimTuruGosterilmeli(
                App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol,
                store.GorulduMu(MineDor.Core.FeatureTourProgram.GorulduAnahtari),
                eniyiAralikVarMi: false)) return;

        _yenilikDialoguAcik = true;
        try
        {
            var dialog = YeniBakimTuruDialog.Olustur(XamlRoot);
            await dialog.ShowAsync();
            // As with the portal notice, the tour is marked seen after any close, but not if
            // showing it throws.
            store.GorulduOlarakIsaretle(MineDor.Core.FeatureTourProgram.GorulduAnahtari);
        }
        catch (Exception)
        {
            // Yardım katmanı sayfayı asla patlatmamalı.
        }
        finally { _yenilikDialoguAcik = false; }
    }

    private async void Cikis_Click(object sender, RoutedEventArgs e)
    {
        // The default button is Close, so accepting the default cancels. Any result other than
        // Primary aborts.
        var onay = new ContentDialog
        {
            Title = "Çıkış Yap",
            Content = "Oturumunuz kapatılacak. Şifreniz bu cihazda kayıtlı kaldığı " +
                      "için uygulamayı tekrar açtığınızda otomatik giriş yapılır.",
            PrimaryButtonText = "Çıkış Yap",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        if (await DiyalogStili.ButonDili(onay, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync()
            != ContentDialogResult.Primary)
            return;

        // The logout is awaited before navigating, so the login page opens only after the session
        // has been closed.
        await App.Services.GetRequiredService<IAuthService>().LogoutAsync();
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<LoginPage>();
    }

    private async void HesabiUnut_Click(object sender, RoutedEventArgs e)
    {
        var onay = new ContentDialog
        {
            Title = "Hesabı bu cihazda unut",
            Content = "Kayıtlı şifreniz bu cihazdan kalıcı olarak silinecek. " +
                      "Uygulamayı tekrar açtığınızda elle giriş yapmanız gerekir.",
            PrimaryButtonText = "Unut",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        if (await DiyalogStili.ButonDili(onay, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync()
            != ContentDialogResult.Primary)
            return;

        // The saved credentials are removed before the app returns to the login page, unlike
        // Cikis_Click, which keeps them.
        await App.Services.GetRequiredService<IAuthService>().ForgetThisDeviceAsync();
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<LoginPage>();
    }
}
