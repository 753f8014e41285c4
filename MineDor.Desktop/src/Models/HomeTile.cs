using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Auth;

namespace MineDor.Desktop.Models;

/// <summary>
/// Derived Visibility, opacity and brush members are computed on each read from the positional
/// values; Logolar is the only stored state beyond them.
/// </summary>
public sealed record HomeTile(
    string Title,
    string Icon,
    string Description,
    IslemId IslemId,
    Type? TargetPage,
    bool YoneticiOnly = false,
    bool GelistiriciOnly = false,
    string AccentHex = "#2563EB",
    HomeTileCategory Category = HomeTileCategory.Anasayfa,
    bool Yeni = false,
    int BildirimSayisi = 0,
    bool Pasif = false,
    string? PasifAciklama = null,
    bool YanipSonen = false,
    IReadOnlyList<string>? LogoUrls = null,
    string? UstSagBilgi = null,
    string? UstSagBaslik = null)
{
    /// <summary>
    /// Tile'ın tıklanabilir olup olmadığı — TargetPage null ise henüz sayfası yazılmamış demek.
    /// </summary>
    public bool IsAvailable => TargetPage is not null;

    /// <summary>
    /// Erişilemez veya pasif tile'ların UI opaklığı.
    /// </summary>
    public double Opacity => IsAvailable && !Pasif ? 1.0 : 0.55;

    /// <summary>"Yakında" rozeti (TargetPage null, sayfa henüz yazılmadı).</summary>
    public Visibility YakindaRozetiVisibility => IsAvailable ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>"Yeni" rozeti.</summary>
    public Visibility YeniRozetiVisibility => Yeni ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>"Nabiz" noktasi (YanipSonen iken gorunur).</summary>
    public Visibility NabizVisibility => YanipSonen ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Bildirim rozeti: adet > 0 iken gorunur.</summary>
    public Visibility BildirimVisibility =>
        BildirimSayisi > 0 ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Bildirim rakami: 99'dan buyukse "99+" seklinde; sayilar her zaman InvariantCulture.</summary>
    public string BildirimText =>
        BildirimSayisi <= 99
            ? BildirimSayisi.ToString(CultureInfo.InvariantCulture)
            : "99+";

    /// <summary>Logo serisinin gorunurlugu — LogoUrls bos degilse gorunur.</summary>
    public Visibility LogoVisibility =>
        LogoUrls is { Count: > 0 } ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Üst sağ bilgi alanı; UstSagBilgi doluysa gorunur.</summary>
    public Visibility UstSagVisibility =>
        !string.IsNullOrWhiteSpace(UstSagBilgi) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Üst sağ başlık; UstSagBaslik doluysa gorunur.</summary>
    public Visibility UstSagBaslikVisibility =>
        !string.IsNullOrWhiteSpace(UstSagBaslik) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>Logo ImageSource'lari; her tile'a ait kalici koleksiyon.</summary>
    public ObservableCollection<ImageSource> Logolar { get; } = new();

    /// <summary>
    /// Full-opacity accent brush derived from AccentHex.
    /// </summary>
    public SolidColorBrush IconBrush => MakeBrush(255);
    /// <summary>
    /// Alpha 51 of 255 is 20% opacity, e.g. #2563EB becomes ARGB (51, 0x25, 0x63, 0xEB).
    /// </summary>
    public SolidColorBrush IconSoftBrush => MakeBrush(51); // %20

    /// <summary>
    /// Builds a new brush on every property read, so IconBrush and IconSoftBrush never return a
    /// shared instance.
    /// </summary>
    private SolidColorBrush MakeBrush(byte alpha)
    {
        // A leading '#' is optional; after trimming, anything other than six characters falls back
        // to the default accent #2563EB, keeping the given alpha.
        var hex = AccentHex.TrimStart('#');
        if (hex.Length != 6)
            return new SolidColorBrush(Windows.UI.Color.FromArgb(alpha, 0x25, 0x63, 0xEB));
        // Six characters that are not all hex digits make byte.Parse throw FormatException; only
        // the length is checked above.
        byte r = byte.Parse(hex.AsSpan(0, 2), NumberStyles.HexNumber, null);
        byte g = byte.Parse(hex.AsSpan(2, 2), NumberStyles.HexNumber, null);
        byte b = byte.Parse(hex.AsSpan(4, 2), NumberStyles.HexNumber, null);
        return new SolidColorBrush(Windows.UI.Color.FromArgb(alpha, r, g, b));
    }
}
