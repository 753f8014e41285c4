/*
 * Turns a picked image file into JPEG bytes in four steps. It decodes the file and reads its EXIF
 * orientation tag. It then scales the stored pixels to CekGorselKurallari.HedefBoyut and applies
 * the orientation with CekGorselPiksel.Yonlendir. Finally it encodes the result as JPEG and copies
 * it out of an in-memory stream. Any exception along the way yields null instead of propagating.
 */
using MineDor.Core.Util;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace MineDor.Desktop.Services;

/// <summary>
/// Seçilen çek görselini yüklemeye hazırlar: çözer, EXIF yönelimine göre döndürür (CekGorselPiksel),
/// uzun kenarı CekGorselKurallari.MaksKenarPx'e indirir ve JPEG'e çevirir. Okunamazsa null.
/// </summary>
public static class CekGorselHazirla
{
    public static async Task<byte[]?> HazirlaAsync(StorageFile dosya)
    {
        try
        {
            using IRandomAccessStream giris = await dosya.OpenReadAsync();
            BitmapDecoder cozucu = await BitmapDecoder.CreateAsync(giris);
            // 1 is the EXIF value for upright, and it is used when the tag is missing or is not a
            // ushort.
            int yonelim = 1;
            var ozellikler = await cozucu.BitmapProperties.GetPropertiesAsync(new[] { "System.Photo.Orientation" });
            if (ozellikler.TryGetValue("System.Photo.Orientation", out var deger) && deger.Value is ushort y)
            {
                yonelim = y;
            }

            // The target size is computed from the stored dimensions before rotation. That is why
            // the encoder below uses g and h returned by Yonlendir, which may be swapped relative
            // to genislik and yukseklik.
            var (genislik, yukseklik) = CekGorselKurallari.HedefBoyut((int)cozucu.PixelWidth, (int)cozucu.PixelHeight);
            var donusum = new BitmapTransform
            {
                ScaledWidth = (uint)genislik,
                ScaledHeight = (uint)yukseklik,
                InterpolationMode = BitmapInterpolationMode.Fant
            };
            // IgnoreExifOrientation keeps the decoder from rotating the image, so the orientation
            // is applied only once, by Yonlendir.
            PixelDataProvider veri = await cozucu.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore,
                donusum, ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.ColorManageToSRgb);
            var (pikseller, g, h) = CekGorselPiksel.Yonlendir(veri.DetachPixelData(), genislik, yukseklik, yonelim);

            using var cikis = new InMemoryRandomAccessStream();
            var kalite = new BitmapPropertySet
            {
                { "ImageQuality", new BitmapTypedValue(CekGorselKurallari.JpegKalitesiOrani, Windows.Foundation.PropertyType.Single) }
            };
            BitmapEncoder kodlayici = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, cikis, kalite);
            kodlayici.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, (uint)g, (uint)h, 96, 96, pikseller);
            await kodlayici.FlushAsync();

            var sonuc = new byte[cikis.Size];
            // After encoding, the stream position is at the end, so it is rewound before the
            // DataReader reads Size bytes into the array.
            cikis.Seek(0);
            using var okuyucu = new DataReader(cikis);
            await okuyucu.LoadAsync((uint)cikis.Size);
            okuyucu.ReadBytes(sonuc);
            return sonuc;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
