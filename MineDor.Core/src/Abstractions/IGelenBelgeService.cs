using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Gelen e-Fatura/e-İrsaliye belgeleri ve cari taslak faturaları.
/// </summary>
public interface IGelenBelgeService
{
    /// <summary>Tipe göre (fatura/irsaliye) gelen belgeler.</summary>
    Task<GelenBelgeListesi> GetGelenBelgelerAsync(string tip, CancellationToken ct = default);

    /// <summary>Cari bazlı taslak fatura toplamları.</summary>
    Task<CariTaslakToplamlari> GetCariTaslakToplamlariAsync(CancellationToken ct = default);

    /// <summary>
    /// Takes a cari code, unlike GetGelenBelgelerAsync which filters by type; the codes match those
    /// counted in GetCariTaslakToplamlariAsync. PDF and XML lookups need uuid, irsaliyeMi and
    /// belgeNo together, so keep all three from the listed item.
    /// </summary>
    Task<GelenBelgeListesi> GetCariTaslakFaturalarAsync(string cariKod, CancellationToken ct = default);

    /// <summary>Belgenin PDF görünümü.</summary>
    Task<byte[]> GetBelgePdfAsync(string uuid, bool irsaliyeMi, string belgeNo, CancellationToken ct = default);

    /// <summary>Belgenin XML'i.</summary>
    Task<byte[]> GetBelgeXmlAsync(string uuid, bool irsaliyeMi, string belgeNo, CancellationToken ct = default);
}
