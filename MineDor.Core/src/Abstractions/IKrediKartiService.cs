using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Kayıtlı kredi kartı envanteri.
/// </summary>
public interface IKrediKartiService
{
    /// <summary>
    /// Kart işlemleri için kısa oturum açar.
    /// </summary>
    Task<KartOturumDurumu> OturumAcAsync(bool dogrulamaOnaylandi, string dogrulamaTipi, CancellationToken ct = default);
    /// <summary>Aktif kısa oturumu kapatır.</summary>
    void Temizle();
    /// <summary>Aktif kısa oturum durumu.</summary>
    KartOturumDurumu AktifOturum { get; }
    /// <summary>Aktif kısa oturum durumu değiştiğinde tetiklenir.</summary>
    event EventHandler? OturumDurumuChanged;
    /// <summary>
    /// List returns summaries; DetayAsync loads a single card by id.
    /// </summary>
    Task<IReadOnlyList<KrediKartiOzet>> ListeAsync(CancellationToken ct = default);
    Task<KrediKartiDetay> DetayAsync(int id, CancellationToken ct = default);
    /// <summary>
    /// Returns the new card's id; GuncelleAsync reuses the same request type for an existing id.
    /// </summary>
    Task<int> EkleAsync(KrediKartiKaydetIstegi istek, CancellationToken ct = default);
    Task GuncelleAsync(int id, KrediKartiKaydetIstegi istek, CancellationToken ct = default);
    Task SilAsync(int id, CancellationToken ct = default);
}
