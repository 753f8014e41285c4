/*
 * Turns a raw BGRA pixel buffer upright according to an EXIF orientation value. The rotation
 * degree and the mirror flag come from CekGorselKurallari. Each pixel is copied as one 32-bit
 * value to its new position, and the buffer is returned with its width and height swapped when
 * needed.
 */
namespace MineDor.Core.Util;

// EXIF yönelimine göre döndürme/yansıtma: saf piksel işleme. Ham piksel dizisi (BGRA, piksel başına 4 bayt) alır,
// saat yönünde döndürür, gerekirse yatay yansıtır.
public static class CekGorselPiksel
{
    public const int PikselBayti = 4; // BGRA

    public static (byte[] veri, int genislik, int yukseklik) Yonlendir(
        byte[] veri, int genislik, int yukseklik, int exifYonelimi)
    {
        // The product is computed as long, so large dimensions cannot overflow int before the
        // length check.
        if (genislik <= 0 || yukseklik <= 0 || veri.LongLength != (long)genislik * yukseklik * PikselBayti)
            throw new ArgumentException("Piksel dizisi boyutla uyusmuyor.", nameof(veri));

        int derece = CekGorselKurallari.DonmeDerecesi(exifYonelimi);
        bool aynalama = CekGorselKurallari.YatayAynalama(exifYonelimi);

        if (derece == 0 && !aynalama)
            return (veri, genislik, yukseklik); // kimlik: kopya yok

        bool besegviVariant = derece == 90 || derece == 270;
        int ciktiGenislik = besegviVariant ? yukseklik : genislik;
        int ciktiYukseklik = besegviVariant ? genislik : yukseklik;

        var cikti = new byte[veri.Length];
        // Viewing both buffers as uint moves each 4-byte pixel in one assignment and keeps the
        // channel order.
        var kaynak = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, uint>(veri.AsSpan());
        var hedef = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, uint>(cikti.AsSpan());

        for (int y = 0; y < yukseklik; y++)
        for (int x = 0; x < genislik; x++)
        {
            // (x, y) kaynak pikseli → çıktıdaki (cx, cy); sonra isteğe bağlı yansıtma.
            int cx, cy;
            switch (derece)
            {
                // For a 3×2 source, pixel (0,0) lands at cx = 1, cy = 0, which is the top-right
                // corner of the 2×3 output.
                case 90:  cx = yukseklik - 1 - y; cy = x; break;
                case 180: cx = genislik - 1 - x; cy = yukseklik - 1 - y; break;
                case 270: cx = y; cy = genislik - 1 - x; break;
                default:  cx = x; cy = y; break;
            }
            // Mirroring is applied after rotation, across the output width.
            if (aynalama)
                cx = ciktiGenislik - 1 - cx;

            hedef[cy * ciktiGenislik + cx] = kaynak[y * genislik + x];
        }
        return (cikti, ciktiGenislik, ciktiYukseklik);
    }
}
