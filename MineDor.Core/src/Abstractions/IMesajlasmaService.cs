using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Mesajlaşma API client'ı.
/// </summary>
public interface IMesajlasmaService
{
    /// <summary>Önbellekteki konuşmalar.</summary>
    IReadOnlyList<Konusma> CachedKonusmalar { get; }
    /// <summary>Konuşma listesi önbelleği güncellendiğinde tetiklenen olay.</summary>
    event EventHandler? KonusmalarChanged;

    /// <summary>Konuşma listesini sunucudan yeniler.</summary>
    Task<IReadOnlyList<Konusma>> RefreshKonusmalarAsync(CancellationToken ct = default);

    /// <summary>Konuşma detayı.</summary>
    Task<Konusma> GetKonusmaAsync(long konusmaId, CancellationToken ct = default);

    /// <summary>Konuşma oluşturur. Dönüş: yeni konuşma Id.</summary>
    Task<long> KonusmaOlusturAsync(string tip, string? ad, IReadOnlyList<int> kullaniciIdleri, CancellationToken ct = default);

    /// <summary>"Yeni mesaj" kullanıcı seçim listesi.</summary>
    Task<IReadOnlyList<MesajlasilabilirKullanici>> GetMesajlasilabilirKullanicilarAsync(CancellationToken ct = default);

    /// <summary>Mesaj geçmişi (sayfalı).</summary>
    Task<MesajListesi> GetMesajlarAsync(long konusmaId, long? sinceId = null, long? beforeId = null, int? take = null, CancellationToken ct = default);

    /// <summary>Mesaj gönderir.</summary>
    Task<Mesaj> MesajGonderAsync(long konusmaId, string? icerik, string tip = "metin", string? ekUrl = null, string? ekMime = null, int? ekBoyut = null, long? cevapMesajId = null, CancellationToken ct = default);

    /// <summary>Kendi mesajını düzenler.</summary>
    Task MesajDuzenleAsync(long konusmaId, long mesajId, string yeniIcerik, CancellationToken ct = default);

    /// <summary>Mesajı siler.</summary>
    Task MesajSilAsync(long konusmaId, long mesajId, CancellationToken ct = default);

    /// <summary>Konuşmayı <paramref name="sonOkunanMesajId"/>'ye kadar okundu işaretler.</summary>
    Task OkunduIsaretleAsync(long konusmaId, long sonOkunanMesajId, CancellationToken ct = default);

    /// <summary>
    /// Takes no content and returns nothing; the caller reloads any data it needs afterwards.
    /// </summary>
    Task KonusmayiTazeleAsync(long konusmaId, CancellationToken ct = default);
}
