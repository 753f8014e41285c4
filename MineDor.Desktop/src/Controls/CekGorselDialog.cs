using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Çek görseller diyaloğu. Sayı değişimi (SayiDegisti) çağırana guid ile iletilir.
/// </summary>
internal static class CekGorselDialog
{
    /// <summary>
    /// Diyaloğu gösterir. Çekin guid'i yoksa işlem yok.
    /// </summary>
    /// <param name="xamlRoot">Diyaloğun bağlanacağı pencere (ana Window.Content).</param>
    /// <param name="cek">Görseli değiştirilecek çek.</param>
    /// <param name="sayiDegisti">Sayı değişince (guid, yeni sayı) — ızgara ikon güncellemesi.</param>
    public static async Task GosterAsync(XamlRoot xamlRoot, CekSenet cek, Action<string, int> sayiDegisti)
    {
        if (string.IsNullOrWhiteSpace(cek.Guid)) return;

        var guid = cek.Guid;
        string baslik = CekGorselKurallari.Baslik(cek);
        var vm = new CekGorselViewModel(App.Services.GetRequiredService<ICekGorselService>(), guid, baslik);
        // The guid is captured here so the list can find the row whose image count changed.
        vm.SayiDegisti += sayi => sayiDegisti(guid, sayi);

        var icerik = new CekGorselIcerik(vm);
        var win = xamlRoot.Size;
        // Width follows the window minus margins within 420 to 1100; a 1000-wide window gives 780,
        // and a 500-wide one gives 420.
        icerik.Width = Math.Clamp(win.Width - 220, 420, 1100);
        icerik.Height = Math.Clamp(win.Height - 300, 320, 780);

        // Başlık: sabit "Çek görselleri" + kayıt başlığı
        var baslikPanel = new StackPanel { Spacing = 2 };
        baslikPanel.Children.Add(new TextBlock
        {
            Text = "Çek görselleri",
            FontSize = 12,
            Foreground = TemaFircalari.YaziIkincil,
        });
        baslikPanel.Children.Add(new TextBlock
        {
            Text = baslik,
            FontSize = 15,
            FontWeight = FontWeights.SemiBold,
            MaxLines = 2,
            TextWrapping = TextWrapping.Wrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
        });

        var dialog = new ContentDialog
        {
            Title = baslikPanel,
            Content = icerik,
            CloseButtonText = "Kapat",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot,
        };
        dialog = dialog.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // ContentDialog's default maximum size would cap the content size set above, so the limits
        // are raised.
        dialog.Resources["ContentDialogMaxWidth"] = 1300d;
        dialog.Resources["ContentDialogMaxHeight"] = 1000d;

        // Any close request, including Escape and the close button, is cancelled while the view
        // model reports work in progress.
        dialog.Closing += (_, a) =>
        {
            if (vm.Durum.Isleniyor)
            {
                a.Cancel = true; // İşlem sürüyorsa kapatma
            }
        };

        _ = vm.YukleAsync(); // İndirme diyaloğun altında paralel; diyalog anında açılır

        try
        {
            // Loading was started without awaiting, so the dialog opens at once while images
            // download in the background.
            await dialog.ShowAsync();
        }
        finally
        {
            // Runs however ShowAsync ends, even if it throws, so a pending download never outlives
            // the dialog.
            vm.Iptal(); // Diyalog her yoldan kapanınca (ESC dahil) süren indirme iptal edilir
        }
    }
}
