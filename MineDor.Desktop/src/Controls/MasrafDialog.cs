/*
 * Shows a modal expense-entry dialog with category, amount, description and date inputs, and
 * checks them only after the primary button is chosen. Cancelling or any failed check gives null,
 * and failures are also reported through the caller's error callback. A successful entry comes
 * back as a Sonuc record.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>Masraf (gider) girişi diyaloğu. Tarihin alt sınırı
/// <see cref="KasaTarihPenceresi.AltSinir"/>; tutar <c>TutarGirdi</c> ile decimal'e ayrıştırılır.</summary>
internal static class MasrafDialog
{
    internal sealed record Sonuc(decimal Tutar, string Kategori, string? Aciklama, string MasrafTarihi);

    /// <summary>
    /// The XamlRoot ties the ContentDialog to a window, which WinUI needs before it can show it.
    /// </summary>
    public static async Task<Sonuc?> GosterAsync(XamlRoot xamlRoot, Action<string> hataBildir)
    {
        var kategori = new ComboBox { Header = "Kategori", HorizontalAlignment = HorizontalAlignment.Stretch, ItemsSource = MasrafKategori.Hepsi, SelectedIndex = 0 };
        var tutar = new TextBox { Header = "Tutar (₺)", PlaceholderText = "0,00" };
        var aciklama = new TextBox { Header = "Açıklama", AcceptsReturn = false };
        var bugun = DateOnly.FromDateTime(DateTime.Today);
        var tarih = new GunTakvimi(bugun, KasaTarihPenceresi.AltSinir(bugun), null, "Gider tarihi: ", 5, 18);

        var yigin = new StackPanel { Spacing = 12, MinWidth = 320 };
        yigin.Children.Add(kategori);
        yigin.Children.Add(tutar);
        yigin.Children.Add(aciklama);
        yigin.Children.Add(tarih);

        var dialog = new ContentDialog
        {
            Title = "Masraf Ekle",
            Content = new ScrollViewer { MaxHeight = 520, Content = yigin },
            PrimaryButtonText = "Ekle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        };

        if (await DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return null;

        var tutarDeger = TutarGirdi.Ayristir(tutar.Text);
        // This pattern rejects both a null parse result and a parsed value of zero or below.
        if (tutarDeger is not > 0m) { hataBildir.Invoke("Geçerli bir masraf tutarı girin."); return null; }

        // A selection that is not a string falls back to DIGER, which then also requires a
        // description.
        string kat = (kategori.SelectedItem as string) ?? "DIGER";
        string? aciklamaDeger = aciklama.Text?.Trim();
        // Diğer kategorisinde açıklama zorunludur.
        if (string.Equals(kat, "DIGER", StringComparison.OrdinalIgnoreCase) && string.IsNullOrWhiteSpace(aciklamaDeger))
        {
            hataBildir.Invoke("Diğer kategorisinde açıklama zorunludur.");
            return null;
        }

        // The null check above makes Value safe here; a blank description is stored as null and
        // any other keeps its trimmed text.
        return new Sonuc(tutarDeger!.Value, kat, string.IsNullOrWhiteSpace(aciklamaDeger) ? null : aciklamaDeger, tarih.SeciliIso);
    }
}
