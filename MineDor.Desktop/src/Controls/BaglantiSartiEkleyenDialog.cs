/*
 * Opens a dialog that lists who entered each connection term for one current account from the
 * application, how and when. The dialog opens with a spinner. YukleAsync is started without being
 * awaited before ShowAsync, so the service call runs while the dialog is visible. When it
 * finishes, it replaces the spinner with the list, an explanatory note or an error text. A kapandi
 * flag, set on Closed, stops that replacement once the dialog has closed.
 */
using Microsoft.Extensions.DependencyInjection;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Controls;

/// <summary>
/// "Bu bağlantı şartı hangi satırlardan oluşuyor ve kim yazdı?"
/// Uygulamadan yazılan her şartın kim tarafından, nasıl ve ne zaman girildiğini listeler.
/// </summary>
internal static class BaglantiSartiEkleyenDialog
{
    public static async Task GosterAsync(XamlRoot xamlRoot, string cariKod)
    {
        var servis = App.Services.GetRequiredService<MineDor.Core.Abstractions.ICariService>();
        var soluk = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];

        // Önce yükleniyor, gelince içerik. MinWidth: yükleniyorken pencere dar çıkmasın.
        var icerik = new ContentControl
        {
            MinWidth = 380,
            MaxHeight = 360,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Content = new StackPanel
            {
                Padding = new Thickness(0, 12, 0, 12),
                Children = { new ProgressRing { IsActive = true, Width = 28, Height = 28, HorizontalAlignment = HorizontalAlignment.Center } },
            },
        };

        var dialog = new ContentDialog
        {
            Title = "Bağlantı şartını kim yazdı?",
            Content = icerik,
            CloseButtonText = "Kapat",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot,
        }.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        var kapandi = false;
        dialog.Closed += (_, _) => kapandi = true; // uzak çağrı bittiğinde pencere kapanmış olabilir

        async Task YukleAsync()
        {
            // Every outcome is built into one element first, so a single assignment at the end
            // replaces the spinner.
            UIElement sonuc;
            try
            {
                var kayitlar = await servis.GetBaglantiSartiEkleyenAsync(cariKod);
                if (kayitlar.Count == 0)
                {
                    // Uygulamadan yazılmış kayıt yok; dürüstçe bu denir.
                    sonuc = Satir("Bu not uygulamadan yazılmamış. Mikro cari kartından girilmiş olabilir; orada yazan bilgisi tutulmuyor.", soluk);
                }
                else
                {
                    var petek = new StackPanel { Spacing = 10 };
                    // Each entry becomes a small stack: a bold person line, then a detail line
                    // only when AyrintiMetni returns non-null, then one horizontal line with the
                    // operation in green and the time after a dot separator.
                    foreach (var e in kayitlar)
                    {
                        var satir = new StackPanel { Spacing = 1 };
                        var kisi = Satir(MineDor.Core.Util.BaglantiSartiEkleme.KisiMetni(e), null, 14);
                        kisi.FontWeight = FontWeights.SemiBold;
                        satir.Children.Add(kisi);
                        var ek = MineDor.Core.Util.BaglantiSartiEkleme.AyrintiMetni(e);
                        if (ek is not null) satir.Children.Add(Satir(ek, soluk, 12));
                        var iz = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 0, Margin = new Thickness(0, 2, 0, 0) };
                        var islem = Satir(MineDor.Core.Util.BaglantiSartiEkleme.IslemMetni(e.Islem),
                            (Brush)Application.Current.Resources["LorrelinGreen"], 12);
                        islem.FontWeight = FontWeights.Medium;
                        iz.Children.Add(islem);
                        iz.Children.Add(Satir(" · " + MineDor.Core.Util.BaglantiSartiEkleme.ZamanMetni(e.Zaman), soluk, 12));
                        satir.Children.Add(iz);
                        petek.Children.Add(satir);
                    }
                    // The list scrolls within 320 pixels, inside the 360 cap on the outer
                    // ContentControl.
                    sonuc = new ScrollViewer { MaxHeight = 320, Content = petek };
                }
            }
            catch (Exception ex)
            {
                // Failures from the call or from building the list become a red message in the
                // dialog, so errors show up there rather than in the discarded task.
                sonuc = Satir(HataBildir.Mesaj(ex), (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"]);
            }
            // Kapandıysa kapanmış pencereye yazmanın anlamı yok.
            if (!kapandi) icerik.Content = sonuc;
        }

        // Not awaited: loading overlaps the open dialog, and this method itself completes when
        // ShowAsync returns on close.
        _ = YukleAsync();
        await dialog.ShowAsync();
    }

    /// <summary>Bu pencerede her satır aynı sarmalanmış, seçilebilir yazı.</summary>
    internal static TextBlock Satir(string yazi, Brush? firca = null, double punto = 13d) =>
        new() { Text = yazi, FontSize = punto, TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true, Foreground = firca };
}
