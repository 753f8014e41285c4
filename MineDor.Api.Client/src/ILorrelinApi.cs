/*
 * Declares the HTTP contract from which Refit builds a client: each method is one GET request
 * whose route comes from its attribute. Any {placeholder} in a route is filled from the argument
 * of the same name, and the remaining simple arguments become query-string pairs keyed by the
 * parameter name as written. Nullable arguments left null are dropped from the query, while C#
 * defaults are sent as real values, so GetFaturalarAsync always sends limit=20 unless told
 * otherwise and GetIrsaliyeFiyatLogAsync sends limit=200 unless passed null. JSON bodies are
 * deserialized into the declared return types, but the four PDF methods return the raw
 * HttpResponseMessage instead. The CancellationToken on every method goes to the request and is
 * never sent to the server.
 */
using Refit;
using MineDor.Api.Client.Dtos;

namespace MineDor.Api.Client;

/// <summary>
/// MineDor UI backend API'si — Refit interface.
/// </summary>
public interface ILorrelinApi
{
    // ═══════════════════════════════════════════
    // CARİLER
    // ═══════════════════════════════════════════

    [Get("/cariler/iller")]
    Task<IllerYanitDto> GetCariIllerAsync(CancellationToken ct = default);

    /// <summary>
    /// The response is a bare JSON array of strings, deserialized straight into List&lt;string&gt;
    /// with no wrapper DTO; as with every typed return here, a non-success status surfaces as a
    /// Refit ApiException rather than an empty list.
    /// </summary>
    [Get("/cariler/plasiyerler")]
    Task<List<string>> GetCariPlasiyerlerAsync(CancellationToken ct = default);

    /// <summary>
    /// plaka is substituted into the last path segment and URL-encoded by Refit, so plaka "ab"
    /// requests /cariler/vergi-daireleri/ab with no query string at all.
    /// </summary>
    [Get("/cariler/vergi-daireleri/{plaka}")]
    Task<VergiDaireleriYanitDto> GetCariVergiDaireleriAsync(string plaka, CancellationToken ct = default);

    /// <summary>
    /// Takes the same plaka path segment as the tax-office lookup above, so one plaka value can
    /// drive both requests; this one yields a single CariKodOnizlemeDto rather than a list.
    /// </summary>
    [Get("/cariler/kod-onizleme/{plaka}")]
    Task<CariKodOnizlemeDto> GetCariKodOnizlemeAsync(string plaka, CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // FİYATLANDIRMA
    // ═══════════════════════════════════════════

    /// <summary>
    /// Fiyatlandırma talepleri listesi.
    /// </summary>
    [Get("/fiyatlandirma")]
    Task<List<FiyatlamaListeDto>> GetFiyatlandirmaListeAsync(
        string? baslangic = null,
        string? durum = null,
        bool? sadeceBenim = null,
        CancellationToken ct = default);

    /// <summary>Fiyatlandırma talep detay</summary>
    [Get("/fiyatlandirma/detay")]
    Task<FiyatlamaDetayDto> GetFiyatlandirmaDetayAsync(
        string seri, int sira, string? cari = null, string? tarih = null,
        CancellationToken ct = default);

    /// <summary>
    /// İade fatura adayları — talep edilen ürünlerin alındığı faturalar.
    /// </summary>
    [Get("/fiyatlandirma/iade-fatura-adaylari")]
    Task<IadeFaturaAdaylariYanitDto> GetFiyatlandirmaIadeFaturaAdaylariAsync(
        string seri, int sira, string? cari = null, string? tarih = null, string? ara = null,
        CancellationToken ct = default);

    /// <summary>
    /// Teklif adayları — talep edilen ürünlerin geçmişte sunulduğu teklifler.
    /// </summary>
    [Get("/fiyatlandirma/teklif-adaylari")]
    Task<TeklifAdaylariYanitDto> GetFiyatlandirmaTeklifAdaylariAsync(
        string seri, int sira, string? cari = null, string? tarih = null, string? sthGuid = null,
        CancellationToken ct = default);

    /// <summary>Bekleyen fiyatlandırma talebi sayısı.</summary>
    [Get("/fiyatlandirma/bekleyen-sayisi")]
    Task<BekleyenFiyatlamaSayiDto> GetFiyatlandirmaBekleyenSayisiAsync(
        bool? sadeceBenim = null,
        CancellationToken ct = default);

    /// <summary>
    /// Günlük fiyatlandırma raporu — o gün fiyatlandırma yapmış plasiyerler.
    /// </summary>
    [Get("/fiyatlandirma/rapor/gunluk-plasiyerler")]
    Task<List<GunlukPlasiyerDto>> GetFiyatlandirmaGunlukPlasiyerlerAsync(
        string tarih,
        CancellationToken ct = default);

    /// <summary>
    /// Önceki Fiyat Bul — aynı cari+ürünün önceki fiyatları.
    /// </summary>
    [Get("/fiyatlandirma/onceki-fiyat")]
    Task<List<OncekiFiyatDto>> GetFiyatlandirmaOncekiFiyatAsync(
        string cari, string stok,
        string? seri = null, int? sira = null, string? tarih = null, int? ay = null,
        CancellationToken ct = default);

    /// <summary>
    /// Talebin revizyon (fatura) satırları.
    /// </summary>
    [Get("/fiyatlandirma/revizyonlar")]
    Task<List<FiyatlamaRevizyonDto>> GetFiyatlandirmaRevizyonlarAsync(
        string seri, int sira, string? cari = null, string? tarih = null,
        CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // FATURALAR
    // ═══════════════════════════════════════════

    /// <summary>Fatura GİB durumu.</summary>
    [Get("/faturalar/gib")]
    Task<FaturaGibDurumDto> GetFaturaGibDurumAsync(
        string seri, int sira,
        CancellationToken ct = default);

    /// <summary>
    /// Talep kuyruğu özeti.
    /// </summary>
    [Get("/faturalar/gib/kuyruk")]
    Task<FaturaKuyrukOzetDto> GetFaturaGibKuyrukAsync(CancellationToken ct = default);

    /// <summary>İrsaliye fiyat log kayıtları.</summary>
    [Get("/faturalar/irsaliye-log")]
    Task<List<IrsaliyeFiyatLogDto>> GetIrsaliyeFiyatLogAsync(
        string seri, int? sira = null, int? limit = 200,
        CancellationToken ct = default);

    /// <summary>Hareket detay satırları</summary>
    [Get("/faturalar/hareket-detaylari")]
    Task<List<HareketDto>> GetHareketDetaySatirlariAsync(
        string kod, int evrakTip, int sira, string seri,
        CancellationToken ct = default);

    /// <summary>Cariye ait son faturaları listele. evrakTip verilirse sadece o tip.</summary>
    [Get("/faturalar/cari/{kod}")]
    Task<List<FaturaDto>> GetFaturalarAsync(
        string kod,
        int? evrakTip = null,
        int limit = 20,
        CancellationToken ct = default);

    /// <summary>
    /// Fatura satır detayları.
    /// </summary>
    [Get("/faturalar/satirlar")]
    Task<MineDor.Api.Client.Dtos.FaturaSatirlarResponseDto> GetFaturaSatirlariAsync(
        string guid, string seri, int? sira,
        CancellationToken ct = default);

    /// <summary>
    /// Cariye ait tarih aralığındaki fatura kalemleri.
    /// </summary>
    [Get("/faturalar/cari/{kod}/fatura-kalemleri")]
    Task<MineDor.Api.Client.Dtos.CariFaturaKalemleriResponseDto> GetCariFaturaKalemleriAsync(
        string kod, string baslangic, string bitis,
        CancellationToken ct = default);

    /// <summary>Fatura PDF</summary>
    [Get("/faturalar/{guid}/pdf")]
    Task<HttpResponseMessage> GetFaturaPdfAsync(string guid, CancellationToken ct = default);

    /// <summary>İrsaliye PDF</summary>
    [Get("/irsaliyeler/{seri}/{sira}/pdf")]
    Task<HttpResponseMessage> GetIrsaliyePdfAsync(
        string seri, int sira,
        CancellationToken ct = default);

    /// <summary>Cari iade talimatı PDF</summary>
    [Get("/iadetalimatlari/pdf")]
    Task<HttpResponseMessage> GetIadeTalimatPdfAsync(
        string cari, string srmrk,
        CancellationToken ct = default);

    /// <summary>Makbuz PDF</summary>
    [Get("/makbuzlar/{kod}/{evrakTip}/{sira}/pdf")]
    Task<HttpResponseMessage> GetMakbuzPdfAsync(
        string kod, int evrakTip, int sira, string? seri = null,
        CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // FİRMALAR
    // ═══════════════════════════════════════════

    /// <summary>
    /// Firma listesi.
    /// </summary>
    [Get("/firmalar")]
    Task<List<FirmaDto>> GetFirmalarAsync(
        int kullaniciId,
        CancellationToken ct = default);

    /// <summary>
    /// Firma listesi — tümü.
    /// </summary>
    [Get("/firmalar/tumu")]
    Task<List<FirmaDto>> GetFirmalarTumuAsync(
        int kullaniciId,
        CancellationToken ct = default);

    /// <summary>
    /// Sorumluluk merkezleri.
    /// </summary>
    [Get("/sorumluluk-merkezleri")]
    Task<List<SorumlulukMerkeziDto>> GetSorumlulukMerkezleriAsync(
        string? cariKod = null,
        bool? hareketsizDahil = null,
        CancellationToken ct = default);

    /// <summary>
    /// cariKod is required and always sent, while srmrkKodu and limit drop out when null, so
    /// cariKod "C1" with limit 50 becomes /firmalar/hareketler?cariKod=C1&amp;limit=50. Rows come
    /// back as the same HareketDto that GetHareketDetaySatirlariAsync returns, so code reading that
    /// type can take either result.
    /// </summary>
    [Get("/firmalar/hareketler")]
    Task<List<HareketDto>> GetFirmaHareketleriAsync(
        string cariKod,
        string? srmrkKodu = null,
        int? limit = null,
        CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // TAHSİLAT RAPORU
    // ═══════════════════════════════════════════

    [Get("/tahsilat-raporu")]
    Task<List<PlasiyerTahsilatDto>> GetTahsilatRaporuAsync(
        string baslangic, string bitis, string? kullaniciAdi = null,
        CancellationToken ct = default);

    /// <summary>
    /// baslangic and bitis are sent as plain strings with no formatting by the client, so the
    /// caller fixes the date format the server receives; plasiyerKodu and kullaniciAdi are optional
    /// filters left out of the query when null.
    /// </summary>
    [Get("/tahsilat-raporu/satislar")]
    Task<List<PlasiyerSatisFaturaDto>> GetTahsilatRaporuSatislarAsync(
        string baslangic, string bitis, string? plasiyerKodu = null, string? kullaniciAdi = null,
        CancellationToken ct = default);

    /// <summary>
    /// Shares the date pair and the optional plasiyerKodu and kullaniciAdi of the sales call above
    /// and adds tur, so a caller can pass one set of values to all three report calls and filter
    /// this one further by tur.
    /// </summary>
    [Get("/tahsilat-raporu/tahsilatlar")]
    Task<List<PlasiyerTahsilatMakbuzDto>> GetTahsilatRaporuTahsilatlarAsync(
        string baslangic, string bitis,
        string? plasiyerKodu = null, string? tur = null, string? kullaniciAdi = null,
        CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // BEKLEYEN İRSALİYELER
    // ═══════════════════════════════════════════

    [Get("/irsaliyeler/bekleyen")]
    Task<List<BekleyenIrsaliyeDto>> GetBekleyenIrsaliyelerAsync(
        string temsilciKodu, string tur, string baslangic,
        CancellationToken ct = default);

    /// <summary>
    /// baslangic and durum are non-nullable with no default, so the compiler makes every caller
    /// supply both; the route has no placeholder, unlike the kalemler route below, so both values
    /// travel only in the query string.
    /// </summary>
    [Get("/irsaliyeler")]
    Task<List<IrsaliyeDto>> GetIrsaliyelerAsync(
        string baslangic, string durum,
        CancellationToken ct = default);

    /// <summary>
    /// İrsaliye ürün (kalem) listesi.
    /// </summary>
    [Get("/irsaliyeler/{sira}/kalemler")]
    Task<MineDor.Api.Client.Dtos.IrsaliyeKalemlerResponseDto> GetIrsaliyeKalemleriAsync(
        int sira,
        CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // BEKLEYEN SİPARİŞLER
    // ═══════════════════════════════════════════

    [Get("/siparisler/bekleyen")]
    Task<List<BekleyenSiparisDto>> GetBekleyenSiparislerAsync(
        string temsilciKodu, string baslangic,
        CancellationToken ct = default);

    // ═══════════════════════════════════════════
    // TEKLİFLER
    // ═══════════════════════════════════════════

    [Get("/teklifler")]
    Task<List<TeklifDto>> GetTekliflerAsync(
        string temsilciKodu, string baslangic,
        CancellationToken ct = default);
}
