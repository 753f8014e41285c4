/*
 * Shows a day calendar in a confirm/cancel dialog and passes the picked day to Gecilen only on
 * confirm.
 */
using System;
using MineDor.Desktop.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Zaman;

namespace MineDor.Desktop.Views;

public sealed partial class SanalPosEkranPage : Page
{
private async void GunSec_Click(object sender, RoutedEventArgs e)
{
    var bugun = TrZaman.Bugun();
    var gun = new GunTakvimi(
        bugun, null,
        Gecilen.Gun is { } g1 ? DateOnly.FromDateTime(g1.LocalDateTime.Date) : null);
    // The calendar scrolls rather than growing past 520.
    var scroll = new ScrollViewer { MaxHeight = 520, Content = gun };

    var dlg = new ContentDialog
    {
        Title = "Gün seç",
        Content = scroll,
        PrimaryButtonText = "Seç", CloseButtonText = "Vazgeç",
        DefaultButton = ContentDialogButton.Primary,
        XamlRoot = XamlRoot,
    };
    DiyalogStili.ButonDili(dlg, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
    // Cancelling or dismissing leaves the day unchanged.
    if (await dlg.ShowAsync() == ContentDialogResult.Primary)
        await Gecilen.GunSecAsync(gun.Secili);
}
}
