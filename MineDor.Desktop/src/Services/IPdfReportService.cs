using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>Masaüstünde üretilen PDF raporları; her biri PDF baytlarını döndürür.</summary>
public interface IPdfReportService
{
    /// <summary>Cari hareket föyü; <paramref name="kalemler"/> verilirse kalem detaylı basılır.</summary>
    byte[] BuildCariEkstre(
        Cari cari,
        IReadOnlyList<CariHareket> hareketler,
        int baslangicYili,
        DetayliEkstreKalemleri? kalemler = null,
        IReadOnlyList<GelenBelge>? taslaklar = null);

    /// <summary>Tek carinin bekleyen sipariş listesi.</summary>
    byte[] BuildBekleyenSiparisPdf(
        string cariKod, string? cariUnvan,
        IReadOnlyList<BekleyenSiparis> satirlar,
        string? not = null, string? plasiyer = null,
        string? cariAdres = null, string? cariTelefon = null);

    /// <summary>Birden çok carinin bekleyen siparişleri tek listede.</summary>
    byte[] BuildBekleyenSiparisTopluPdf(string baslik, string? altBaslik,
        IReadOnlyList<BekleyenSiparis> satirlar, BekleyenTopluDuzen duzen, string? not = null);

    /// <summary>Kasadaki çekler ya da senetler.</summary>
    byte[] BuildCekSenetPdf(bool cekMi, IReadOnlyList<CekSenet> kayitlar, string? ortalamaVade = null, string? not = null);
}
