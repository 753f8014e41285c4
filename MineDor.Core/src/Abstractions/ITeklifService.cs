using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Fiyat teklifleri: liste senkronu, kalemler, PDF, oluşturma/düzenleme ve evrak notu.</summary>
public interface ITeklifService
{
    /// <summary>Son yüklenen ya da senkronize edilen teklif listesi.</summary>
    IReadOnlyList<Teklif>? CachedTeklifler { get; }

    /// <summary>Liste ekranının son arama metni ve tarih filtresi (gezinmede geri gelir).</summary>
    string SonAramaMetni { get; set; }
    TeklifTarihFiltresi SonTarihFiltresi { get; set; }

    Task<IReadOnlyList<Teklif>> SenkronizeTekliflerAsync(string? temsilciKodu = null, string? baslangic = null, CancellationToken ct = default);
    Task<TeklifKalemler> GetTeklifKalemleriAsync(string seri, int sira, CancellationToken ct = default);
    Task<byte[]> GetTeklifPdfAsync(string seri, int sira, string? aciklama = null, string? odemeSekli = null, bool resimli = false, CancellationToken ct = default);
    /// <summary>Stokun (cariye özel) fiyatı; alınamazsa null.</summary>
    Task<StokFiyat?> GetStokFiyatAsync(string kod, string? cariKod = null, CancellationToken ct = default);
    Task<IReadOnlyList<StokFiyatListe>> GetStokFiyatListeleriAsync(string kod, string? cariKod = null, CancellationToken ct = default);
    Task<TeklifOlusturYaniti> TeklifOlusturAsync(TeklifOlusturIstek istek, CancellationToken ct = default);
    Task<TeklifOlusturYaniti> TeklifDuzenleAsync(string seri, int sira, TeklifOlusturIstek istek, CancellationToken ct = default);
    Task TeklifEvrakNotuKaydetAsync(string seri, int sira, string notu, CancellationToken ct = default);
}
