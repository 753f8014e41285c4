/*
 * Handles three home-page interactions: the prompt for a downloaded update, the what's-new dialog,
 * and clicks on home tiles. An update is either applied with a restart or left to install on exit,
 * depending on the button pressed. The what's-new dialog opens automatically once per new version,
 * tracked through settings keys, or on request; `_yenilikDialoguAcik` stays true while either kind
 * is open. A tile click passes a permission check, a missing-page check and a passive check, in
 * that order, before it navigates.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

public sealed partial class HomePage : Page
{
    private async Task GuncellemeHazirDiyaloguAsync(PendingUpdate update, IUpdateService svc)
    {
        // Prefer the XamlRoot of the main window's content and fall back to this page's own when
        // that content is missing.
        var root = (App.Window.Content as FrameworkElement)?.XamlRoot ?? this.XamlRoot;
        var dialog = new ContentDialog
        {
            Title = "Güncelleme hazır",
            Content = $"v{update.Version} indirildi. Kurulum için uygulamanın yeniden başlatılması gerekiyor.\n\nDaha Sonra derseniz güncelleme, uygulamayı kapattığınızda kendiliğinden kurulur.",
            PrimaryButtonText = "Yeniden Başlat",
            CloseButtonText = "Daha Sonra",
            DefaultButton = ContentDialogButton.Primary,
        };
        dialog.XamlRoot = root;
        var sonuc = await DiyalogStili.ButonDili(
            dialog,
            DiyalogRol.Onay,
            DiyalogRol.Notr,
            DiyalogRol.Vazgec).ShowAsync();
        // Any result other than Primary, including closing the dialog without choosing, defers
        // installation to exit.
        if (sonuc == ContentDialogResult.Primary)
            svc.ApplyAndRestart(update);
        else
            svc.ApplyOnExit(update);
    }

    private async Task YenilikleriGosterAsync()
    {
        var settings = App.Services.GetRequiredService<ISettingsStore>();
        var version = CurrentAppVersion();
        var seen = settings.Get(WhatsNewVersionKey);
        // For example, seen "1.2" and current "1.3" continues on to show the dialog, while seen
        // "1.3" stops here.
        if (seen == version) return;

        // The version is stored before the null check, so a first install records it and later
        // launches of the same version return early above.
        settings.Set(WhatsNewVersionKey, version);
        // İlk kurulumda (daha önce hiç sürüm görülmemişken) diyalog gösterilmez.
        if (seen is null) return;

        // The first-seen version and its Unix-millisecond timestamp are written only when the
        // stored first-seen version differs, so an existing record for this version is kept.
        if (settings.Get(WhatsNewIlkGorulmeVersionKey) != version)
        {
            settings.Set(WhatsNewIlkGorulmeVersionKey, version);
            settings.Set(WhatsNewIlkGorulmeAtKey, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString());
        }
        _yenilikDialoguAcik = true;

        // The flag is reset in finally, so an exception from ShowAsync cannot leave it set.
        try
        {
            await BuildWhatsNewDialog(version).ShowAsync();
        }
        finally { _yenilikDialoguAcik = false; }
    }

    /// <summary>
    /// Unlike the automatic path, this reads and writes no seen-version settings; after the dialog
    /// closes it refreshes the release-notes link and then awaits the portal launch.
    /// </summary>
    public async void YenilikleriGosterElleAsync()
    {
        _yenilikDialoguAcik = true;
        try
        {
            await BuildWhatsNewDialog(CurrentAppVersion()).ShowAsync();
        }
        finally { _yenilikDialoguAcik = false; }

        GuncelleSurumYenilikleriLinki();
        await PortalLansmaniGosterAsync();
    }

    private void SurumYenilikleri_Click(object sender, RoutedEventArgs e) => YenilikleriGosterElleAsync();

    private async void Kart_ItemClick(object sender, Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
    {
        if (e.ClickedItem is not Models.HomeTile tile) return;

        // Bu işleme yetkisi olmayan kullanıcı, hedef sayfa yerine "Yetkiniz Yok" sayfasına gider.
        var auth = App.Services.GetRequiredService<IAuthService>();
        // With no current user the comparison is false and nothing is blocked; this runs before
        // the missing-page check, so a blocked user reaches YetkiYokPage even for a tile without a
        // page.
        if (auth.CurrentUser?.EngellenenIslemler.Contains(tile.IslemId.Key()) == true)
        {
            App.Services.GetRequiredService<INavigationService>().Navigate<YetkiYokPage>();
            return;
        }

        // This check comes before the passive check, so a passive tile with no page gets the
        // "coming soon" message.
        if (tile.TargetPage is null)
        {
            var yakinda = new ContentDialog
            {
                Title = tile.Title,
                Content = "Bu özellik henüz Windows tarafına eklenmedi — yakında.",
                CloseButtonText = "Tamam",
            };
            yakinda.XamlRoot = this.XamlRoot;
            await yakinda.ShowAsync();
            return;
        }

        // Pasif kart açılmaz; nedenini söyleyen bir pencere gösterilir.
        if (tile.Pasif)
        {
            var pasif = new ContentDialog
            {
                Title = "Henüz açılmadı",
            };
            ((ContentControl)pasif).Content = tile.PasifAciklama ?? "Bu bölüm henüz kullanıma açılmadı.";
            pasif.CloseButtonText = "Tamam";
            pasif.XamlRoot = this.XamlRoot;
            await pasif.ShowAsync();
            return;
        }

        // The pricing tile is marked as seen only after it has passed every check above and is
        // about to navigate.
        if (tile.IslemId == IslemId.Fiyatlandirma)
            ViewModel.BeyazKagitGorulduIsaretle();

        App.Services.GetRequiredService<INavigationService>().Navigate(tile.TargetPage);
    }
}
