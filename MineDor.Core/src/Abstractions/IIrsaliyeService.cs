/*
 * Lists pending and existing irsaliye records and creates, edits or cancels one. Edit and cancel
 * address a record by its int sira. Create and edit share the IrsaliyeOlusturIstek request and the
 * IrsaliyeOlusturYaniti reply.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

public interface IIrsaliyeService
{
    /// <summary>
    /// tur defaults to BekleyenIrsaliyeTuru.Satis, so callers that omit it request that kind.
    /// </summary>
    Task<IReadOnlyList<BekleyenIrsaliye>> GetBekleyenIrsaliyelerAsync(
        string? temsilciKodu = null,
        BekleyenIrsaliyeTuru tur = BekleyenIrsaliyeTuru.Satis,
        CancellationToken ct = default);

    /// <summary>
    /// durum defaults to the string "AKTIF" rather than to null, so passing null explicitly is not
    /// the same as omitting it.
    /// </summary>
    Task<IReadOnlyList<Irsaliye>> GetIrsaliyelerAsync(
        string? baslangic = null,
        string? durum = "AKTIF",
        CancellationToken ct = default);

    /// <summary>
    /// Bir irsaliyenin cari + stok kalemlerini getirir.
    /// </summary>
    Task<IrsaliyeKalemler> GetIrsaliyeKalemleriAsync(
        int sira,
        CancellationToken ct = default);

    Task<IrsaliyeOlusturYaniti> IrsaliyeOlusturAsync(
        IrsaliyeOlusturIstek istek,
        CancellationToken ct = default);

    /// <summary>İrsaliyeyi düzenler.</summary>
    Task<IrsaliyeOlusturYaniti> IrsaliyeDuzenleAsync(
        int sira,
        IrsaliyeOlusturIstek istek,
        CancellationToken ct = default);

    Task<IrsaliyeIptalYaniti> IrsaliyeIptalAsync(
        int sira,
        CancellationToken ct = default);
}
