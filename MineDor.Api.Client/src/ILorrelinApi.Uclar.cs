/*
 * Declares the MineDor API's HTTP surface as one Refit interface. Each method maps to one verb and
 * route. Refit generates the implementation that fills path placeholders from same-named
 * parameters, puts [Query] and unmatched arguments into the query string, serializes any [Body]
 * argument and deserializes the reply into the declared type. Methods keep no shared state, and
 * date-like values such as baslangic, bitis and tarih are plain strings passed through exactly as
 * the caller formatted them. Typed results raise Refit's ApiException on a non-success status,
 * while HttpResponseMessage and ApiResponse results return the status to the caller instead.
 */
using MineDor.Api.Client.Dtos;
using Refit;

namespace MineDor.Api.Client;

/// <summary>
/// MineDor.Api REST uçlarının tip-güvenli istemci tanımı.
/// Refit, interface üzerindeki attribute'lara bakarak HTTP isteğini otomatik kurar.
/// Her metot async.
/// </summary>
public partial interface ILorrelinApi
{
    /// <summary>
    /// The request DTO goes out through the client's configured content serializer. A non-success
    /// status reaches the caller as a Refit ApiException, never as a null or empty
    /// LoginResponseDto, so failure handling belongs in a catch.
    /// </summary>
    [Post("/login")]
    Task<LoginResponseDto> LoginAsync([Body] LoginRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// The route has no placeholders or query keys, so the URL is fixed. The cancellation token is
    /// the only input, and cancelling it aborts the underlying HTTP send.
    /// </summary>
    [Get("/yerel-api")]
    Task<YerelApiDto> YerelApiAdresiGetirAsync(CancellationToken ct = default);

    /// <summary>
    /// Both filters default to null, and Refit leaves null query values out. GetCarilerAsync()
    /// therefore sends a bare /cariler, and GetCarilerAsync("P1") sends /cariler?temsilciKodu=P1.
    /// Query keys are the parameter names, so renaming a parameter changes the request the server
    /// sees.
    /// </summary>
    [Get("/cariler")]
    Task<List<CariDto>> GetCarilerAsync([Query] string? temsilciKodu = null, [Query] bool? bekleyenIrsaliyeler = null, CancellationToken ct = default);

    /// <summary>
    /// metin is nullable but has no default, so every caller must pass it by position or by name.
    /// limit is a non-nullable int and is always sent. GetCariAraAsync("ak") produces
    /// /cariler/ara?metin=ak&amp;limit=30, and passing null for metin produces
    /// /cariler/ara?limit=30.
    /// </summary>
    [Get("/cariler/ara")]
    Task<List<CariDto>> GetCariAraAsync(
        [Query] string? metin,
        [Query] int limit = 30,
        CancellationToken ct = default);

    /// <summary>
    /// gun is always sent, as 30 unless overridden. grupKodlari is a single string, so the client
    /// does no list joining; several group codes must already be combined by the caller in the form
    /// the server reads.
    /// </summary>
    [Get("/cariler/ozet-trend")]
    Task<CariTrendDto> GetCariOzetTrendAsync(
        [Query] int gun = 30,
        [Query] string? temsilciKodu = null,
        [Query] string? grupKodlari = null,
        [Query] bool? bosGrupDahil = null,
        CancellationToken ct = default);

    /// <summary>
    /// Refit escapes the kod value into its path segment, so reserved characters cannot add
    /// segments. GetHareketlerAsync("120 01", limit: 50) becomes
    /// /cariler/120%2001/hareketler?limit=50, and the bekleyenIrsaliyeler key is dropped while it
    /// is null.
    /// </summary>
    [Get("/cariler/{kod}/hareketler")]
    Task<List<HareketDto>> GetHareketlerAsync(string kod, [Query] int? limit = null, [Query] bool? bekleyenIrsaliyeler = null, CancellationToken ct = default);

    [Get("/cariler/{kod}/iletisim")]
    Task<CariIletisimDto> GetCariIletisimAsync(string kod, CancellationToken ct = default);

    /// <summary>
    /// kod selects the cari in the path and the body carries the condition to write. The reply type
    /// differs from the request type, so values produced by the server are read from the reply, not
    /// from the request object.
    /// </summary>
    [Put("/cariler/{kod}/baglanti-sarti")]
    Task<CariBaglantiSartiYanitDto> CariBaglantiSartiYazAsync(string kod, [Body] CariBaglantiSartiIstekDto request, CancellationToken ct = default);

    /// <summary>
    /// This reads back details about the stored condition for the same kod path that
    /// CariBaglantiSartiYazAsync writes to.
    /// </summary>
    [Get("/cariler/{kod}/baglanti-sarti/ekleyen")]
    Task<CariBaglantiSartiEkleyenDto> GetCariBaglantiSartiEkleyenAsync(string kod, CancellationToken ct = default);

    /// <summary>
    /// vkn is declared as a non-null string, but nothing here checks it. A null would be dropped
    /// from the query, and the server would receive no vkn key at all.
    /// </summary>
    [Get("/cariler/vkn-sorgu")]
    Task<VknSorguDto> GetCariVknSorguAsync([Query] string vkn, CancellationToken ct = default);

    /// <summary>
    /// Same single-key shape as the VKN query above, but on a separate route with its own reply
    /// DTO, so the two lookups cannot share a result type.
    /// </summary>
    [Get("/cariler/mukellef-sorgu")]
    Task<MukellefSorguDto> GetCariMukellefSorguAsync([Query] string vkn, CancellationToken ct = default);

    [Get("/cariler/iller")]
    Task<IllerYanitDto> GetCariIllerAsync(CancellationToken ct = default);

    [Get("/cariler/plasiyerler")]
    Task<List<string>> GetCariPlasiyerlerAsync(CancellationToken ct = default);

    /// <summary>
    /// Leaving plaka null sends no plaka key at all rather than an empty value, so the server sees
    /// the unfiltered request.
    /// </summary>
    [Get("/cariler/vergi-daireleri")]
    Task<VergiDaireleriYanitDto> GetCariVergiDaireleriAsync([Query] string? plaka = null, CancellationToken ct = default);

    /// <summary>
    /// Unlike the tax-office call, plaka has no default here, so each call must supply it.
    /// </summary>
    [Get("/cariler/kod-onizleme")]
    Task<CariKodOnizlemeDto> GetCariKodOnizlemeAsync([Query] string plaka, CancellationToken ct = default);

    /// <summary>
    /// sadeceBenim is a nullable bool, so there are three cases: true, false, or null. Null omits
    /// the key and leaves the choice to the server's default.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/liste")]
    Task<List<FiyatlamaListeDto>> GetFiyatlandirmaListeAsync(
        [Query] string? baslangic = null,
        [Query] string? durum = null,
        [Query] bool? sadeceBenim = null,
        CancellationToken ct = default);

    /// <summary>
    /// The detail, iade-fatura candidates, teklif candidates and revision calls all require the
    /// same four keys: seri, sira, cari and tarih. Values read for one of them can be passed
    /// unchanged to the others.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/detay")]
    Task<FiyatlamaDetayDto> GetFiyatlandirmaDetayAsync(
        [Query] string seri,
        [Query] int sira,
        [Query] string cari,
        [Query] string tarih,
        CancellationToken ct = default);

    /// <summary>
    /// ara is an optional extra key added to the four shared ones. When it is null it is omitted,
    /// so the same call works with or without search text.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/iade-faturasi-adaylari")]
    Task<IadeFaturaAdaylariYanitDto> GetFiyatlandirmaIadeFaturaAdaylariAsync(
        [Query] string seri,
        [Query] int sira,
        [Query] string cari,
        [Query] string tarih,
        [Query] string? ara = null,
        CancellationToken ct = default);

    /// <summary>
    /// sthGuid is nullable but has no default, so callers must pass it explicitly. Passing null
    /// drops the key and leaves only the four shared ones.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/teklif-adaylari")]
    Task<TeklifAdaylariYanitDto> GetFiyatlandirmaTeklifAdaylariAsync(
        [Query] string seri,
        [Query] int sira,
        [Query] string cari,
        [Query] string tarih,
        [Query] string? sthGuid,
        CancellationToken ct = default);

    /// <summary>
    /// The reply type BekleyenFiyatlamaSayiDto is the same as GetOnaylarimSayisiAsync's, even
    /// though the two routes and filters differ.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/bekleyen-sayisi")]
    Task<BekleyenFiyatlamaSayiDto> GetFiyatlandirmaBekleyenSayisiAsync(
        [Query] bool? sadeceBenim = null,
        CancellationToken ct = default);

    [Get("/irsaliyeler/fiyatlandirma/gunluk-plasiyerler")]
    Task<List<GunlukPlasiyerDto>> GetFiyatlandirmaGunlukPlasiyerlerAsync(
        [Query] string tarih,
        CancellationToken ct = default);

    /// <summary>
    /// cari and stok are required, and the other four filters are optional.
    /// GetFiyatlandirmaOncekiFiyatAsync("C1", "S1", ay: 6) sends
    /// /irsaliyeler/fiyatlandirma/onceki-fiyat?cari=C1&amp;stok=S1&amp;ay=6.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/onceki-fiyat")]
    Task<List<OncekiFiyatDto>> GetFiyatlandirmaOncekiFiyatAsync(
        [Query] string cari,
        [Query] string stok,
        [Query] string? seri = null,
        [Query] int? sira = null,
        [Query] string? tarih = null,
        [Query] int? ay = null,
        CancellationToken ct = default);

    [Get("/irsaliyeler/fiyatlandirma/revizyonlar")]
    Task<List<FiyatlamaRevizyonDto>> GetFiyatlandirmaRevizyonlarAsync(
        [Query] string seri,
        [Query] int sira,
        [Query] string cari,
        [Query] string tarih,
        CancellationToken ct = default);

    /// <summary>
    /// Only seri and sira are sent. Unlike the fiyatlandirma calls, no cari or tarih key goes with
    /// them.
    /// </summary>
    [Get("/faturalar/gib/durum")]
    Task<FaturaGibDurumDto> GetFaturaGibDurumAsync(
        [Query] string seri,
        [Query] int sira,
        CancellationToken ct = default);

    [Get("/faturalar/gib/kuyruk")]
    Task<FaturaKuyrukOzetDto> GetFaturaGibKuyrukAsync(CancellationToken ct = default);

    /// <summary>
    /// Every filter is nullable and defaults to null, so a call with no arguments requests the log
    /// with no query string at all.
    /// </summary>
    [Get("/gelistirici/irsaliye-fiyat-log")]
    Task<List<IrsaliyeFiyatLogDto>> GetIrsaliyeFiyatLogAsync(
        [Query] string? seri = null,
        [Query] int? sira = null,
        [Query] int? limit = null,
        CancellationToken ct = default);

    /// <summary>
    /// kod fills the path. evrakTip and sira are non-nullable ints and are always sent, while seri
    /// is dropped when null. With kod "C1", evrakTip 1 and sira 42, the URL is
    /// /cariler/C1/hareketler/detay?evrakTip=1&amp;sira=42.
    /// </summary>
    [Get("/cariler/{kod}/hareketler/detay")]
    Task<List<HareketDto>> GetHareketDetaySatirlariAsync(
        string kod,
        [Query] int evrakTip,
        [Query] int sira,
        [Query] string? seri = null,
        CancellationToken ct = default);

    /// <summary>
    /// evrakTip is omitted when null, but limit is always sent, as 100 unless overridden.
    /// </summary>
    [Get("/cariler/{kod}/faturalar")]
    Task<List<FaturaDto>> GetFaturalarAsync(string kod, [Query] int? evrakTip = null, [Query] int limit = 100, CancellationToken ct = default);

    /// <summary>
    /// All three keys are optional, so GetFaturaSatirlariAsync() sends a bare /faturalar/satirlar.
    /// Which combination of guid, seri and sira the server requires is not enforced on the client
    /// side.
    /// </summary>
    [Get("/faturalar/satirlar")]
    Task<FaturaSatirlarResponseDto> GetFaturaSatirlariAsync([Query] string? guid = null, [Query] string? seri = null, [Query] int? sira = null, CancellationToken ct = default);

    /// <summary>
    /// baslangic and bitis are required strings and are passed through as given; this method does
    /// no date parsing or formatting.
    /// </summary>
    [Get("/cariler/{kod}/fatura-kalemleri")]
    Task<CariFaturaKalemleriResponseDto> GetCariFaturaKalemleriAsync(string kod, [Query] string baslangic, [Query] string bitis, CancellationToken ct = default);

    /// <summary>
    /// With an HttpResponseMessage result, Refit hands back the raw response without deserializing
    /// it or raising an error for a failure status. The caller must check the status, read the PDF
    /// bytes from Content, and dispose the response.
    /// </summary>
    [Get("/faturalar/{guid}/pdf")]
    Task<HttpResponseMessage> GetFaturaPdfAsync(string guid, CancellationToken ct = default);

    /// <summary>
    /// Both seri and sira are path segments here, so seri is escaped into the URL rather than sent
    /// as a query key.
    /// </summary>
    [Get("/irsaliyeler/{seri}/{sira}/pdf")]
    Task<HttpResponseMessage> GetIrsaliyePdfAsync(string seri, int sira, CancellationToken ct = default);

    /// <summary>
    /// cari is required and srmrk is optional. Like the other PDF calls, the raw response is
    /// returned for the caller to check and dispose.
    /// </summary>
    [Get("/irsaliyeler/iade-fiyatlama/talimat-pdf")]
    Task<HttpResponseMessage> GetIadeTalimatPdfAsync([Query] string cari, [Query] string? srmrk = null, CancellationToken ct = default);

    /// <summary>
    /// kod, evrakTip and sira fill three path segments, and seri travels separately as an optional
    /// query key.
    /// </summary>
    [Get("/cariler/{kod}/makbuzlar/{evrakTip}/{sira}/pdf")]
    Task<HttpResponseMessage> GetMakbuzPdfAsync(string kod, int evrakTip, int sira, [Query] string? seri = null, CancellationToken ct = default);

    /// <summary>
    /// kullaniciId is a non-nullable int, so it is always sent; GetFirmalarTumuAsync builds the
    /// same query shape on its own route.
    /// </summary>
    [Get("/firmalar")]
    Task<List<FirmaDto>> GetFirmalarAsync([Query] int kullaniciId, CancellationToken ct = default);

    [Get("/firmalar/tumu")]
    Task<List<FirmaDto>> GetFirmalarTumuAsync([Query] int kullaniciId, CancellationToken ct = default);

    /// <summary>
    /// hareketsizDahil is omitted when null, which leaves the server's default in effect.
    /// </summary>
    [Get("/firmalar/{cariKod}/sorumluluk-merkezleri")]
    Task<List<SorumlulukMerkeziDto>> GetSorumlulukMerkezleriAsync(string cariKod, [Query] bool? hareketsizDahil = null, CancellationToken ct = default);

    /// <summary>
    /// The key here is named srmrkKodu. Renaming the parameter would rename the query key the
    /// server reads.
    /// </summary>
    [Get("/firmalar/{cariKod}/hareketler")]
    Task<List<HareketDto>> GetFirmaHareketleriAsync(string cariKod, [Query] string? srmrkKodu = null, [Query] int? limit = null, CancellationToken ct = default);

    /// <summary>
    /// Both dates are required, and kullaniciAdi is added only when it is non-null.
    /// </summary>
    [Get("/plasiyer/tahsilat-raporu")]
    Task<List<PlasiyerTahsilatDto>> GetTahsilatRaporuAsync(
        [Query] string baslangic,
        [Query] string bitis,
        [Query] string? kullaniciAdi = null,
        CancellationToken ct = default);

    /// <summary>
    /// This narrows the report to one plasiyerKodu within the same date range as
    /// GetTahsilatRaporuAsync.
    /// </summary>
    [Get("/plasiyer/tahsilat-raporu/satislar")]
    Task<List<PlasiyerSatisFaturaDto>> GetTahsilatRaporuSatislarAsync(
        [Query] string baslangic,
        [Query] string bitis,
        [Query] string plasiyerKodu,
        [Query] string? kullaniciAdi = null,
        CancellationToken ct = default);

    /// <summary>
    /// This adds a required tur key on top of the sales call's parameters, so the same plasiyer and
    /// range can be split by type.
    /// </summary>
    [Get("/plasiyer/tahsilat-raporu/tahsilatlar")]
    Task<List<PlasiyerTahsilatMakbuzDto>> GetTahsilatRaporuTahsilatlarAsync(
        [Query] string baslangic,
        [Query] string bitis,
        [Query] string plasiyerKodu,
        [Query] string tur,
        [Query] string? kullaniciAdi = null,
        CancellationToken ct = default);

    /// <summary>
    /// All three filters are optional, so a call with no arguments sends a bare
    /// /irsaliyeler/bekleyen.
    /// </summary>
    [Get("/irsaliyeler/bekleyen")]
    Task<List<BekleyenIrsaliyeDto>> GetBekleyenIrsaliyelerAsync(
        [Query] string? temsilciKodu = null,
        [Query] string? tur = null,
        [Query] string? baslangic = null,
        CancellationToken ct = default);

    [Get("/irsaliyeler")]
    Task<List<IrsaliyeDto>> GetIrsaliyelerAsync([Query] string? baslangic = null, [Query] string? durum = null, CancellationToken ct = default);

    /// <summary>
    /// Only sira identifies the document in the path, with no seri, unlike GetTeklifKalemleriAsync,
    /// which takes both seri and sira as path segments.
    /// </summary>
    [Get("/irsaliyeler/{sira}/kalemler")]
    Task<IrsaliyeKalemlerResponseDto> GetIrsaliyeKalemleriAsync(
        int sira,
        CancellationToken ct = default);

    /// <summary>
    /// The POST carries no body because no [Body] parameter exists; the document is selected by
    /// sira in the path alone.
    /// </summary>
    [Post("/irsaliyeler/{sira}/iptal")]
    Task<IrsaliyeIptalYanitDto> IrsaliyeIptalAsync(int sira, CancellationToken ct = default);

    [Get("/bekleyen-siparisler")]
    Task<List<BekleyenSiparisDto>> GetBekleyenSiparislerAsync(
        [Query] string? temsilciKodu = null,
        [Query] string? baslangic = null,
        CancellationToken ct = default);

    [Get("/teklifler")]
    Task<List<TeklifDto>> GetTekliflerAsync(
        [Query] string? temsilciKodu = null,
        [Query] string? baslangic = null,
        CancellationToken ct = default);

    /// <summary>
    /// seri and sira are both path segments, so seri is escaped into the URL.
    /// </summary>
    [Get("/teklifler/{seri}/{sira}/kalemler")]
    Task<TeklifKalemlerResponseDto> GetTeklifKalemleriAsync(
        string seri,
        int sira,
        CancellationToken ct = default);

    /// <summary>
    /// SiparisOnaylaAsync, SiparisGeriCevirAsync, SiparisKapatAsync and SiparisGeriAcAsync share
    /// SiparisAksiyonRequestDto and SiparisAksiyonResponseDto, and differ only by route. Calling
    /// the wrong method sends the wrong action with an identical body.
    /// </summary>
    [Post("/siparisler/onayla")]
    Task<SiparisAksiyonResponseDto> SiparisOnaylaAsync([Body] SiparisAksiyonRequestDto request, CancellationToken ct = default);

    [Post("/siparisler/geri-cevir")]
    Task<SiparisAksiyonResponseDto> SiparisGeriCevirAsync([Body] SiparisAksiyonRequestDto request, CancellationToken ct = default);

    [Post("/siparisler/kapat")]
    Task<SiparisAksiyonResponseDto> SiparisKapatAsync([Body] SiparisAksiyonRequestDto request, CancellationToken ct = default);

    [Post("/siparisler/geri-ac")]
    Task<SiparisAksiyonResponseDto> SiparisGeriAcAsync([Body] SiparisAksiyonRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// Partial closing has its own request and reply DTOs, unlike the four order actions above that
    /// share one pair.
    /// </summary>
    [Post("/siparisler/kismi-kapat")]
    Task<KismiKapatYanitDto> SiparisKismiKapatAsync([Body] KismiKapatIstekDto request, CancellationToken ct = default);

    /// <summary>
    /// The whole TopluBildirimIstegiDto goes out as the body, and the per-request outcome comes
    /// back as TopluBildirimSonucuDto.
    /// </summary>
    [Post("/gelistirici/bildirim-gonder")]
    Task<TopluBildirimSonucuDto> GelistiriciBildirimGonderAsync([Body] TopluBildirimIstegiDto request, CancellationToken ct = default);

    /// <summary>
    /// Five optional filters; each one is left out of the query string while it is null.
    /// </summary>
    [Get("/gelistirici/siparis-aksiyon-log")]
    Task<List<SiparisAksiyonLogDto>> GetSiparisAksiyonLogAsync(
        [Query] string? aksiyon = null,
        [Query] string? kullaniciAdi = null,
        [Query] string? seri = null,
        [Query] int? sira = null,
        [Query] int? limit = null,
        CancellationToken ct = default);

    [Get("/arac-sevk-raporu/plakalar")]
    Task<List<PlakaListDto>> GetAracSevkPlakalarAsync(CancellationToken ct = default);

    /// <summary>
    /// granularite is a free string passed through unchanged, so any value the server does not
    /// recognise is rejected only by the server.
    /// </summary>
    [Get("/arac-sevk-raporu/arac")]
    Task<List<AracRaporSatirDto>> GetAracSevkRaporuAsync(
        [Query] string plaka,
        [Query] string baslangic,
        [Query] string bitis,
        [Query] string granularite,
        CancellationToken ct = default);

    /// <summary>
    /// This takes only the date range, with no plaka, unlike the per-vehicle call above.
    /// </summary>
    [Get("/arac-sevk-raporu/filo")]
    Task<List<FiloOzetDto>> GetAracSevkFiloRaporuAsync(
        [Query] string baslangic,
        [Query] string bitis,
        CancellationToken ct = default);

    [Get("/arac-sevk-raporu/irsaliyeler")]
    Task<List<AracIrsaliyeDto>> GetAracSevkIrsaliyelerAsync(
        [Query] string plaka,
        [Query] string baslangic,
        [Query] string bitis,
        CancellationToken ct = default);

    /// <summary>
    /// The reply type is FaturaSatirlarResponseDto, the same as GetFaturaSatirlariAsync, so one
    /// line-display path can handle both results.
    /// </summary>
    [Get("/arac-sevk-raporu/irsaliye-kalemleri")]
    Task<FaturaSatirlarResponseDto> GetAracSevkIrsaliyeKalemleriAsync(
        [Query] string plaka,
        [Query] string seri,
        [Query] int sira,
        CancellationToken ct = default);

    /// <summary>
    /// Both dates are optional here but required by GetKarZararKirilimAsync, so a breakdown request
    /// must always name its range.
    /// </summary>
    [Get("/raporlar/kar-zarar")]
    Task<KarZararRaporDto> GetKarZararRaporuAsync(
        [Query] string? baslangic = null,
        [Query] string? bitis = null,
        CancellationToken ct = default);

    /// <summary>
    /// plasiyer and cari further narrow the breakdown and are dropped when null.
    /// </summary>
    [Get("/raporlar/kar-zarar/kirilim")]
    Task<KarZararKirilimDto> GetKarZararKirilimAsync(
        [Query] string baslangic,
        [Query] string bitis,
        [Query] string? plasiyer = null,
        [Query] string? cari = null,
        CancellationToken ct = default);

    [Get("/raporlar/satis-analizi/filtreler")]
    Task<SatisAnaliziFiltrelerDto> GetSatisAnaliziFiltreleriAsync(CancellationToken ct = default);

    [Get("/raporlar/cari-bakiye/plasiyerler")]
    Task<List<CariRaporPlasiyerDto>> GetCariRaporPlasiyerlerAsync(CancellationToken ct = default);

    /// <summary>
    /// plasiyer is required, and GetVadeTakvimiAsync and GetMutabakatCarilerAsync use the same
    /// single-key shape.
    /// </summary>
    [Get("/raporlar/vade-ortalama/cari")]
    Task<List<VadeOrtalamaCariDto>> GetVadeOrtalamaCarilerAsync([Query] string plasiyer, CancellationToken ct = default);

    [Get("/raporlar/vade-ortalama/takvim")]
    Task<List<VadeTakvimSatiriDto>> GetVadeTakvimiAsync([Query] string plasiyer, CancellationToken ct = default);

    [Get("/raporlar/vade-ortalama/detay")]
    Task<CariVadeDetayDto> GetCariVadeDetayAsync([Query] string cari, CancellationToken ct = default);

    [Get("/raporlar/mutabakat/cariler")]
    Task<List<MutabakatCariDto>> GetMutabakatCarilerAsync([Query] string plasiyer, CancellationToken ct = default);

    /// <summary>
    /// All three filters are optional, so a call with no arguments sends a bare route. esik is an
    /// int? and is omitted when null.
    /// </summary>
    [Get("/raporlar/mutabakat/pdf")]
    Task<HttpResponseMessage> GetMutabakatPdfAsync(
        [Query] string? plasiyer = null,
        [Query] string? cari = null,
        [Query] int? esik = null,
        CancellationToken ct = default);

    [Get("/raporlar/kart-tahsilat/gunluk")]
    Task<KartTahsilatGunDto> GetKartTahsilatGunlukAsync([Query] string? tarih = null, CancellationToken ct = default);

    /// <summary>
    /// tip is required, and tarih is optional as in the daily call.
    /// </summary>
    [Get("/raporlar/kart-tahsilat/ozet")]
    Task<KartTahsilatOzetDto> GetKartTahsilatOzetAsync([Query] string tip, [Query] string? tarih = null, CancellationToken ct = default);

    /// <summary>
    /// banka narrows the receipts only when it is non-null.
    /// </summary>
    [Get("/raporlar/kart-tahsilat/makbuzlar")]
    Task<List<KartMakbuzDto>> GetKartTahsilatMakbuzlarAsync(
        [Query] string baslangic,
        [Query] string bitis,
        [Query] string? banka = null,
        CancellationToken ct = default);

    /// <summary>
    /// The GET and POST on this route exchange the same List&lt;KomisyonOraniDto&gt; shape, so a
    /// list read here can be edited and sent back.
    /// </summary>
    [Get("/raporlar/kart-tahsilat/oranlar")]
    Task<List<KomisyonOraniDto>> GetKomisyonOranlariAsync(CancellationToken ct = default);

    /// <summary>
    /// The whole list is serialized as the body, and an empty list goes out as an empty collection.
    /// The Task carries no data: success simply completes, and a non-success status throws
    /// ApiException.
    /// </summary>
    [Post("/raporlar/kart-tahsilat/oranlar")]
    Task KaydetKomisyonOranlariAsync([Body] List<KomisyonOraniDto> oranlar, CancellationToken ct = default);

    [Get("/raporlar/prim/ozet")]
    Task<List<PrimPlasiyerOzetDto>> GetPrimOzetAsync([Query] string baslangic, [Query] string bitis, CancellationToken ct = default);

    [Get("/raporlar/prim/detay")]
    Task<PrimDetayDto> GetPrimDetayAsync([Query] string plasiyer, [Query] string baslangic, [Query] string bitis, CancellationToken ct = default);

    /// <summary>
    /// The GET on /geri-bildirim returns List&lt;GeriBildirimOzetDto&gt;, the same type as the
    /// yonetim list, while this POST returns its own reply DTO.
    /// </summary>
    [Post("/geri-bildirim")]
    Task<GeriBildirimOlusturYanitDto> GeriBildirimOlusturAsync([Body] GeriBildirimOlusturIstek istek, CancellationToken ct = default);

    [Get("/geri-bildirim")]
    Task<List<GeriBildirimOzetDto>> GetGeriBildirimlerimAsync(CancellationToken ct = default);

    [Get("/geri-bildirim/yonetim")]
    Task<List<GeriBildirimOzetDto>> GetGeriBildirimYonetimAsync(CancellationToken ct = default);

    [Get("/geri-bildirim/okunmamis")]
    Task<GeriBildirimOkunmamisDto> GetGeriBildirimOkunmamisAsync(CancellationToken ct = default);

    /// <summary>
    /// id is a long path segment. GeriBildirimMesajEkleAsync and GeriBildirimCozAsync address the
    /// same /geri-bildirim/{id} resource.
    /// </summary>
    [Get("/geri-bildirim/{id}")]
    Task<GeriBildirimDetayDto> GetGeriBildirimDetayAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// There is no result beyond completion; a failure status surfaces as ApiException.
    /// </summary>
    [Post("/geri-bildirim/{id}/mesaj")]
    Task GeriBildirimMesajEkleAsync(long id, [Body] GeriBildirimMesajIstek istek, CancellationToken ct = default);

    /// <summary>
    /// The POST has no body because only the path id identifies the target.
    /// </summary>
    [Post("/geri-bildirim/{id}/coz")]
    Task GeriBildirimCozAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// Completion carries no data, and a non-success status throws ApiException to whatever code
    /// sends the report.
    /// </summary>
    [Post("/istemci/cokme")]
    Task CokmeRaporuGonderAsync([Body] CokmeRaporuIstek istek, CancellationToken ct = default);

    /// <summary>
    /// hedefAy is a non-nullable int, so it is always sent.
    /// </summary>
    [Get("/raporlar/fabrika-siparis-onerisi")]
    Task<FabrikaSiparisOnerisiRaporDto> GetFabrikaSiparisOnerisiAsync([Query] int hedefAy, CancellationToken ct = default);

    [Get("/raporlar/fabrika-siparis-onerisi/engelliler")]
    Task<List<FabrikaEngelDto>> GetFabrikaEngellilerAsync(CancellationToken ct = default);

    /// <summary>
    /// FabrikaEngelleAsync and FabrikaEngelKaldirAsync are a pair of body-only POSTs with no
    /// result. Their effect is read back through GetFabrikaEngellilerAsync.
    /// </summary>
    [Post("/raporlar/fabrika-siparis-onerisi/engelle")]
    Task FabrikaEngelleAsync([Body] FabrikaEngelleIstekDto istek, CancellationToken ct = default);

    [Post("/raporlar/fabrika-siparis-onerisi/engel-kaldir")]
    Task FabrikaEngelKaldirAsync([Body] FabrikaEngelKaldirIstekDto istek, CancellationToken ct = default);

    [Get("/muadil-gruplar")]
    Task<List<MuadilGrupDto>> GetMuadilGruplarAsync(CancellationToken ct = default);

    /// <summary>
    /// onlyUnassigned is non-nullable and always sent, as true unless overridden, so the unfiltered
    /// list needs an explicit false.
    /// </summary>
    [Get("/muadil-gruplar/oneri")]
    Task<List<MuadilOneriDto>> GetMuadilOnerilerAsync([Query] bool onlyUnassigned = true, CancellationToken ct = default);

    /// <summary>
    /// This sends a rejection body and returns nothing beyond completion.
    /// </summary>
    [Post("/muadil-gruplar/oneri/reddet")]
    Task ReddetMuadilOneriAsync([Body] MuadilOneriRedDto dto, CancellationToken ct = default);

    /// <summary>
    /// Unlike the approve call (MuadilOneriOnaylaAsync), this sends a whole group for insert or update and shares
    /// its reply type.
    /// </summary>
    [Post("/muadil-gruplar/upsert")]
    Task<MuadilUpsertYanitDto> UpsertMuadilGrupAsync([Body] MuadilGrupUpsertDto dto, CancellationToken ct = default);

    /// <summary>
    /// DELETE by int id; success carries no data.
    /// </summary>
    [Delete("/muadil-gruplar/{id}")]
    Task DeleteMuadilGrupAsync(int id, CancellationToken ct = default);

    [Get("/faturalar/{seri}/{sira}/sube")]
    Task<FaturaSubeDurumDto> GetFaturaSubeDurumAsync(string seri, int sira, CancellationToken ct = default);

    /// <summary>
    /// seri and sira locate the invoice in the path, and the body carries the change.
    /// GetFaturaSubeDurumAsync reads the same seri/sira resource.
    /// </summary>
    [Post("/faturalar/{seri}/{sira}/sube-degistir")]
    Task<SubeDegistirResponseDto> FaturaSubeDegistirAsync(string seri, int sira, [Body] SubeDegistirRequestDto dto, CancellationToken ct = default);

    /// <summary>
    /// cariKod has no attribute and matches no placeholder, so Refit sends it as a query key. For
    /// example, "C1" produces /belge/cari-tasima/hedefler?cariKod=C1.
    /// </summary>
    [Get("/belge/cari-tasima/hedefler")]
    Task<List<BelgeCariHedefDto>> GetBelgeCariHedefleriAsync(string cariKod, CancellationToken ct = default);

    /// <summary>
    /// None of the five parameters appears in the route, so all go to the query string. ("F", 1,
    /// "A", 5, "C2") produces ?tur=F&amp;evrakTip=1&amp;seri=A&amp;sira=5&amp;yeniCari=C2.
    /// </summary>
    [Get("/belge/cari-tasima/onizleme")]
    Task<BelgeCariTasimaOnizlemeDto> GetBelgeCariTasimaOnizlemeAsync(
        string tur, int evrakTip, string seri, int sira, string yeniCari,
        CancellationToken ct = default);

    /// <summary>
    /// Unlike the preview, applying the move sends its input as a body DTO rather than query keys.
    /// </summary>
    [Post("/belge/cari-tasima/uygula")]
    Task<BelgeCariTasimaSonucDto> BelgeCariTasiAsync(
        [Body] BelgeCariTasimaIstekDto dto,
        CancellationToken ct = default);

    /// <summary>
    /// seri and sira carry no attributes and match no placeholder, so both travel as query keys.
    /// </summary>
    [Get("/belge/kdv-indirimi/onizleme")]
    Task<KdvIndirimiOnizlemeDto> GetKdvIndirimiOnizlemeAsync(
        string seri, int sira, CancellationToken ct = default);

    [Post("/belge/kdv-indirimi/uygula")]
    Task<KdvIndirimiSonucDto> KdvIndirimiUygulaAsync(
        [Body] KdvIndirimiIstekDto dto,
        CancellationToken ct = default);

    /// <summary>
    /// Preview and apply take the same CariVirmanIstekDto, so a request built for the preview can
    /// be sent unchanged to CariVirmanUygulaAsync.
    /// </summary>
    [Post("/belge/cari-virman/onizleme")]
    Task<CariVirmanOnizlemeDto> CariVirmanOnizleAsync([Body] CariVirmanIstekDto dto, CancellationToken ct = default);

    [Post("/belge/cari-virman/uygula")]
    Task<CariVirmanSonucDto> CariVirmanUygulaAsync([Body] CariVirmanIstekDto dto, CancellationToken ct = default);

    [Get("/cek-senet/portfoy")]
    Task<List<CekSenetDto>> GetCekSenetPortfoyAsync(CancellationToken ct = default);

    [Get("/cek-senet/cikislar")]
    Task<List<CekSenetDto>> GetCekSenetCikislarAsync(CancellationToken ct = default);

    [Get("/cek-senet/firma-cekleri")]
    Task<List<CekSenetDto>> GetCekSenetFirmaCekleriAsync(CancellationToken ct = default);

    /// <summary>
    /// guid is escaped into the path segment as given.
    /// </summary>
    [Get("/cek-senet/{guid}/gorseller")]
    Task<List<CekGorselDto>> GetCekGorselleriAsync(string guid, CancellationToken ct = default);

    [Get("/kataloglar")]
    Task<List<KatalogDto>> GetKataloglarAsync(CancellationToken ct = default);

    /// <summary>
    /// ApiResponse wraps the reply instead of throwing, exposing the status, headers and content.
    /// An If-None-Match value asks for a standard HTTP conditional GET: a 304 reply carries no
    /// body, so Content must not be assumed present.
    /// </summary>
    [Get("/stoklar/metadata")]
    Task<ApiResponse<StokMetadataResponseDto>> GetStokMetadataAsync([Header("If-None-Match")] string? ifNoneMatch = null, CancellationToken ct = default);

    [Get("/stoklar/miktarlar")]
    Task<List<StokMiktarDto>> GetStokMiktarlarAsync(CancellationToken ct = default);

    /// <summary>
    /// cari is optional. GetStokFiyatListeleriAsync takes the same kod path and cari key on its own
    /// route.
    /// </summary>
    [Get("/stoklar/{kod}/fiyat")]
    Task<StokFiyatDto> GetStokFiyatAsync(string kod, [Query] string? cari = null, CancellationToken ct = default);

    [Get("/stoklar/{kod}/fiyat-listeleri")]
    Task<List<StokFiyatListeDto>> GetStokFiyatListeleriAsync(string kod, [Query] string? cari = null, CancellationToken ct = default);

    [Get("/stoklar/maliyet/kar-notr")]
    Task<KarNotrStokDto> GetKarNotrStoklarAsync(CancellationToken ct = default);

    /// <summary>
    /// All three filters are omitted when null, so a call with no arguments sends the bare stock
    /// history route.
    /// </summary>
    [Get("/stoklar/{kod}/hareketler")]
    Task<List<StokHareketDto>> GetStokHareketleriAsync(string kod, [Query] int? limit = null, [Query] string? plasiyerKodu = null, [Query] bool? sadecePlasiyerli = null, CancellationToken ct = default);

    /// <summary>
    /// The card session is opened with a body request. The card calls below each take their token
    /// as an explicit argument rather than reading shared client state.
    /// </summary>
    [Post("/kredi-kartlari/oturum-ac")]
    Task<KartOturumAcYanitDto> KrediKartiOturumAcAsync([Body] KartOturumAcIstekDto request, CancellationToken ct = default);

    /// <summary>
    /// kartToken is sent in the X-Card-Token header of this single request only, so every card call
    /// needs it passed again.
    /// </summary>
    [Get("/kredi-kartlari")]
    Task<List<KrediKartiOzetDto>> GetKrediKartlariAsync([Header("X-Card-Token")] string kartToken, CancellationToken ct = default);

    [Get("/kredi-kartlari/{id}")]
    Task<KrediKartiDetayDto> GetKrediKartiDetayAsync(int id, [Header("X-Card-Token")] string kartToken, CancellationToken ct = default);

    /// <summary>
    /// The token goes in the header and the card data goes in the body; KrediKartiGuncelleAsync
    /// uses the same pair plus the id path.
    /// </summary>
    [Post("/kredi-kartlari")]
    Task<KrediKartiEkleYanitDto> KrediKartiEkleAsync([Header("X-Card-Token")] string kartToken, [Body] KrediKartiKaydetDto request, CancellationToken ct = default);

    [Put("/kredi-kartlari/{id}")]
    Task KrediKartiGuncelleAsync(int id, [Header("X-Card-Token")] string kartToken, [Body] KrediKartiKaydetDto request, CancellationToken ct = default);

    /// <summary>
    /// DELETE by int id, with the same per-call X-Card-Token header.
    /// </summary>
    [Delete("/kredi-kartlari/{id}")]
    Task KrediKartiSilAsync(int id, [Header("X-Card-Token")] string kartToken, CancellationToken ct = default);

    [Get("/pos/bankalar")]
    Task<List<PosBankaDto>> GetPosBankalarAsync(CancellationToken ct = default);

    [Get("/pos/bankalar/tum")]
    Task<List<PosBankaDto>> GetPosBankalarTumAsync(CancellationToken ct = default);

    /// <summary>
    /// The upsert returns the stored PosBankaDto, so callers can take server-filled fields from the
    /// reply.
    /// </summary>
    [Post("/pos/bankalar/upsert")]
    Task<PosBankaDto> PosBankaUpsertAsync([Body] PosBankaUpsertDto istek, CancellationToken ct = default);

    [Delete("/pos/bankalar/{id}")]
    Task PosBankaSilAsync(int id, CancellationToken ct = default);

    /// <summary>
    /// orderId is a string path segment and is escaped into the URL.
    /// </summary>
    [Get("/pos/odeme/durum/{orderId}")]
    Task<PosOdemeDurumSorguDto> GetPosOdemeDurumAsync(string orderId, CancellationToken ct = default);

    /// <summary>
    /// Cancel and refund each have their own request DTO but share PosOdemeSonucDto as the reply.
    /// </summary>
    [Post("/pos/odeme/iptal")]
    Task<PosOdemeSonucDto> PosOdemeIptalAsync([Body] PosOdemeIptalIstekDto istek, CancellationToken ct = default);

    [Post("/pos/odeme/iade")]
    Task<PosOdemeSonucDto> PosOdemeIadeAsync([Body] PosOdemeIadeIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// sayfa and sayfaBoyut are non-nullable and always sent, while the other six filters drop out
    /// when null. A call with no arguments becomes /pos/odeme/listele?sayfa=1&amp;sayfaBoyut=20.
    /// </summary>
    [Get("/pos/odeme/listele")]
    Task<PosOdemeListeleResponseDto> GetPosOdemeListesiAsync([Query] string? cariKod = null, [Query] string? plasiyerKod = null, [Query] string? baslangic = null, [Query] string? bitis = null, [Query] string? durum = null, [Query] bool? sadeceMikroBekleyenler = null, [Query] int sayfa = 1, [Query] int sayfaBoyut = 20, CancellationToken ct = default);

    [Get("/pos/odeme/{orderId}")]
    Task<PosOdemeDetayDto> GetPosOdemeDetayAsync(string orderId, CancellationToken ct = default);

    /// <summary>
    /// orderId selects the payment in the path, and the body carries the details; no data comes
    /// back.
    /// </summary>
    [Post("/pos/odeme/{orderId}/mikro-aktarildi")]
    Task PosMikroAktarildiIsaretleAsync(string orderId, [Body] PosMikroAktarildiIstekDto istek, CancellationToken ct = default);

    [Get("/pos/odeme/ozet")]
    Task<PosOzetDto> GetPosOzetAsync([Query] string? baslangic = null, [Query] string? bitis = null, CancellationToken ct = default);

    /// <summary>
    /// prefix fills a path segment, so the card-number prefix becomes part of the URL itself.
    /// </summary>
    [Get("/pos/bin/{prefix}")]
    Task<PosBinSonucDto> GetPosBinAsync(string prefix, CancellationToken ct = default);

    /// <summary>
    /// limit is always sent, as 25 unless overridden.
    /// </summary>
    [Get("/pos/cari-ara")]
    Task<List<PosCariAramaDto>> GetPosCariAraAsync([Query] string metin, [Query] int limit = 25, CancellationToken ct = default);

    /// <summary>
    /// gun is a nullable string here, whereas the trend call's gun is an int, so the two keys are
    /// not interchangeable.
    /// </summary>
    [Get("/pos/gecilen-kartlar")]
    Task<GecilenKartlarYanitDto> GetPosGecilenKartlarAsync(
        [Query] string? gun = null,
        CancellationToken ct = default);

    /// <summary>
    /// cariKod and sira are required, and seri is optional; the raw PDF response is returned for
    /// the caller to check and dispose.
    /// </summary>
    [Get("/pos/gecilen-kartlar/makbuz-pdf")]
    Task<HttpResponseMessage> GetPosGecilenMakbuzPdfAsync(
        [Query] string cariKod,
        [Query] int sira,
        [Query] string? seri = null,
        CancellationToken ct = default);

    [Get("/pos/odeme/{orderId}/slip-pdf")]
    Task<HttpResponseMessage> GetPosSlipPdfAsync(string orderId, CancellationToken ct = default);

    /// <summary>
    /// Both keys are required. bankaPosAyarId is a non-nullable int, so it is always sent.
    /// </summary>
    [Get("/pos/komisyon-dahil")]
    Task<PosKomisyonDahilCozumDto> GetPosKomisyonDahilCozumAsync(
        [Query] string cariKod,
        [Query] int bankaPosAyarId,
        CancellationToken ct = default);

    [Get("/pos/komisyon-dahil/ayarlar")]
    Task<PosKomisyonDahilAyarlarDto> GetPosKomisyonDahilAyarlarAsync(CancellationToken ct = default);

    /// <summary>
    /// The body goes out and nothing comes back; the result is read back through
    /// GetPosKomisyonDahilAyarlarAsync.
    /// </summary>
    [Post("/pos/komisyon-dahil/ayarlar")]
    Task KaydetPosKomisyonDahilAsync([Body] PosKomisyonDahilUpsertDto body, CancellationToken ct = default);

    [Get("/pos/kullanicilar")]
    Task<List<PosKullaniciDto>> GetPosKullanicilarAsync(CancellationToken ct = default);

    [Post("/pos/tahsilat-makbuz")]
    Task<TahsilatMakbuzOlusturYanitDto> TahsilatMakbuzOlusturAsync([Body] TahsilatMakbuzOlusturIstekDto request, CancellationToken ct = default);

    /// <summary>
    /// tipler and teslimler are single strings, so any list must be joined by the caller. sayfa and
    /// sayfaBoyut are always sent, as 1 and 30 unless overridden.
    /// </summary>
    [Get("/pos/tahsilat-makbuz/listele")]
    Task<TahsilatMakbuzListeYanitDto> GetTahsilatMakbuzlarAsync(
        [Query] string? tipler = null,
        [Query] string? teslimler = null,
        [Query] string? durum = null,
        [Query] string? cari = null,
        [Query] string? baslangic = null,
        [Query] string? bitis = null,
        [Query] int sayfa = 1,
        [Query] int sayfaBoyut = 30,
        CancellationToken ct = default);

    [Get("/pos/tahsilat-makbuz/{id}")]
    Task<TahsilatMakbuzDetayDto> GetTahsilatMakbuzDetayAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// Teslim, teslim-geri-al and iptal all POST to the receipt id with no body and share
    /// TahsilatMakbuzIslemSonucDto as the reply.
    /// </summary>
    [Post("/pos/tahsilat-makbuz/{id}/teslim")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzTeslimAsync(long id, CancellationToken ct = default);

    [Post("/pos/tahsilat-makbuz/{id}/teslim-geri-al")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzTeslimGeriAlAsync(long id, CancellationToken ct = default);

    [Post("/pos/tahsilat-makbuz/{id}/iptal")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzIptalAsync(long id, CancellationToken ct = default);

    [Put("/pos/tahsilat-makbuz/{id}/baglanti-sarti")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzBaglantiSartiAsync(long id, [Body] TahsilatBaglantiSartiIstekDto request, CancellationToken ct = default);

    /// <summary>
    /// Line edits and deletes address a line by kalemId, while adding a line goes through the
    /// parent receipt id. Both id kinds are long.
    /// </summary>
    [Put("/pos/tahsilat-makbuz/kalem/{kalemId}")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzKalemDuzeltAsync(long kalemId, [Body] TahsilatMakbuzKalemDuzeltIstekDto request, CancellationToken ct = default);

    [Post("/pos/tahsilat-makbuz/{id}/kalem")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzKalemEkleAsync(long id, [Body] TahsilatMakbuzKalemIstekDto request, CancellationToken ct = default);

    [Delete("/pos/tahsilat-makbuz/kalem/{kalemId}")]
    Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzKalemSilAsync(long kalemId, CancellationToken ct = default);

    /// <summary>
    /// kullaniciId is optional and dropped when null; the masraf and kasa-defteri reads share this
    /// shape.
    /// </summary>
    [Get("/pos/tahsilat-makbuz/kasa")]
    Task<KasaOzetDto> GetTahsilatKasaAsync([Query] int? kullaniciId = null, CancellationToken ct = default);

    [Get("/pos/tahsilat-makbuz/masraf")]
    Task<MasrafListeDto> GetTahsilatMasraflarAsync([Query] int? kullaniciId = null, CancellationToken ct = default);

    /// <summary>
    /// The add calls for masraf, teslim and devir return an IdYanitDto, and the matching delete
    /// calls take a long id and return nothing.
    /// </summary>
    [Post("/pos/tahsilat-makbuz/masraf")]
    Task<IdYanitDto> TahsilatMasrafEkleAsync([Body] MasrafEkleIstekDto request, CancellationToken ct = default);

    [Delete("/pos/tahsilat-makbuz/masraf/{id}")]
    Task TahsilatMasrafSilAsync(long id, CancellationToken ct = default);

    [Post("/pos/tahsilat-makbuz/teslim")]
    Task<IdYanitDto> TahsilatTeslimEkleAsync([Body] TeslimEkleIstekDto request, CancellationToken ct = default);

    [Delete("/pos/tahsilat-makbuz/teslim/{id}")]
    Task TahsilatTeslimSilAsync(long id, CancellationToken ct = default);

    [Post("/pos/tahsilat-makbuz/devir")]
    Task<IdYanitDto> TahsilatDevirEkleAsync([Body] DevirEkleIstekDto request, CancellationToken ct = default);

    [Delete("/pos/tahsilat-makbuz/devir/{id}")]
    Task TahsilatDevirSilAsync(long id, CancellationToken ct = default);

    [Get("/pos/tahsilat-makbuz/kasa-defteri")]
    Task<KasaDefteriDto> GetTahsilatKasaDefteriAsync([Query] int? kullaniciId = null, CancellationToken ct = default);

    [Get("/pos/tahsilat-makbuz/kapatma/{id}")]
    Task<KapatmaDetayDto> GetTahsilatKapatmaDetayAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// Resetting posts a body and returns a KapatmaOzetDto, whose id pairs with
    /// GetTahsilatKapatmaDetayAsync's long id path.
    /// </summary>
    [Post("/pos/tahsilat-makbuz/kasa/sifirla")]
    Task<KapatmaOzetDto> TahsilatKasaSifirlaAsync([Body] KasaSifirlaIstekDto request, CancellationToken ct = default);

    [Get("/bildirimler/onaylar")]
    Task<OnayBildirimListesiDto> GetBildirimOnaylariAsync(CancellationToken ct = default);

    /// <summary>
    /// The raw response comes back without an error being raised for a failure status, so callers
    /// must check it and dispose it.
    /// </summary>
    [Post("/bildirimler/okundu")]
    Task<HttpResponseMessage> PostBildirimOkunduAsync([Body] BildirimOkunduRequestDto request, CancellationToken ct = default);

    [Get("/bildirimler/tahsilat-cek-senet")]
    Task<TahsilatBildirimListesiDto> GetBildirimTahsilatCekSenetAsync(CancellationToken ct = default);

    [Get("/bildirimler/kagit-bitti")]
    Task<KagitBittiListesiDto> GetBildirimKagitBittiAsync(CancellationToken ct = default);

    /// <summary>
    /// cihazlar is omitted when null. GetGelistiriciNabizCihazlariAsync then takes a required grup
    /// key.
    /// </summary>
    [Get("/gelistirici/nabiz")]
    Task<NabizDto> GetGelistiriciNabizAsync([Query] bool? cihazlar = null, CancellationToken ct = default);

    [Get("/gelistirici/nabiz/cihazlar")]
    Task<NabizCihazGrubuDto> GetGelistiriciNabizCihazlariAsync([Query] string grup, CancellationToken ct = default);

    /// <summary>
    /// yil is an int? and is omitted when null.
    /// </summary>
    [Get("/patron/kdv-takip")]
    Task<KdvTakipDto> GetKdvTakipAsync([Query] int? yil = null, CancellationToken ct = default);

    [Get("/messaging/users")]
    Task<List<MesajlasilabilirKullaniciDto>> GetMesajlasilabilirKullanicilarAsync(CancellationToken ct = default);

    [Get("/messaging/conversations")]
    Task<List<KonusmaDto>> GetKonusmalarAsync(CancellationToken ct = default);

    [Get("/messaging/conversations/{id}")]
    Task<KonusmaDto> GetKonusmaAsync(long id, CancellationToken ct = default);

    /// <summary>Yeni konusma olusturur.</summary>
    [Post("/messaging/conversations")]
    Task<KonusmaOlusturResponseDto> KonusmaOlusturAsync([Body] KonusmaOlusturRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// All three paging keys are long? or int? and drop out when null. GetMesajlarAsync(7, sinceId:
    /// 120) sends /messaging/conversations/7/messages?sinceId=120.
    /// </summary>
    [Get("/messaging/conversations/{id}/messages")]
    Task<MesajListResponseDto> GetMesajlarAsync(
        long id,
        [Query] long? sinceId = null,
        [Query] long? beforeId = null,
        [Query] int? take = null,
        CancellationToken ct = default);

    /// <summary>Konusmaya mesaj gonderir.</summary>
    [Post("/messaging/conversations/{id}/messages")]
    Task<MesajDto> MesajGonderAsync(long id, [Body] MesajGonderRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// PATCH carries the edit body, with the conversation and message ids both in the path;
    /// MesajSilAsync uses the same two ids with DELETE.
    /// </summary>
    [Patch("/messaging/conversations/{id}/messages/{mesajId}")]
    Task<BasitBasariResponseDto> MesajDuzenleAsync(long id, long mesajId, [Body] MesajDuzenleRequestDto request, CancellationToken ct = default);

    [Delete("/messaging/conversations/{id}/messages/{mesajId}")]
    Task<BasitBasariResponseDto> MesajSilAsync(long id, long mesajId, CancellationToken ct = default);

    /// <summary>Konusmayi okundu olarak isaretler.</summary>
    [Post("/messaging/conversations/{id}/read")]
    Task<BasitBasariResponseDto> OkunduIsaretleAsync(long id, [Body] OkunduIsaretleRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// The Multipart attribute sends a multipart form, and AliasAs names the stream part "file".
    /// The StreamPart supplies the stream, file name and content type.
    /// </summary>
    [Multipart]
    [Post("/messaging/uploads")]
    Task<MesajUploadResponseDto> MesajEkYukleAsync([AliasAs("file")] StreamPart file, CancellationToken ct = default);

    /// <summary>Presence heartbeat'i gonderir.</summary>
    [Post("/presence/heartbeat")]
    Task<BasitBasariResponseDto> PresenceHeartbeatAsync(CancellationToken ct = default);

    /// <summary>Cihaz push token'ini kaydeder.</summary>
    [Post("/device-tokens")]
    Task<CihazTokenKayitResponseDto> CihazTokenKaydetAsync([Body] CihazTokenKayitRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// token is nullable with no default, so it must be passed explicitly; null drops the query key
    /// from the DELETE.
    /// </summary>
    [Delete("/device-tokens")]
    Task<CihazTokenKayitResponseDto> CihazTokenSilAsync([Query] string? token, CancellationToken ct = default);

    /// <summary>
    /// cariKod is required and srmrkKodu is optional, the same pair that
    /// PortalHesapGrMerkezKaldirAsync sends as query keys.
    /// </summary>
    [Get("/portal-hesap/oneri")]
    Task<PortalHesapOneriDto> GetPortalHesapOneriAsync(
        [Query] string cariKod,
        [Query] string? srmrkKodu = null,
        CancellationToken ct = default);

    /// <summary>Portal hesabi olusturur.</summary>
    [Post("/portal-hesap")]
    Task<PortalHesapYanitDto> PortalHesapOlusturAsync(
        [Body] PortalHesapOlusturIstekDto request,
        CancellationToken ct = default);

    /// <summary>Portal hesabin sifresini yeniler.</summary>
    [Post("/portal-hesap/{id}/sifre-yenile")]
    Task<PortalHesapYanitDto> PortalHesapSifreYenileAsync(int id, CancellationToken ct = default);

    /// <summary>Portal hesabin sifresini kullanicinin yazdigi sifreye sifirlar; istenirse ERP sifresini de olusturur.</summary>
    [Post("/portal-hesap/{id}/sifre-sifirla")]
    Task<PortalHesapYanitDto> PortalHesapSifreSifirlaAsync(
        int id,
        [Body] PortalHesapSifreSifirlaIstekDto request,
        CancellationToken ct = default);

    /// <summary>Portal hesabi kalici olarak siler.</summary>
    [Delete("/portal-hesap/{id}")]
    Task PortalHesapSilAsync(int id, CancellationToken ct = default);

    /// <summary>Sorumluluk merkezi koduyla eslesen ERP (Mikro) GR girisi; yoksa grAdi bos gelir.</summary>
    [Get("/portal-hesap/erp-eslesen")]
    Task<PortalHesapErpEslesenDto> GetPortalHesapErpEslesenAsync(
        [Query] string? srmrkKodu,
        CancellationToken ct = default);

    /// <summary>
    /// The route has no parameters, so the URL is fixed.
    /// </summary>
    [Get("/portal-hesap/durum")]
    Task<PortalHesapDurumDto> GetPortalHesapDurumAsync(CancellationToken ct = default);

    [Get("/portal-hesap/liste")]
    Task<List<PortalHesapListeSatiriDto>> GetPortalHesapListeAsync(CancellationToken ct = default);

    /// <summary>
    /// id is an int path segment. The portal account calls below address accounts by the same int
    /// id.
    /// </summary>
    [Get("/portal-hesap/{id}/cariler")]
    Task<List<PortalHesapCariDto>> GetPortalHesapCarilerAsync(int id, CancellationToken ct = default);

    /// <summary>Portal hesabi pasiflestirir.</summary>
    [Post("/portal-hesap/{id}/pasiflestir")]
    Task<PortalHesapAktiflikDto> PortalHesapPasiflestirAsync(int id, CancellationToken ct = default);

    /// <summary>Portal hesabi aktiflestirir.</summary>
    [Post("/portal-hesap/{id}/aktiflestir")]
    Task<PortalHesapAktiflikDto> PortalHesapAktiflestirAsync(int id, CancellationToken ct = default);

    /// <summary>
    /// The read and write of the installment ceiling share the route and PortalTaksitTavaniDto, so
    /// a write returns the same shape a read gets.
    /// </summary>
    [Get("/portal-hesap/{id}/taksit-tavani")]
    Task<PortalTaksitTavaniDto> GetPortalTaksitTavaniAsync(int id, CancellationToken ct = default);

    /// <summary>Portal hesabin taksit tavanini yazar.</summary>
    [Post("/portal-hesap/{id}/taksit-tavani")]
    Task<PortalTaksitTavaniDto> PortalTaksitTavaniYazAsync(
        int id,
        [Body] PortalTaksitTavaniYazIstekDto request,
        CancellationToken ct = default);

    /// <summary>Portal hesaba sorumluluk merkezi atar.</summary>
    [Post("/portal-hesap/{id}/sorumluluk-merkezi")]
    Task<PortalHesapSrmrkYanitDto> PortalHesapSrmrkAtaAsync(
        int id,
        [Body] PortalHesapSrmrkYazIstekDto request,
        CancellationToken ct = default);

    /// <summary>
    /// This reads the current list; the add and remove calls on the same route return the updated
    /// list too.
    /// </summary>
    [Get("/portal-hesap/{id}/gr-merkezleri")]
    Task<List<PortalHesapGrMerkezDto>> GetPortalHesapGrMerkezleriAsync(int id, CancellationToken ct = default);

    /// <summary>Portal hesaba grup merkezi atamasi ekler; guncel listeyi dondurur.</summary>
    [Post("/portal-hesap/{id}/gr-merkezleri")]
    Task<List<PortalHesapGrMerkezDto>> PortalHesapGrMerkezEkleAsync(
        int id,
        [Body] PortalHesapGrMerkezEkleIstekDto request,
        CancellationToken ct = default);

    /// <summary>
    /// The DELETE passes the mapping to remove as query keys, cariKod required and srmrkKodu
    /// optional, and returns the remaining list.
    /// </summary>
    [Delete("/portal-hesap/{id}/gr-merkezleri")]
    Task<List<PortalHesapGrMerkezDto>> PortalHesapGrMerkezKaldirAsync(
        int id,
        [Query] string cariKod,
        [Query] string? srmrkKodu = null,
        CancellationToken ct = default);

    /// <summary>
    /// This reads the current tax number list on the same route that the add and remove calls
    /// change.
    /// </summary>
    [Get("/portal-hesap/{id}/vergi-nolari")]
    Task<List<PortalHesapVergiNoDto>> GetPortalHesapVergiNolariAsync(int id, CancellationToken ct = default);

    /// <summary>Portal hesaba vergi numarasi atamasi ekler; guncel listeyi dondurur.</summary>
    [Post("/portal-hesap/{id}/vergi-nolari")]
    Task<List<PortalHesapVergiNoDto>> PortalHesapVergiNoEkleAsync(
        int id,
        [Body] PortalHesapVergiNoEkleIstekDto request,
        CancellationToken ct = default);

    /// <summary>
    /// vergiNo is required; the reply is the list left after removal.
    /// </summary>
    [Delete("/portal-hesap/{id}/vergi-nolari")]
    Task<List<PortalHesapVergiNoDto>> PortalHesapVergiNoKaldirAsync(
        int id,
        [Query] string vergiNo,
        CancellationToken ct = default);

    [Get("/cek-senet/ozet")]
    Task<CekSenetOzetDto> GetCekSenetOzetAsync(CancellationToken ct = default);

    /// <summary>
    /// tarih is optional, and the reply type matches GetFiyatlandirmaBekleyenSayisiAsync's.
    /// </summary>
    [Get("/irsaliyeler/fiyatlandirma/onaylarim-sayisi")]
    Task<BekleyenFiyatlamaSayiDto> GetOnaylarimSayisiAsync([Query] string? tarih = null, CancellationToken ct = default);

    [Get("/gelen-belgeler/cari-toplamlari")]
    Task<CariTaslakToplamlariYanitiDto> GetCariTaslakToplamlariAsync(CancellationToken ct = default);

    /// <summary>
    /// kod is escaped into the path segment.
    /// </summary>
    [Get("/cariler/{kod}/gelen-taslak-faturalar")]
    Task<GelenBelgeListeYanitiDto> GetCariGelenTaslakFaturalarAsync(string kod, CancellationToken ct = default);

    /// <summary>
    /// All four filters are nullable; yon is a free string passed through unchanged.
    /// </summary>
    [Get("/faturalar/e-belgeler")]
    Task<EBelgeListeDto> GetEBelgelerAsync(
        [Query] string? baslangic = null,
        [Query] string? bitis = null,
        [Query] string? yon = null,
        [Query] int? limit = null,
        CancellationToken ct = default);

    [Get("/stoklar/acma-secenekleri")]
    Task<StokAcmaSecenekleriDto> GetStokAcmaSecenekleriAsync(CancellationToken ct = default);

    /// <summary>
    /// kod is sent as a query key here, not as a path segment, unlike the stock price and movement
    /// routes.
    /// </summary>
    [Get("/stoklar/kod-musait")]
    Task<StokKodMusaitDto> GetStokKodMusaitAsync([Query] string kod, CancellationToken ct = default);

    [Get("/kasa/tanimlar")]
    Task<SirketKasaTanimlarDto> GetSirketKasaTanimlarAsync(CancellationToken ct = default);

    [Get("/kasa/kategoriler")]
    Task<List<SirketKasaKategoriDto>> GetSirketKasaKategorilerAsync(CancellationToken ct = default);

    /// <summary>
    /// All ten filters are nullable and drop out when null, so a call with no arguments requests
    /// /kasa/hareketler with no query string. The sayim and ekstre calls reuse the sayfa, limit and
    /// sonSayfa paging trio.
    /// </summary>
    [Get("/kasa/hareketler")]
    Task<SirketKasaHareketSayfaDto> GetSirketKasaHareketlerAsync(
        [Query] string? baslangic = null,
        [Query] string? bitis = null,
        [Query] int? kategoriId = null,
        [Query] bool? belirsiz = null,
        [Query] int? personelId = null,
        [Query] string? arama = null,
        [Query] bool? supheli = null,
        [Query] int? sayfa = null,
        [Query] int? limit = null,
        [Query] bool? sonSayfa = null,
        CancellationToken ct = default);

    [Get("/kasa/ozet")]
    Task<SirketKasaOzetDto> GetSirketKasaOzetAsync([Query] string? baslangic = null, [Query] string? bitis = null, CancellationToken ct = default);

    /// <summary>Sirket kasasina hareket ekler.</summary>
    [Post("/kasa/hareketler")]
    Task<SirketKasaHareketDto> SirketKasaHareketEkleAsync([Body] SirketKasaHareketIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// Adding and editing take the same SirketKasaHareketIstekDto and both return the stored
    /// SirketKasaHareketDto.
    /// </summary>
    [Put("/kasa/hareketler/{id}")]
    Task<SirketKasaHareketDto> SirketKasaHareketDuzeltAsync(long id, [Body] SirketKasaHareketIstekDto istek, CancellationToken ct = default);

    [Delete("/kasa/hareketler/{id}")]
    Task SirketKasaHareketSilAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// Delete and geri-al target the same long id; both return nothing beyond completion.
    /// </summary>
    [Post("/kasa/hareketler/{id}/geri-al")]
    Task SirketKasaHareketGeriAlAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// This reads the per-row history for the same long id that the edit, delete and geri-al calls
    /// target.
    /// </summary>
    [Get("/kasa/hareketler/{id}/log")]
    Task<List<SirketKasaLogDto>> GetSirketKasaHareketLogAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// The paging keys are optional, and a call with no arguments sends a bare /kasa/sayim.
    /// </summary>
    [Get("/kasa/sayim")]
    Task<SirketKasaSayimSayfaDto> GetSirketKasaSayimlarAsync(
        [Query] string? baslangic = null,
        [Query] string? bitis = null,
        [Query] int? sayfa = null,
        [Query] int? limit = null,
        [Query] bool? sonSayfa = null,
        CancellationToken ct = default);

    /// <summary>Sirket kasasi sayimi ekler.</summary>
    [Post("/kasa/sayim")]
    Task<SirketKasaSayimDto> SirketKasaSayimEkleAsync([Body] SirketKasaSayimIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// The count edit mirrors the movement edit: it takes the same request DTO as the add and
    /// returns the stored row.
    /// </summary>
    [Put("/kasa/sayim/{id}")]
    Task<SirketKasaSayimDto> SirketKasaSayimDuzeltAsync(long id, [Body] SirketKasaSayimIstekDto istek, CancellationToken ct = default);

    [Delete("/kasa/sayim/{id}")]
    Task SirketKasaSayimSilAsync(long id, CancellationToken ct = default);

    [Post("/kasa/sayim/{id}/geri-al")]
    Task SirketKasaSayimGeriAlAsync(long id, CancellationToken ct = default);

    /// <summary>
    /// silinmis and aktif are nullable bools; each drops out when null, leaving the server's
    /// default filter.
    /// </summary>
    [Get("/kasa/personel")]
    Task<List<SirketKasaPersonelDto>> GetSirketKasaPersonellerAsync(
        [Query] string? tip = null,
        [Query] bool? aktif = null,
        [Query] string? arama = null,
        [Query] bool? silinmis = null,
        CancellationToken ct = default);

    [Post("/kasa/personel")]
    Task<SirketKasaPersonelDto> SirketKasaPersonelEkleAsync([Body] SirketKasaPersonelIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// Personnel records use int ids, while personnel movements use long ids, so the two id kinds
    /// must not be mixed.
    /// </summary>
    [Put("/kasa/personel/{id}")]
    Task<SirketKasaPersonelDto> SirketKasaPersonelDuzeltAsync(int id, [Body] SirketKasaPersonelIstekDto istek, CancellationToken ct = default);

    [Delete("/kasa/personel/{id}")]
    Task SirketKasaPersonelSilAsync(int id, CancellationToken ct = default);

    [Post("/kasa/personel/{id}/geri-al")]
    Task SirketKasaPersonelGeriAlAsync(int id, CancellationToken ct = default);

    /// <summary>
    /// id fills the path, and the same paging trio as the cash movement list follows.
    /// </summary>
    [Get("/kasa/personel/{id}/ekstre")]
    Task<SirketKasaEkstreDto> GetSirketKasaEkstreAsync(
        int id,
        [Query] string? baslangic = null,
        [Query] string? bitis = null,
        [Query] int? sayfa = null,
        [Query] int? limit = null,
        [Query] bool? sonSayfa = null,
        CancellationToken ct = default);

    [Post("/kasa/personel-hareketler")]
    Task<SirketKasaPersonelHareketDto> SirketKasaPersonelHareketEkleAsync([Body] SirketKasaPersonelHareketIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// Editing a personnel movement takes the same request DTO as adding one and returns the stored
    /// row.
    /// </summary>
    [Put("/kasa/personel-hareketler/{id}")]
    Task<SirketKasaPersonelHareketDto> SirketKasaPersonelHareketDuzeltAsync(long id, [Body] SirketKasaPersonelHareketIstekDto istek, CancellationToken ct = default);

    [Delete("/kasa/personel-hareketler/{id}")]
    Task SirketKasaPersonelHareketSilAsync(long id, CancellationToken ct = default);

    [Post("/kasa/personel-hareketler/{id}/geri-al")]
    Task SirketKasaPersonelHareketGeriAlAsync(long id, CancellationToken ct = default);

    [Get("/kullanicilar")]
    Task<List<KullaniciSatiriDto>> GetKullanicilarAsync(CancellationToken ct = default);

    [Get("/kullanicilar/roller")]
    Task<List<RolSecenegiDto>> GetKullaniciRolleriAsync(CancellationToken ct = default);

    [Post("/kullanicilar")]
    Task<KullaniciAcmaYanitiDto> KullaniciAcAsync([Body] KullaniciAcmaIstegiDto istek, CancellationToken ct = default);

    /// <summary>
    /// The POST has no body; only the int id in the path selects the user.
    /// </summary>
    [Post("/kullanicilar/{id}/sifre-yenile")]
    Task<SifreYenilemeYanitiDto> KullaniciSifreYenileAsync(int id, CancellationToken ct = default);

    /// <summary>
    /// The role change sends a body, unlike the pasiflestir and aktiflestir calls, which post to
    /// the id with no body.
    /// </summary>
    [Post("/kullanicilar/{id}/rol")]
    Task<KullaniciDurumYanitiDto> KullaniciRolDegistirAsync(int id, [Body] RolDegistirmeIstegiDto istek, CancellationToken ct = default);

    [Post("/kullanicilar/{id}/pasiflestir")]
    Task<KullaniciDurumYanitiDto> KullaniciPasiflestirAsync(int id, CancellationToken ct = default);

    [Post("/kullanicilar/{id}/aktiflestir")]
    Task<KullaniciDurumYanitiDto> KullaniciAktiflestirAsync(int id, CancellationToken ct = default);

    [Get("/kullanicilar/yetki-rolleri")]
    Task<List<string>> GetYetkiRolleriAsync(CancellationToken ct = default);

    /// <summary>
    /// rol is a string path segment and is escaped into the URL.
    /// </summary>
    [Get("/kullanicilar/roller/{rol}/yetkiler")]
    Task<RolYetkileriDto> GetRolYetkileriAsync(string rol, CancellationToken ct = default);

    /// <summary>
    /// RolYetkiKapatAsync POSTs a body to the role's yetkiler collection, while RolYetkiAcAsync
    /// DELETEs one entry by anahtar on the same collection. Both return YetkiDegistirmeYanitiDto.
    /// </summary>
    [Post("/kullanicilar/roller/{rol}/yetkiler")]
    Task<YetkiDegistirmeYanitiDto> RolYetkiKapatAsync(string rol, [Body] YetkiDegistirmeIstegiDto istek, CancellationToken ct = default);

    /// <summary>
    /// rol and anahtar are both escaped path segments, so keys containing reserved characters stay
    /// within their own segment.
    /// </summary>
    [Delete("/kullanicilar/roller/{rol}/yetkiler/{anahtar}")]
    Task<YetkiDegistirmeYanitiDto> RolYetkiAcAsync(string rol, string anahtar, CancellationToken ct = default);
}
