using System.Text;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Portal kullanıcı adının yerel kuralları: küçük harf, Türkçe harfler ASCII'ye çevrilir,
/// yalnız harf, rakam, nokta, alt çizgi ve tire; 3–32 karakter, harf ya da rakamla başlar.
/// Sunucunun önerisi bu kurallardan bağımsız kabul edilir.
/// </summary>
public static class PortalKullaniciAdi
{
    public const int EnAz = 3;
    public const int EnFazla = 32;

    /// <summary>Yazılan metni kurala uydurur: boşluklar ve izin dışı karakterler atılır.</summary>
    public static string YazarkenNormalize(string? metin)
    {
        var sb = new StringBuilder();
        foreach (var k in TurkceArama.Normalize((metin ?? string.Empty).Trim()))
        {
            if (char.IsAsciiLetterLower(k) || char.IsAsciiDigit(k) || k is '.' or '_' or '-')
                sb.Append(k);
            if (sb.Length == EnFazla) break;
        }
        return sb.ToString();
    }

    public static bool Gecerli(string? ad) =>
        ad is { Length: >= EnAz and <= EnFazla }
        && (char.IsAsciiLetterLower(ad[0]) || char.IsAsciiDigit(ad[0]))
        && ad == YazarkenNormalize(ad);

    /// <summary>
    /// Sunucunun önerisi gelene kadar gösterilen ad: unvanın ilk kelimesi; çok kısaysa cari kodu.
    /// </summary>
    public static string Onizle(string? unvan, string? cariKod)
    {
        var ilk = (unvan ?? string.Empty).Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
        var ad = YazarkenNormalize(ilk);
        return ad.Length >= EnAz ? ad : YazarkenNormalize(cariKod);
    }
}
