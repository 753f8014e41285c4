using MineDor.Core.Bicim;
using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// Kart geçme ekranındaki "Cari Hareketlerim" satırı: seçili carinin bakiyesi ve borcun tek
/// dokunuşla tutar kutusuna yazılması. Pozitif bakiye borç, negatif alacaktır.
/// </summary>
public static class KartGecCariBorcu
{
    /// <summary>Seçili arama satırının bakiyesi; cari seçili değilse ya da bakiye gelmediyse null.</summary>
    public static decimal? SecimBakiyesi(PosCariArama? secili) => secili?.Bakiye;

    /// <summary>
    /// Cari seçili değilse ya da bakiyesi bilinmiyorsa null. Düğme yalnız borçta vardır (borç tutar
    /// olarak alınabilir); tutar kutusu zaten borca eşitse pasif, boşsa ipucu gösterilir.
    /// </summary>
    public static KartGecBakiyeSatiri? Satir(decimal? bakiye, bool cariSecildi, string? tutar)
    {
        if (!cariSecildi || bakiye is not decimal b) return null;

        var durum = b > 0 ? BakiyeDurumu.Borclu : b < 0 ? BakiyeDurumu.Alacakli : BakiyeDurumu.Sifir;
        var etiket = durum switch
        {
            BakiyeDurumu.Borclu => "Cari borcu",
            BakiyeDurumu.Alacakli => "Cari alacağı",
            _ => "Bakiye sıfır",
        };
        var dugmeVar = b > 0;
        var girilen = TutarGirdi.Ayristir(tutar);
        var dugmeAktif = dugmeVar && girilen != Math.Round(b, 2, MidpointRounding.AwayFromZero);
        var ipucuVar = dugmeVar && string.IsNullOrWhiteSpace(tutar);
        return new KartGecBakiyeSatiri(etiket, TrBicim.Para(Math.Abs(b)), durum, dugmeVar, dugmeAktif, ipucuVar);
    }

    /// <summary>Tutar kutusuna yazılacak borç ("1.234,56"); alınacak borç yoksa null.</summary>
    public static string? Doldur(string? tutar, decimal? bakiye, bool cariSecildi)
    {
        if (Satir(bakiye, cariSecildi, tutar) is not { DugmeVar: true }) return null;
        return TrBicim.ParaSade(Math.Round(bakiye!.Value, 2, MidpointRounding.AwayFromZero));
    }
}
