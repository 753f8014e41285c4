using System;

namespace MineDor.Core.Models;

/// <summary>
/// Plasiyere sunulabilen PDF dokümanın (ürün kataloğu, tedarikçi bilgilendirme
/// notu vb.) özet bilgileri: kimlik, ad, kategori, sürüm, dosya adresi,
/// boyut ve varsa önizleme görselinin adresi.
/// </summary>
public sealed record Katalog(
    string Id,
    string Ad,
    string Kategori,
    string Versiyon,
    string DosyaUrl,
    long BoyutByte,
    string? OnizlemeUrl = null)
{
    /// <summary>
    /// "1.4 MB" gibi insan okunur biçimli dosya ölçüsü metni.
    /// </summary>
    public string BoyutAciklama
    {
        get
        {
            // Thresholds are strict, so exactly 1048576 bytes reads "1024 KB" and exactly 1024
            // bytes reads "1024 B"; the next unit starts one byte above.
            if (BoyutByte > 1024L * 1024L)
            {
                // Worked example: 1468006 bytes / 1048576 = 1.39999…, which "0.#" rounds to "1.4
                // MB"; a whole value drops the decimal, e.g. "2 MB".
                double Mb = BoyutByte / (1024.0 * 1024.0);
                return $"{Mb:0.#} MB";
            }
            if (BoyutByte > 1024L)
            {
                double Kb = BoyutByte / 1024.0;
                return $"{Kb:0.#} KB";
            }
            // Zero or negative sizes fall through here and print as raw bytes.
            return $"{BoyutByte} B";
        }
    }

    /// <summary>
    /// URL'nin son bölümünden çıkarılan okunaklı dosya adı. %20 gibi kodlanmış
    /// karakterler çözülür; URL'den ad çıkmazsa katalog adı (gerekirse ".pdf"
    /// eklenerek) kullanılır.
    /// </summary>
    public string DosyaAdi
    {
        get
        {
            // Relative or malformed addresses fail TryCreate and fall back to the catalog name.
            if (Uri.TryCreate(DosyaUrl, UriKind.Absolute, out Uri? Adresi))
            {
                // A URL ending in "/" yields a last segment of "/", which trims to empty and also
                // falls back to the name.
                string Son = Adresi.Segments[^1];
                string Cozulmus = Uri.UnescapeDataString(Son).Trim('/');
                if (Cozulmus.Length > 0)
                    return Cozulmus;
            }
            // The extension check ignores case, so "Fiyat.PDF" is kept unchanged rather than
            // becoming "Fiyat.PDF.pdf".
            return Ad.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? Ad : Ad + ".pdf";
        }
    }

    /// <summary>
    /// <c>/kataloglar/{Kategori}/{DosyaAdi}</c> biçiminde göreli yol;
    /// satırın <see cref="Kategori"/> alanından türetilir.
    /// </summary>
    public string GoreliYol =>
        "/kataloglar/" + Uri.EscapeDataString(Kategori) + "/" + Uri.EscapeDataString(DosyaAdi);

    /// <summary>
    /// <see langword="true"/> ise katalogun önizleme görseli vardır;
    /// ayrı bir istek yapmadan veri modelinden bilinebilir.
    /// </summary>
    public bool OnizlemeVar => !string.IsNullOrWhiteSpace(OnizlemeUrl);

    /// <summary>
    /// Katalog kimliğiyle kurulan önizleme yolu: <c>/kataloglar/{Id}/onizleme</c>.
    /// </summary>
    public string OnizlemeGoreliYol =>
        "/kataloglar/" + Uri.EscapeDataString(Id) + "/onizleme";
}
