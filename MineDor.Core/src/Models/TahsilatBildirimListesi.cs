/*
 * Wraps notification records with an unread count and optional last-seen time.
 */
namespace MineDor.Core.Models;

public sealed record TahsilatBildirimListesi(IReadOnlyList<TahsilatBildirim> Kayitlar, int OkunmamisSayi, DateTimeOffset? SonGorulenZaman = null);
