using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Patron paylaşımlı verisi.</summary>
public interface IPatronRepository
{
    /// <summary>Dashboard paneli. <paramref name="paneller"/> null → varsayılan küme.
    /// <paramref name="yenile"/>: cache'i atla.</summary>
    Task<PatronPano> PanoAsync(string firma, IReadOnlyList<string>? paneller = null, bool yenile = false, CancellationToken ct = default);

    /// <summary>Banka/Kasa hesap paneli.</summary>
    Task<PatronHesapPaneli> HesapPaneliAsync(string anahtar, string firma, bool yenile = false, CancellationToken ct = default);
    /// <summary>Bir Banka/Kasa hesabının tarih aralıklı hareketleri.</summary>
    Task<PatronHesapHareketleri> HesapHareketleriAsync(string anahtar, string firma, string hesap, string? baslangic, string? bitis, CancellationToken ct = default);
    /// <summary>Çek/Senet.</summary>
    Task<PatronCekSenet> CekSenetAsync(string firma, bool yenile = false, CancellationToken ct = default);
    /// <summary>Kredi sözleşmesi listesi.</summary>
    Task<PatronKrediSozlesmeleri> KrediSozlesmeleriAsync(string firma, bool yenile = false, CancellationToken ct = default);
    /// <summary>Bir sözleşmenin taksit tablosu.</summary>
    Task<PatronKrediTaksitTablosu> KrediTaksitleriAsync(string firma, string kod, bool yenile = false, CancellationToken ct = default);

    /// <summary>Cariler.</summary>
    Task<PatronCari> CariAsync(string firma, bool yenile = false, CancellationToken ct = default);
    /// <summary>Veri kaynağı durumu.</summary>
    Task<IReadOnlyList<PatronFirmaVeriDurumu>> VeriDurumuAsync(string firma, bool yenile = false, CancellationToken ct = default);

    /// <summary>Masraf kümesi.</summary>
    Task<PatronMasraf> MasrafAsync(string firma, string? baslangic, string? bitis, string kirilim, bool yenile = false, CancellationToken ct = default);

    /// <summary>Proje listesi.</summary>
    Task<PatronProje> ProjeAsync(string firma, string? baslangic, string? bitis, bool yenile = false, CancellationToken ct = default);

    /// <summary>Stok kümesi.</summary>
    Task<PatronStok> StokAsync(string firma, string? baslangic, string? bitis, string kirilim, bool yenile = false, CancellationToken ct = default);

    /// <summary>Nakit akış.</summary>
    Task<PatronNakitAkis> NakitAkisAsync(string firma, string kirilim, string? proje, string? merkez, bool yenile = false, CancellationToken ct = default);
}
