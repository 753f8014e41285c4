/*
 * A WinUI user control that shows the preview image for the current stock code. It loads the image
 * through StokResimDeposu from the app's service provider, once when the control loads and again
 * whenever StokKodu changes after that. Each load takes a new version number, and only the newest
 * request may update the view. The view switches between a progress ring, the image on a white
 * background, and placeholder text.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using MineDor.Desktop.Services;

namespace MineDor.Desktop.Controls;

/// <summary>Stok kodunun görselini yükleyip önizleme olarak gösterir.</summary>
public sealed partial class StokResimOnizleme : UserControl
{
    public StokResimOnizleme()
    {
        InitializeComponent();
        // Loading waits for Loaded so that the XAML parts exist; a code set before then is picked
        // up here.
        Loaded += async (_, _) => await YukleAsync();
    }

    public static readonly DependencyProperty StokKoduProperty =
        DependencyProperty.Register(nameof(StokKodu), typeof(string), typeof(StokResimOnizleme),
            new PropertyMetadata(null, (d, _) => ((StokResimOnizleme) d).KodDegisti()));

    public string? StokKodu
    {
        get => (string?) GetValue(StokKoduProperty);
        set => SetValue(StokKoduProperty, value);
    }

    private string? _yuklenen;
    /// <summary>
    /// Version counter: if request 1 is still awaiting when request 2 starts, _surum becomes 2 and
    /// request 1's result is discarded.
    /// </summary>
    private int _surum;

    private void KodDegisti()
    {
        if (IsLoaded)
        {
            // Not awaited; YukleAsync catches its own exceptions.
            _ = YukleAsync();
        }
    }

    private async Task YukleAsync()
    {
        var kod = StokKodu;
        // A code that ended in a placeholder has a null Source, so it is retried rather than
        // skipped.
        if (string.Equals(_yuklenen, kod, StringComparison.Ordinal) && Resim.Source is not null)
        {
            return; // aynı stok; yeniden taratma
        }

        var surum = ++_surum;
        Durumu(yukleniyor: true);
        try
        {
            var depo = App.Services.GetRequiredService<StokResimDeposu>();
            var sonuc = await depo.OnizlemeAsync(kod);
            if (surum != _surum)
            {
                return; // daha yeni bir istek var
            }

            switch (sonuc.Durum)
            {
                case StokOnizlemeDurumu.Yuklendi when sonuc.Resim is not null:
                    // _yuklenen is set only on success, so a missing or failed image never counts
                    // as loaded.
                    _yuklenen = kod;
                    Resim.Source = sonuc.Resim;
                    BeyazZemin.Visibility = Visibility.Visible;
                    Halka.IsActive = false;
                    Halka.Visibility = Visibility.Collapsed;
                    YerTutucu.Visibility = Visibility.Collapsed;
                    Resim.Visibility = Visibility.Visible;
                    break;
                case StokOnizlemeDurumu.ResimYok:
                    YerTutucuGoster("Bu stokta resim yok");
                    break;
                default:
                    YerTutucuGoster("Resim yüklenemedi");
                    break;
            }
        }
        catch
        {
            // An error from an outdated request is ignored so that it cannot overwrite the newer
            // request's view.
            if (surum == _surum)
            {
                YerTutucuGoster("Resim yüklenemedi");
            }
        }
    }

    private void Durumu(bool yukleniyor)
    {
        // Clearing Source here also makes the skip check in YukleAsync fail until a new image
        // arrives.
        Resim.Source = null;
        Resim.Visibility = Visibility.Collapsed;
        YerTutucu.Visibility = Visibility.Collapsed;
        BeyazZemin.Visibility = Visibility.Collapsed;
        Halka.IsActive = yukleniyor;
        Halka.Visibility = yukleniyor ? Visibility.Visible : Visibility.Collapsed;
    }

    private void YerTutucuGoster(string metin)
    {
        Resim.Source = null;
        Resim.Visibility = Visibility.Collapsed;
        Halka.IsActive = false;
        Halka.Visibility = Visibility.Collapsed;
        BeyazZemin.Visibility = Visibility.Collapsed;
        YerTutucuMetni.Text = metin;
        YerTutucu.Visibility = Visibility.Visible;
    }
}
