/*
 * Shows a modal dialog when the due-term box is tapped, letting the user save a day count, cancel,
 * or reset to the default. The outcome goes to the view model through VadeGunAyarla: a number on
 * save, or null on reset.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using MineDor.Desktop.Controls;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>Vade kutusu tıklanınca vade diyaloğu açılır; "Varsayılana dön" vadeyi sıfırlar.</summary>
    private async void VadeKutusuTiklandi(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
    {
        // A tap on a read-only surface opens nothing.
        if (!Vm.Duzenlenebilir)
            return;
        var vadeKutusu = new TextBox
        {
            Header = "Gün sayısı (0–180). 0 = PEŞİN.",
            Text = Vm.VadeDialogBaslangic()?.ToString() ?? string.Empty,
        };
        // Selecting all on focus lets a new number replace the current one without clearing it
        // first.
        vadeKutusu.GotFocus += (s, _) => ((TextBox)s).SelectAll();
        var varsayilana = new HyperlinkButton { Content = "Varsayılana dön", Padding = new Thickness(0), FontSize = 12 };
        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(vadeKutusu);
        panel.Children.Add(varsayilana);
        bool varsayilanaDon = false;
        var dialog = DiyalogStili.ButonDili(
            new ContentDialog { Title = "Vade", Content = panel, PrimaryButtonText = "Kaydet", CloseButtonText = "İptal", DefaultButton = ContentDialogButton.Primary, XamlRoot = XamlRoot },
            DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // Hide makes ShowAsync return as if nothing was pressed, so this flag is the only way to
        // tell the reset link apart from cancel.
        varsayilana.Click += (_, __) => { varsayilanaDon = true; dialog.Hide(); };
        var sonuc = await dialog.ShowAsync();
        // Checked before the result because a reset also ends with a non-primary result and would
        // otherwise be lost as a cancel.
        if (varsayilanaDon) { Vm.VadeGunAyarla(null); return; }
        if (sonuc != ContentDialogResult.Primary) return;
        // Bad input is silently dropped: " 30 " saves 30, while "200", "-1" or "abc" leave the
        // term unchanged.
        if (int.TryParse(vadeKutusu.Text.Trim(), out var gun) && gun is >= 0 and <= 180)
            Vm.VadeGunAyarla(gun);
    }
}
