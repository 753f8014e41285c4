/*
 * Builds a new-user form in code and returns the trimmed entries as a Sonuc, or null when the
 * dialog is closed without the primary button. The caller supplies the role list, and one entry is
 * preselected. The primary button stays disabled until the user name and full name are non-blank
 * and a role string is selected. TextChanged handlers lowercase the user name and keep only up to
 * five digits in the numeric field, keeping the caret in place. There is no password field; the
 * hint says the server produces the password.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Controls;

/// <summary>Yeni kullanıcı açma diyaloğu — kart grameri, diğer diyaloglarla aynı çizgi.</summary>
internal static class KullaniciAcmaDialog
{
    /// <summary>
    /// TemsilciKodu is null when left blank; MikroKullaniciNo is null when blank, zero or not
    /// parseable.
    /// </summary>
    internal sealed record Sonuc(
        string KullaniciAdi, string AdSoyad, string Rol,
        string? TemsilciKodu, int? MikroKullaniciNo);

    public static async Task<Sonuc?> GosterAsync(XamlRoot xamlRoot, IReadOnlyList<string> roller)
    {
        var adBox = new TextBox { Header = "Kullanıcı adı", PlaceholderText = "ornek.kullanici" };
        var adIpucu = new TextBlock
        {
            Text = "küçük harf, rakam, nokta — Türkçe karakter ve boşluk yok",
            FontSize = 11, Foreground = TemaFircalari.YaziIkincil,
        };

        var adSoyadBox = new TextBox { Header = "Ad soyad" };

        var rolCombo = new ComboBox
        {
            Header = "Rol",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemsSource = roller,
            SelectedItem = roller.FirstOrDefault(r => r == "plasiyer") ?? roller.FirstOrDefault(),
        };

        var temsilciBox = new TextBox { Header = "Temsilci kodu (plasiyer için)" };
        var temsilciIpucu = new TextBlock
        {
            Text = "Mikro'daki cari_temsilci_kodu ile BİREBİR aynı olmalı",
            FontSize = 11, Foreground = TemaFircalari.YaziIkincil,
        };

        var mikroBox = new TextBox { Header = "Mikro kullanıcı no (opsiyonel)" };
        var mikroIpucu = new TextBlock
        {
            Text = "Mikro'ya yazan roller (plasiyer/müdür) için doldurun — yoksa \"kim değiştirdi\" izi oluşmaz.",
            FontSize = 11, TextWrapping = TextWrapping.Wrap,
            Foreground = TemaFircalari.YaziIkincil,
        };

        var sifreIpucu = new TextBlock
        {
            Text = "Şifreyi sunucu üretecek ve BİR KEZ gösterecek.",
            FontSize = 11, TextWrapping = TextWrapping.Wrap,
            Foreground = TemaFircalari.YaziIkincil,
        };

        var icerik = new StackPanel { Spacing = 12, MinWidth = 380 };
        icerik.Children.Add(Alan(adBox, adIpucu));
        icerik.Children.Add(adSoyadBox);
        icerik.Children.Add(rolCombo);
        icerik.Children.Add(Alan(temsilciBox, temsilciIpucu));
        icerik.Children.Add(Alan(mikroBox, mikroIpucu));
        icerik.Children.Add(sifreIpucu);

        var dialog = new ContentDialog
        {
            Title = "Yeni kullanıcı",
            Content = new ScrollViewer { MaxHeight = 560, Content = icerik },
            PrimaryButtonText = "Aç",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
            XamlRoot = xamlRoot,
        };
        // The returned instance replaces dialog, and both Dogrula and ShowAsync use that
        // reassigned reference because they read the captured variable.
        dialog = DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        void Dogrula()
        {
            // Trim makes whitespace-only input count as empty.
            dialog.IsPrimaryButtonEnabled =
                adBox.Text.Trim().Length > 0
                && adSoyadBox.Text.Trim().Length > 0
                && rolCombo.SelectedItem is string;
        }

        adBox.TextChanged += (_, _) =>
        {
            // Kullanıcı adı her zaman küçük harf — ipucu metniyle tutarlı.
            var kucuk = adBox.Text.ToLowerInvariant();
            // Assigning Text raises TextChanged again; that second pass finds the text already
            // lowercase and reaches Dogrula, so returning here does not skip validation.
            if (kucuk != adBox.Text)
            {
                var konum = adBox.SelectionStart;
                adBox.Text = kucuk;
                // Clamp guards the caret in case lowercasing changed the text length.
                adBox.SelectionStart = Math.Clamp(konum, 0, kucuk.Length);
                return;
            }
            Dogrula();
        };
        adSoyadBox.TextChanged  += (_, _) => Dogrula();
        rolCombo.SelectionChanged += (_, _) => Dogrula();

        mikroBox.TextChanged += (_, _) =>
        {
            // Yalnızca rakam kabul edilir, en fazla 5 hane.
            var rakamlar = new string(mikroBox.Text.Where(char.IsDigit).Take(5).ToArray());
            if (rakamlar == mikroBox.Text) return;
            // Moves the caret back by the number of removed characters; e.g. "12a3" with the caret
            // at 3, after the 'a', becomes "123" with the caret at 2. The reassignment re-enters
            // this handler, which then returns at the equality check.
            var konum = mikroBox.SelectionStart - (mikroBox.Text.Length - rakamlar.Length);
            mikroBox.Text = rakamlar;
            mikroBox.SelectionStart = Math.Clamp(konum, 0, rakamlar.Length);
        };

        // On dismissal nothing is read from the fields.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return null;

        var temsilci = temsilciBox.Text.Trim();
        return new Sonuc(
            KullaniciAdi: adBox.Text.Trim(),
            AdSoyad: adSoyadBox.Text.Trim(),
            Rol: rolCombo.SelectedItem as string ?? string.Empty,
            TemsilciKodu: string.IsNullOrEmpty(temsilci) ? null : temsilci,
            MikroKullaniciNo: int.TryParse(mikroBox.Text, out var no) && no > 0 ? no : null);
    }

    /// <summary>
    /// Stacks a field above its hint with 3 px between them.
    /// </summary>
    internal static StackPanel Alan(FrameworkElement kutu, FrameworkElement ipucu) =>
        new() { Spacing = 3, Children = { kutu, ipucu } };
}
