/*
 * Builds a new announcement ContentDialog on each call. Its body is an intro paragraph followed by
 * one icon-and-text row for each entry of the Maddeler table, all wrapped in a height-capped
 * scroll viewer. The caller supplies the XamlRoot that the dialog attaches to. The caller gets
 * back whatever DiyalogStili.ButonDili returns for the finished dialog, and showing it and
 * handling the pressed button stay with the caller. The two brushes are static, so every dialog
 * built here shares the same brush instances.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Controls;

/// <summary>
/// "Lorrelin Portal yayında" duyuru diyaloğu: ne sağlıyor, müşteriye hesabı siz açıyorum akışı.
/// Salt bilgilendirici; yalnız "Hesap Aç" kararı çağıran tarafta kalır.
/// </summary>
internal static class PortalLansmanDialog
{
    // (glif, başlık, açıklama)
    private static readonly (string Glif, string Baslik, string Aciklama)[] Maddeler =
    {
        ("\uE9D9", "Bakiyesini ve ekstresini görüyor",
            "Müşteri kendi hesap özetini, açık faturalarını ve ödeme durumunu telefonundan takip ediyor."),
        ("\uE8C8", "Bekleyen siparişlerini takip ediyor",
            "Hangi kalem ne zaman sevk edilecek görebiliyor; artık kendi kalemini iptal de edebiliyor — iptal ettiğinde size bildirim geliyor."),
        ("\uE82D", "Katalogları ve fiyatını görüyor",
            "Kendisine tanımlı fiyat listesiyle ürünlere bakıyor; komşusunun fiyatını görmüyor."),
        ("\uE8FA", "Hesabı SİZ açıyorsunuz",
            "Araçlar'daki \"Lorrelin Portal\" ile müşteriye hesap açın, giriş bilgilerini ona siz iletin.")
    };

    /// <summary>
    /// Created once and shared by every dialog built here. The same ARGB value is the default line
    /// brush of Sparkline.
    /// </summary>
    private static readonly SolidColorBrush Yesil = new(Windows.UI.Color.FromArgb(0xFF, 0x1F, 0x9D, 0x3A));
    private static readonly SolidColorBrush Beyaz = new(Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));

    public static ContentDialog Olustur(XamlRoot xamlRoot)
    {
        // Width is bounded to 420–460 so wrapped text keeps a stable line length. Spacing
        // separates the intro paragraph from each item row.
        var govde = new StackPanel { Spacing = 14, MinWidth = 420, MaxWidth = 460 };
        govde.Children.Add(new TextBlock
        {
            Text = "Müşteriniz artık hesabını kendi telefonundan görüyor. Hesabı siz açıyor, " +
                   "giriş bilgilerini ona siz iletiyorsunuz.",
            TextWrapping = TextWrapping.Wrap,
            Opacity = 0.8
        });

        foreach (var (glif, baslik, aciklama) in Maddeler)
        {
            // The Auto column is sized by the 36px icon box and the star column takes the
            // remaining width, so long descriptions wrap instead of widening the dialog.
            var satir = new Grid { ColumnSpacing = 12 };
            satir.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            satir.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Top alignment keeps the icon level with the title when the description wraps onto
            // several lines.
            var ikonKutu = new Border
            {
                Width = 36, Height = 36, CornerRadius = new CornerRadius(9),
                Background = Yesil, VerticalAlignment = VerticalAlignment.Top,
                Child = new FontIcon { Glyph = glif, FontSize = 16, Foreground = Beyaz }
            };
            Grid.SetColumn(ikonKutu, 0);

            var metin = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
            metin.Children.Add(new TextBlock { Text = baslik, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
            metin.Children.Add(new TextBlock { Text = aciklama, TextWrapping = TextWrapping.Wrap, FontSize = 12, Opacity = 0.75 });
            Grid.SetColumn(metin, 1);

            // The column attached properties set above decide where each child lands once it is
            // added to the row grid.
            satir.Children.Add(ikonKutu);
            satir.Children.Add(metin);
            govde.Children.Add(satir);
        }

        // İçerik sığmazsa kaydırılabilir.
        var kaydirma = new ScrollViewer
        {
            Content = govde,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollMode = ScrollMode.Auto,
            MaxHeight = 460
        };

        // With DefaultButton set to Primary, Enter activates the "Hesap Aç" button. The close
        // button yields ContentDialogResult.None.
        var diyalog = new ContentDialog
        {
            Title = "Lorrelin Portal yayında",
            Content = kaydirma,
            PrimaryButtonText = "Hesap Aç",
            CloseButtonText = "Daha Sonra",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot
        };
        // The dialog is passed along with three DiyalogRol values, and the caller receives
        // whatever ButonDili returns rather than diyalog directly.
        return DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
    }
}
