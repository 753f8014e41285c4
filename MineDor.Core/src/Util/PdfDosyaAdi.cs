using System.Text;

namespace MineDor.Core.Util;

/// <summary>
/// Kaydedilen/paylaşılan belge dosyalarının adları: parçalar "_" ile birleşir, dosya adında
/// geçersiz karakterler atılır.
/// </summary>
public static class PdfDosyaAdi
{
    /// <summary>Kısaltılan parçanın en çok uzunluğu.</summary>
    public const int KisaUzunluk = 40;

    private const string Gecersiz = "\\/:*?\"<>|";

    /// <summary>"pdf" uzantılı dosya adı.</summary>
    public static string Pdf(params string?[] parcalar) => Uzantili("pdf", parcalar);

    /// <summary>
    /// Boş parçalar atlanır; hiçbir parça kalmazsa ad "Belge" olur.
    /// </summary>
    public static string Uzantili(string uzanti, params string?[] parcalar)
    {
        var dolu = parcalar
            .Select(Temizle)
            .Where(p => p.Length > 0)
            .ToList();
        var ad = dolu.Count > 0 ? string.Join("_", dolu) : "Belge";
        return ad + "." + uzanti.Trim().TrimStart('.');
    }

    /// <summary>
    /// Ad parçası: Türkçe harfler ASCII'ye indirilir, harf ve rakam dışındaki karakterler ayırıcı
    /// sayılır, kelimeler "_" ile birleşir; <paramref name="kisa"/> ise en çok <see cref="KisaUzunluk"/>
    /// karakter kalır. Boş metinde null.
    /// </summary>
    public static string? Parca(string? metin, bool kisa = false)
    {
        if (string.IsNullOrWhiteSpace(metin)) return null;
        var b = new StringBuilder(metin.Length);
        foreach (var c in metin.Trim())
        {
            var a = Ascii(c);
            b.Append(char.IsAsciiLetterOrDigit(a) ? a : ' ');
        }
        var sonuc = string.Join("_", b.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries));
        if (kisa && sonuc.Length > KisaUzunluk) sonuc = sonuc[..KisaUzunluk].TrimEnd('_');
        return sonuc.Length > 0 ? sonuc : null;
    }

    /// <summary>Belge numarası: "-" korunur, diğer ayırıcılar "_" olur. Boşsa null.</summary>
    public static string? BelgeNo(string? belgeNo)
    {
        if (string.IsNullOrWhiteSpace(belgeNo)) return null;
        var b = new StringBuilder(belgeNo.Length);
        foreach (var c in belgeNo.Trim())
        {
            var a = Ascii(c);
            b.Append(char.IsAsciiLetterOrDigit(a) || a == '-' ? a : ' ');
        }
        var sonuc = string.Join("_", b.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries));
        return sonuc.Length > 0 ? sonuc : null;
    }

    /// <summary>Seri doluysa "Seri-Sira", değilse yalnız sıra.</summary>
    public static string? SeriSira(string? seri, int sira)
    {
        var no = sira.ToString(System.Globalization.CultureInfo.InvariantCulture);
        return BelgeNo(string.IsNullOrWhiteSpace(seri) ? no : seri.Trim() + "-" + no);
    }

    private static string Temizle(string? parca)
    {
        if (string.IsNullOrWhiteSpace(parca)) return string.Empty;
        var b = new StringBuilder(parca.Length);
        foreach (var c in parca.Trim())
        {
            if (Gecersiz.Contains(c) || char.IsControl(c)) continue;
            b.Append(char.IsWhiteSpace(c) ? '_' : Ascii(c));
        }
        return b.ToString();
    }

    private static char Ascii(char c) => c switch
    {
        'ç' => 'c', 'Ç' => 'C', 'ğ' => 'g', 'Ğ' => 'G', 'ı' => 'i', 'İ' => 'I',
        'ö' => 'o', 'Ö' => 'O', 'ş' => 's', 'Ş' => 'S', 'ü' => 'u', 'Ü' => 'U',
        _ => c,
    };
}
