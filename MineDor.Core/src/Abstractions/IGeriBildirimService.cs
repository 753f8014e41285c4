using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Geri bildirim (öneri/şikayet/hata) API'sine erişim soyutlaması.</summary>
public interface IGeriBildirimService
{
    /// <summary>Yeni geri bildirim. <paramref name="cihazMeta"/> opsiyonel.</summary>
    Task<long> OlusturAsync(string kategori, string baslik, string icerik, string? cihazMeta, CancellationToken ct = default);
    /// <summary>Kendi geri bildirimlerin.</summary>
    Task<IReadOnlyList<GeriBildirimOzet>> GetListemAsync(CancellationToken ct = default);
    /// <summary>TÜM kayıtlar (yönetim).</summary>
    Task<IReadOnlyList<GeriBildirimOzet>> GetYonetimAsync(CancellationToken ct = default);
    /// <summary>
    /// Returns a count, which can drive a badge without loading the list.
    /// </summary>
    Task<int> GetOkunmamisSayisiAsync(CancellationToken ct = default);
    /// <summary>Detay + mesajlar.</summary>
    Task<GeriBildirimDetay> GetDetayAsync(long id, CancellationToken ct = default);
    /// <summary>
    /// Adds a message to an existing feedback item by its id.
    /// </summary>
    Task MesajEkleAsync(long id, string icerik, CancellationToken ct = default);
    /// <summary>"Çözüldü" olarak kapatır.</summary>
    Task CozAsync(long id, CancellationToken ct = default);
}
