using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using Microsoft.UI.Xaml.Media.Imaging;

namespace MineDor.Desktop.Services;

/// <summary>
/// Masaustu Cek/Senet gorsel yardimcisi: gorsel baytlarini UI icin <see cref="BitmapImage"/>'a cozer;
/// buyuk gorsellerin uzun kenarini sinirlar. Cozulemeyen kayit icin <c>null</c> doner.
/// </summary>
public static class CekGorselCozucu
{
    public static async Task<BitmapImage?> CozAsync(byte[]? bayt)
    {
        try
        {
            // The bytes are copied into a seekable stream because the stream is read twice, once
            // for the size and once for decoding.
            using var akis = new InMemoryRandomAccessStream();

            using (var yaz = new DataWriter(akis))
            {
                // A null input throws here, and the catch below turns that into a null result.
                yaz.WriteBytes(bayt!);
                await yaz.StoreAsync();
                await yaz.FlushAsync();
                yaz.DetachStream(); // akisin sahipliğini bizde tut — 'using yaz' dispose edip akisi kapamasin
            }

            akis.Seek(0);

            var (dogalGenislik, dogalYukseklik) = await BoyutOkuAsync(akis);

            // Reading the size moves the stream position, so it is rewound before decoding.
            akis.Seek(0);

            var gorsel = new BitmapImage();

            // 2200px ust sinir ile RAM'i sinirla; daha buyuk gorsellerde genis tarafi limitle.
            const int CihazCozunurlugeMax = 2200;
            if (Math.Max(dogalGenislik, dogalYukseklik) > CihazCozunurlugeMax)
            {
                // Setting only one decode dimension keeps the aspect ratio. For example, a
                // 4400x3000 scan decodes at 2200x1500.
                if (dogalGenislik >= dogalYukseklik) gorsel.DecodePixelWidth = CihazCozunurlugeMax;
                else gorsel.DecodePixelHeight = CihazCozunurlugeMax;
            }

            await gorsel.SetSourceAsync(akis);
            // A zero width means decoding produced nothing, which is treated like a failure.
            return gorsel.PixelWidth > 0 ? gorsel : null;
        }
        catch
        {
            return null;
        }
    }

    private static async Task<(int Genislik, int Yukseklik)> BoyutOkuAsync(IRandomAccessStream akis)
    {
        try
        {
            var decoder = await BitmapDecoder.CreateAsync(akis);
            return ((int)decoder.PixelWidth, (int)decoder.PixelHeight);
        }
        catch
        {
            // A size of (0, 0) skips the scaling limit, and the image is still decoded at full
            // size.
            return (0, 0);
        }
    }
}
