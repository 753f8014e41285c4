/*
 * Builds a modal form for manually adjusting a user's cash balance, and returns the signed amount,
 * note and date, or null. It collects a direction, an amount, a note and a date, and shows a live
 * preview of the resulting net cash as the user types. The amount box is normalised on every edit,
 * and the preview is recalculated only once the text is already in normal form. After the primary
 * button closes the dialog, the amount is parsed again. Cancelling returns null; an invalid amount
 * also returns null after calling the error callback.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Kasayı el ile etkileyen işlemler (devir / düzeltme) için ortak dialog.
/// </summary>
internal static class DevirDialog
{
    /// <summary>
    /// Tutar is already signed (negative for the subtract direction), so callers can add it to a
    /// balance directly.
    /// </summary>
    internal sealed record Sonuc(decimal Tutar, string? Aciklama, string DevirTarihi);

    public static async Task<Sonuc?> GosterAsync(
        XamlRoot xamlRoot, string kullaniciAdi, decimal netNakit, Action<string> hataBildir)
    {
        var tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");
        var panel = new StackPanel { Spacing = 12, MinWidth = 340 };
        panel.Children.Add(new TextBlock
        {
            Text = kullaniciAdi + " kasasını elle düzeltir. Mikro'ya yazılmaz.",
            FontSize = 12, TextWrapping = TextWrapping.Wrap,
            Foreground = TemaFircalari.YaziIkincil,
        });
        var yonCombo = new ComboBox { Header = "Yön", HorizontalAlignment = HorizontalAlignment.Stretch, ItemsSource = new[] { "Ekle (+)", "Düş (−)" }, SelectedIndex = 0 };
        var tutarBox = new TextBox { Header = "Tutar (₺)", PlaceholderText = "0,00" };
        var aciklamaBox = new TextBox { Header = "Açıklama (örn. geçmiş devir)", AcceptsReturn = false };
        var seciliTarih = System.DateOnly.FromDateTime(DateTime.Today);
        var tarihSecici = new GunTakvimi(seciliTarih, KasaTarihPenceresi.AltSinir(seciliTarih), null, "Tarih: ", 5, 18);
        var sonucMetni = new TextBlock { FontSize = 13, Visibility = Visibility.Collapsed };
        void Guncelle()
        {
            var tutar = TutarGirdi.Ayristir(tutarBox.Text) ?? 0m;
            // A blank or unparseable amount counts as zero and hides the preview; for example, net
            // cash 1000 with 250 subtracted previews 750.
            if (tutar <= 0m) { sonucMetni.Visibility = Visibility.Collapsed; return; }
            var etki = yonCombo.SelectedIndex == 1 ? -tutar : tutar;
            var yeni = netNakit + etki;
            sonucMetni.Text = $"Yeni net nakit: ₺{yeni.ToString("N2", tr)}";
            sonucMetni.Foreground = XamlHelpers.NetNakitBrush(yeni);
            sonucMetni.Visibility = Visibility.Visible;
        }
        tutarBox.TextChanged += (_, _) =>
        {
            var tutarTemiz = TutarGirdi.Normalle(tutarBox.Text, 9);
            // Assigning the normalised text raises TextChanged again, so this pass returns early
            // and the next pass, seeing unchanged text, runs the preview.
            if (tutarTemiz != tutarBox.Text)
            {
                // İmleç, normalleştirmenin kısalttığı uzunluk kadar geri alınır.
                var imlec = tutarBox.SelectionStart - (tutarBox.Text.Length - tutarTemiz.Length);
                tutarBox.Text = tutarTemiz;
                // Clamp keeps the caret in range; for example, a caret at 5 in a 6-character text
                // that normalises to 4 characters moves to 5 - (6 - 4) = 3.
                tutarBox.SelectionStart = Math.Clamp(imlec, 0, tutarTemiz.Length);
                return;
            }
            Guncelle();
        };
        yonCombo.SelectionChanged += (_, _) => Guncelle();

        panel.Children.Add(yonCombo);
        panel.Children.Add(tutarBox);
        panel.Children.Add(aciklamaBox);
        panel.Children.Add(tarihSecici);
        panel.Children.Add(sonucMetni);

        var dlg = new ContentDialog
        {
            Title = "Devir / Düzeltme",
            Content = new ScrollViewer { MaxHeight = 520, Content = panel },
            PrimaryButtonText = "Ekle", CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary, XamlRoot = xamlRoot,
        }.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Closing with any button other than the primary one returns null without validating
        // anything.
        if (await dlg.ShowAsync() != ContentDialogResult.Primary) return null;

        // Validation happens only after the dialog has closed, so an invalid amount ends the flow
        // instead of keeping the dialog open.
        var tutar = TutarGirdi.Ayristir(tutarBox.Text);
        if (tutar is null or <= 0m)
        {
            hataBildir("Geçerli bir devir tutarı girin.");
            return null;
        }
        var etkiTutar = yonCombo.SelectedIndex == 1 ? -tutar.Value : tutar.Value;
        var aciklama = aciklamaBox.Text?.Trim();
        return new Sonuc(etkiTutar, string.IsNullOrWhiteSpace(aciklama) ? null : aciklama, tarihSecici.SeciliIso);
    }
}
