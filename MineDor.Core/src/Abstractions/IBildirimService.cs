/*
 * Notification contract with three categories (approval, cheque/note collection, paper-out), each
 * with a list fetch and a mark-as-read call.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Bildirim listeleri ve okundu işaretleme.
/// </summary>
public interface IBildirimService
{
    Task<OnayBildirimListesi> GetOnayBildirimleriAsync(CancellationToken ct = default);
    /// <summary>
    /// Takes no notification identifier, so it cannot target a single item.
    /// </summary>
    Task OkunduIsaretleAsync(CancellationToken ct = default);

    /// <summary>Çek/senet tahsilat bildirimleri.</summary>
    Task<TahsilatBildirimListesi> GetTahsilatCekSenetBildirimleriAsync(CancellationToken ct = default);
    Task TahsilatOkunduIsaretleAsync(CancellationToken ct = default);

    /// <summary>Kâğıt Bitti bildirimleri.</summary>
    Task<KagitBittiBildirimListesi> GetKagitBittiBildirimleriAsync(CancellationToken ct = default);
    Task KagitBittiOkunduIsaretleAsync(CancellationToken ct = default);
}
