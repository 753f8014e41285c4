using System.Globalization;
using System.Text;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Satış fiyatı hesabı: net fiyat → iskonto → KDV; kâr klasik (maliyetin yüzdesi) ya da
/// marj (satış fiyatının yüzdesi) olarak eklenir.
/// </summary>
public static class IskontoHesap
{
    /// <summary>Hesabın bütün ara ve son tutarları (KDV hariç ve dahil).</summary>
    public sealed record Sonuc(
        double IskontoluTutar,
        double VergiDahilTutar,
        double KarliTutar,
        double KarliVergiDahilTutar,
        double KarTutari,
        double KarTutariVergiDahil);

    /// <summary>
    /// İskonto 0–100, kâr 0–1000 aralığına alınır. Marj modunda kâr %100 ve üstü bir fiyat
    /// vermediği için o durumda kâr eklenmez.
    /// </summary>
    public static Sonuc Hesapla(double netFiyat, double iskontoOrani, double vergiOrani, double karOrani, bool karMarjModu)
    {
        var iskonto = Math.Clamp(iskontoOrani, 0, IskontoHesaplamaViewModel.IskontoOraniTavani);
        var kar = Math.Clamp(karOrani, 0, IskontoHesaplamaViewModel.KarOraniTavani);
        var vergiCarpani = 1 + vergiOrani / 100;

        var iskontolu = netFiyat * (1 - iskonto / 100);
        var karli = karMarjModu
            ? (kar < 100 ? iskontolu / (1 - kar / 100) : iskontolu)
            : iskontolu * (1 + kar / 100);

        var vergiDahil = iskontolu * vergiCarpani;
        var karliVergiDahil = karli * vergiCarpani;
        return new Sonuc(iskontolu, vergiDahil, karli, karliVergiDahil, karli - iskontolu, karliVergiDahil - vergiDahil);
    }
}

/// <summary>
/// Yüzde kutularının girdisi: yazılırken biçimlenir (rakam + tek ondalık virgülü, en çok
/// iki ondalık, tavanı aşmaz) ve hesap için sayıya çevrilir.
/// </summary>
public static class OranGirdi
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Boş ya da okunamayan metin 0 sayılır; nokta da ondalık ayırıcı kabul edilir.</summary>
    public static double Ayristir(string? metin)
    {
        var s = (metin ?? string.Empty).Trim().Replace('.', ',');
        if (s.Length == 0) return 0;
        return double.TryParse(s, NumberStyles.AllowDecimalPoint, Tr, out var d) ? d : 0;
    }

    /// <summary>
    /// Rakam dışı karakterler atılır, ilk nokta/virgül ondalık virgülü olur. Tavanı aşan değer
    /// tavana indirilir; örneğin tavan 100 iken "150" → "100".
    /// </summary>
    public static string Bicimle(string? ham, double tavan)
    {
        var sb = new StringBuilder();
        var ayracVar = false;
        var ondalik = 0;
        foreach (var c in ham ?? string.Empty)
        {
            if (char.IsAsciiDigit(c))
            {
                if (ayracVar)
                {
                    if (ondalik >= 2) continue;
                    ondalik++;
                }
                sb.Append(c);
            }
            else if ((c == ',' || c == '.') && !ayracVar)
            {
                ayracVar = true;
                // A leading separator gets a zero in front, so ",5" reads as "0,5".
                if (sb.Length == 0) sb.Append('0');
                sb.Append(',');
            }
        }

        var sonuc = sb.ToString();
        return Ayristir(sonuc) > tavan ? tavan.ToString("0.##", Tr) : sonuc;
    }
}
