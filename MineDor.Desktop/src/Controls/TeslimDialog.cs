/*
 * Shows a modal dialog for recording a handover. The dialog has a method picker, an amount box
 * that is cleaned up as the user types and warns when the amount is above the given net cash, and
 * a date picker. It returns a Sonuc only when the user confirms and the amount parses to a
 * positive value. Otherwise it returns null, and an unusable amount is also reported through the
 * hataBildir callback. Aciklama is always null in the result built here.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

internal static class TeslimDialog
{
    internal sealed record Sonuc(decimal Tutar, string Yontem, string? Aciklama, string TeslimTarihi);

    public static async Task<Sonuc?> GosterAsync(XamlRoot xamlRoot, decimal netNakit, Action<string> hataBildir)
    {
        var yontemCombo = new ComboBox
        {
            Header = "Teslim Yöntemi",
            ItemsSource = TeslimYontem.Hepsi.Select(TeslimYontem.Etiket).ToList(),
            SelectedIndex = 0,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };

        var tutarBox = new TextBox
        {
            Header = "Teslim edilen tutar (₺)",
            PlaceholderText = "0,00",
        };
        var uyari = new TextBlock
        {
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed,
        };
        // The warning keeps its default foreground unless this resource exists and is a Brush.
        if (Application.Current.Resources.TryGetValue("LorrelinAmber", out var rk) && rk is Brush marka)
            uyari.Foreground = marka;

        // 9 haneli sınır (999.999.999,99). Net nakdi aşan girdide uyarı gösterilir.
        tutarBox.TextChanged += (_, _) =>
        {
            var normal = TutarGirdi.Normalle(tutarBox.Text, 9);
            if (normal != tutarBox.Text)
            {
                // This shifts the caret back by the number of characters normalization removed.
                // For example, text "12a3" with the caret at 4 normalizes to "123", which puts the
                // caret at 3.
                var konum = tutarBox.SelectionStart - (tutarBox.Text.Length - normal.Length);
                tutarBox.Text = normal;
                tutarBox.SelectionStart = Math.Clamp(konum, 0, normal.Length);
                // Assigning Text raises TextChanged again, and that second pass computes the
                // warning on the normalized text.
                return;
            }
            var tutar = TutarGirdi.Ayristir(normal);
            // No warning is shown when net cash is zero or negative, or when the amount is empty
            // or not positive. The warning is informational only, since the confirm path does not
            // compare against netNakit.
            var fazla = tutar is > 0 && tutar > netNakit && netNakit > 0m;
            uyari.Text = fazla ? $"Kasadaki net nakitten ({TrBicim.Para(netNakit)}) fazla." : string.Empty;
            uyari.Visibility = fazla ? Visibility.Visible : Visibility.Collapsed;
        };

        var bugun = DateOnly.FromDateTime(DateTime.Today);
        var takvim = new GunTakvimi(bugun, KasaTarihPenceresi.AltSinir(bugun), null, "Tarih: ", 5, 18);

        var panel = new StackPanel
        {
            Spacing = 12,
            MinWidth = 340,
            Children = { yontemCombo, tutarBox, uyari, takvim },
        };

        var dialog = new ContentDialog
        {
            Title = "Teslim Ekle",
            Content = new ScrollViewer { MaxHeight = 520, Content = panel },
            PrimaryButtonText = "Ekle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        };

        // Any result other than Primary, such as pressing Vazgeç or dismissing the dialog, returns
        // null without validating anything.
        if (await DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return null;

        var tutar = TutarGirdi.Ayristir(tutarBox.Text);
        // `is not > 0` rejects both an unparseable amount (null) and a zero or negative value.
        if (tutar is not > 0)
        {
            hataBildir("Geçerli bir teslim tutarı girin.");
            return null;
        }
        // The combo items are projected from Hepsi in the same order, so the index maps back to a
        // method. Clamping turns a SelectedIndex of -1 into the first entry.
        var yontem = TeslimYontem.Hepsi[Math.Clamp(yontemCombo.SelectedIndex, 0, TeslimYontem.Hepsi.Count - 1)];
        return new Sonuc(tutar.Value, yontem, null, takvim.SeciliIso);
    }
}
