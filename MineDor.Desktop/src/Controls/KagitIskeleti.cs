using MineDor.Desktop.Models;
using Windows.UI;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Fiyatlama yığınında henüz açılmamış sonraki kâğıdın yerini tutan iskelet: kâğıdın
/// başlığı (seri-sıra, cari) ve soluk sahte tablo satırları. Yükleme başarısız olursa
/// halka durur ve hata satırı görünür; sayfa yeni denemede hatayı kaldırır.
/// </summary>
internal sealed class KagitIskeleti : UserControl
{
    // Yükleme kutusuyla aynı kâğıt renkleri.
    private static readonly SolidColorBrush Kagit = new(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
    private static readonly SolidColorBrush Cizgi = new(Color.FromArgb(0xFF, 0xE0, 0xE0, 0xE0));
    private static readonly SolidColorBrush Murekkep = new(Color.FromArgb(0xFF, 0x1A, 0x1A, 0x1A));
    private static readonly SolidColorBrush Silik = new(Color.FromArgb(0xFF, 0x77, 0x77, 0x77));
    private static readonly SolidColorBrush Sahte = new(Color.FromArgb(0xFF, 0xEE, 0xEE, 0xEE));

    private readonly TextBlock _belge;
    private readonly TextBlock _cari;
    private readonly ProgressRing _halka;
    private readonly TextBlock _hata;

    /// <param name="hedef">İskeletin yerini tuttuğu kâğıt.</param>
    /// <param name="satirSayisi">Sahte tablo satırı sayısı; yeniden hedeflemede değişmez.</param>
    public KagitIskeleti(FiyatlamaDetayArg hedef, int satirSayisi)
    {
        _belge = new TextBlock { FontSize = 13, FontWeight = FontWeights.Bold, Foreground = Murekkep, VerticalAlignment = VerticalAlignment.Center };
        _cari = new TextBlock { FontSize = 13, Foreground = Silik, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center };
        _halka = new ProgressRing { Width = 18, Height = 18, IsActive = true, VerticalAlignment = VerticalAlignment.Center };
        _hata = new TextBlock
        {
            Text = "Kâğıt yüklenemedi; biraz sonra yeniden denenecek.",
            FontSize = 12, Foreground = Silik, Visibility = Visibility.Collapsed,
        };

        var baslik = new Grid { ColumnSpacing = 14 };
        baslik.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        baslik.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        baslik.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(_cari, 1);
        Grid.SetColumn(_halka, 2);
        baslik.Children.Add(_belge);
        baslik.Children.Add(_cari);
        baslik.Children.Add(_halka);

        var govde = new StackPanel { Spacing = 12 };
        govde.Children.Add(baslik);
        govde.Children.Add(_hata);
        for (var i = 0; i < satirSayisi; i++)
            govde.Children.Add(new Border { Height = 14, CornerRadius = new CornerRadius(3), Background = Sahte });

        Content = new Border
        {
            Width = 1090, Background = Kagit,
            BorderBrush = Cizgi, BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
            Padding = new Thickness(20, 16, 20, 20), Child = govde,
        };
        Hedefle(hedef);
    }

    /// <summary>İskeleti başka bir kâğıda yöneltir; hata durumu temizlenir.</summary>
    public void Hedefle(FiyatlamaDetayArg hedef)
    {
        _belge.Text = $"{hedef.Seri}-{hedef.Sira}";
        _cari.Text = string.IsNullOrEmpty(hedef.GosterimUnvan) ? hedef.Cari : hedef.GosterimUnvan;
        HataGoster(false);
    }

    /// <summary>Yükleme hatasını gösterir ya da kaldırır; hata varken halka döner durmaz.</summary>
    public void HataGoster(bool hata)
    {
        _halka.IsActive = !hata;
        _halka.Visibility = hata ? Visibility.Collapsed : Visibility.Visible;
        _hata.Visibility = hata ? Visibility.Visible : Visibility.Collapsed;
    }
}
