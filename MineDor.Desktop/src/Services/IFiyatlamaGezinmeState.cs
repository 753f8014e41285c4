using MineDor.Desktop.Models;

namespace MineDor.Desktop.Services;

/// <summary>Fiyatlama detay ekranları arasında gezinme sırası.</summary>
public interface IFiyatlamaGezinmeState
{
    IReadOnlyList<FiyatlamaDetayArg> Sira { get; set; }

    /// <summary>Belgenin sıradaki yeri; yoksa -1.</summary>
    int Yeri(string seri, int sira, string cari, string tarih);

    /// <summary>Belgeyi sıradan çıkarır; bulunamazsa false.</summary>
    bool Dus(string seri, int sira, string cari, string tarih);

    /// <summary>Belgenin cari kodunu değiştirir; bulunamazsa false.</summary>
    bool CariDegistir(string seri, int sira, string eskiCari, string tarih, string yeniCari);
}
