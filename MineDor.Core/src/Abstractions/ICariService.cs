using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Cari işlemleri abstraction'ı.
/// </summary>
public interface ICariService
{
    /// <summary>Cari listesinin önbellekteki hali.</summary>
    IReadOnlyList<Cari> CachedCariler { get; }

    /// <summary>CachedCariler'in son yüklenme zamanı; hiç yüklenmemişse null.</summary>
    DateTimeOffset? CarilerLastLoaded { get; }

    /// <summary>CachedCariler değiştiğinde tetiklenir.</summary>
    event EventHandler? CarilerChanged;

    /// <summary>
    /// Null temsilciKodu means no representative filter; unlike RefreshCarilerAsync it is not
    /// documented to refresh CachedCariler or raise CarilerChanged.
    /// </summary>
    Task<IReadOnlyList<Cari>> GetCarilerAsync(string? temsilciKodu = null, CancellationToken ct = default);

    /// <summary>
    /// Cari listesini sunucudan yeniden çeker ve CachedCariler'i günceller.
    /// </summary>
    Task<IReadOnlyList<Cari>> RefreshCarilerAsync(string? temsilciKodu = null, CancellationToken ct = default);

    /// <summary>Cari ara — en fazla <paramref name="limit"/> sonuç.</summary>
    Task<IReadOnlyList<Cari>> AraCarilerAsync(string metin, int limit = 30, CancellationToken ct = default);

    /// <summary>
    /// Son <paramref name="gun"/> günün gün bazlı tutar trendi.
    /// </summary>
    Task<IReadOnlyList<CariTrendNoktasi>> GetCariOzetTrendAsync(
        int gun = 30,
        string? temsilciKodu = null,
        string? grupKodlari = null,
        bool? bosGrupDahil = null,
        CancellationToken ct = default);

    /// <summary>Cari hareket ekstresi.</summary>
    Task<IReadOnlyList<CariHareket>> GetHareketlerAsync(string cariKodu, int? limit = null, CancellationToken ct = default);

    /// <summary>Ekstre — cari bilgileri ve hareketler.</summary>
    Task<EkstreYuklemesi> GetEkstreAsync(string cariKodu, CancellationToken ct = default);

    /// <summary>Cariye atanmış iletişim kişileri.</summary>
    Task<CariIletisim> GetIletisimAsync(string cariKodu, CancellationToken ct = default);

    /// <summary>Ekstre satırının detay satırları (evrak tipi, sıra, isteğe bağlı seri).</summary>
    Task<IReadOnlyList<CariHareket>> GetHareketDetaySatirlariAsync(
        string cariKodu,
        int evrakTip,
        int sira,
        string? seri = null,
        CancellationToken ct = default);

    /// <summary>
    /// Cari bağlantı şartını yazar; beklenen metin, araya giren değişiklikleri algılamak için gönderilir.
    /// </summary>
    Task<CariBaglantiSartiSonucu> BaglantiSartiYazAsync(
        string cariKodu,
        string metin,
        string beklenenMetin,
        CancellationToken ct = default);

    /// <summary>Bağlantı şartını ekleyen kayıtları.</summary>
    Task<IReadOnlyList<BaglantiSartiEkleyenKaydi>> GetBaglantiSartiEkleyenAsync(
        string cariKodu,
        CancellationToken ct = default);

    /// <summary>Cariye ait faturalar.</summary>
    Task<IReadOnlyList<Fatura>> GetFaturalarAsync(string cariKodu, int? evrakTip = null, int limit = 100, CancellationToken ct = default);

    /// <summary>Fatura satırları — GUID veya (seri, sıra) ile.</summary>
    Task<FaturaSatirlar> GetFaturaSatirlariAsync(string? guid = null, string? seri = null, int? sira = null, CancellationToken ct = default);

    /// <summary>Faturanın PDF'i.</summary>
    Task<byte[]> GetFaturaPdfAsync(string guid, CancellationToken ct = default);

    /// <summary>Elektronik faturanın orijinal görünümü.</summary>
    Task<byte[]> GetFaturaOrijinalAsync(string guid, CancellationToken ct = default);

    /// <summary>Faturanın ham UBL-TR XML'i.</summary>
    Task<byte[]> GetFaturaXmlAsync(string guid, CancellationToken ct = default);

    /// <summary>Tarih aralığı ve yöne göre e-belge listesi.</summary>
    Task<EBelgeListesi> GetEBelgelerAsync(DateOnly baslangic, DateOnly bitis, string yon, CancellationToken ct = default);

    /// <summary>E-belgenin XML'i; isteğe bağlı belge numarasıyla.</summary>
    Task<byte[]> GetEBelgeXmlAsync(string uuid, string yon, string? belgeNo = null, CancellationToken ct = default);

    /// <summary>Ekstre satırının makbuz PDF'i.</summary>
    Task<byte[]> GetMakbuzPdfAsync(string cariKodu, int evrakTip, int sira, string? seri = null, CancellationToken ct = default);

    /// <summary>
    /// Takes the already loaded hareketler along with the date range, so the caller passes the
    /// movements for the same cari and period; items outside the range or for another cari lead to
    /// inconsistent detail. Optional ct lets the detail load be cancelled when the statement screen
    /// closes. Supply baslangic no later than bitis, with both dates given as DateOnly without a
    /// time part, which avoids any time zone shift between client and server.
    /// </summary>
    Task<DetayliEkstreKalemleri> GetDetayliEkstreKalemleriAsync(
        string cariKodu,
        DateOnly baslangic,
        DateOnly bitis,
        IReadOnlyList<CariHareket> hareketler,
        CancellationToken ct = default);
}
