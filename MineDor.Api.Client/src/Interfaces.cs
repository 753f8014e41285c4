/*
 * Declares three Refit interfaces: document downloads and reports, POS payment, and write
 * operations. Refit builds the HTTP client from them at runtime. Methods typed as
 * HttpResponseMessage hand back the raw response for the caller to read as file bytes, while the
 * other methods get their body deserialized into the named DTO. Parameters marked [Query] whose
 * value is null are left out of the URL. Braced route segments are filled from the same-named
 * parameters, and each CancellationToken is passed to the HTTP call rather than sent to the
 * server.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using MineDor.Api.Client.Dtos;

namespace MineDor.Api.Client
{
    /// <summary>
    /// Refit interface for the server's PDF, Excel and XML document endpoints.
    /// </summary>
    public interface ILorrelinPdfApi
    {
        /// <summary>
        /// The guid parameter fills the {guid} segment. The response comes back unread, so the
        /// caller reads the body and disposes it.
        /// </summary>
        [Get("/faturalar/{guid}/orijinal")]
        Task<HttpResponseMessage> GetFaturaOrijinalAsync(string guid, CancellationToken ct = default);

        /// <summary>
        /// All three filters are optional, so a call with none of them sends no query string and
        /// gets the typed DTO.
        /// </summary>
        [Get("/teklifler/senkron")]
        Task<TeklifSenkronResponseDto> GetTeklifSenkronAsync(
            [Query] string? temsilciKodu = null,
            [Query] string? baslangic = null,
            [Query] string? bilinenZaman = null,
            CancellationToken ct = default);

        /// <summary>
        /// Both seri and sira are path segments. For example, seri "A" and sira 12 with resimli
        /// true request /teklifler/A/12/pdf?resimli=true.
        /// </summary>
        [Get("/teklifler/{seri}/{sira}/pdf")]
        Task<HttpResponseMessage> GetTeklifPdfAsync(
            string seri,
            int sira,
            [Query] string? aciklama = null,
            [Query] string? odemeSekli = null,
            [Query] bool? resimli = null,
            CancellationToken ct = default);

        /// <summary>
        /// The list request travels as the body, while the four option flags ride in the query
        /// string beside it.
        /// </summary>
        [Post("/stoklar/liste/pdf")]
        Task<HttpResponseMessage> PostStokListePdfAsync(
            [Body] StokListePdfRequestDto istek,
            [Query] bool? resimli = null,
            [Query] bool? maliyet = null,
            [Query] int? kar = null,
            [Query] bool? kdvDahil = null,
            CancellationToken ct = default);

        /// <summary>
        /// The non-nullable seri, sira, cari and tarih are sent on every call, and only revizyon
        /// can be left out.
        /// </summary>
        [Get("/irsaliyeler/fiyatlandirma/kagit-pdf")]
        Task<HttpResponseMessage> GetFiyatlandirmaKagitPdfAsync(
            [Query] string seri,
            [Query] int sira,
            [Query] string cari,
            [Query] string tarih,
            [Query] int? revizyon = null,
            CancellationToken ct = default);

        /// <summary>
        /// plasiyerler uses the Multi format, so each value repeats the key. For example, ["A","B"]
        /// gives plasiyerler=A&amp;plasiyerler=B. plasiyer remains a separate single value.
        /// </summary>
        [Get("/irsaliyeler/fiyatlandirma/gunluk-pdf")]
        Task<HttpResponseMessage> GetFiyatlandirmaGunlukPdfAsync(
            [Query] string tarih,
            [Query] string? plasiyer = null,
            [Query(CollectionFormat.Multi)] IEnumerable<string>? plasiyerler = null,
            CancellationToken ct = default);

        /// <summary>
        /// With tarih left null, the request carries no query string at all.
        /// </summary>
        [Get("/irsaliyeler/fiyatlandirma/onaylarim-pdf")]
        Task<HttpResponseMessage> GetOnaylarimPdfAsync(
            [Query] string? tarih = null,
            CancellationToken ct = default);

        /// <summary>
        /// Same query shape as the Excel call below; the two differ only in route.
        /// </summary>
        [Get("/raporlar/cari-bakiye/pdf")]
        Task<HttpResponseMessage> GetCariRaporPdfAsync(
            [Query] string plasiyer,
            [Query] bool? sadeceBorc = null,
            CancellationToken ct = default);

        [Get("/raporlar/cari-bakiye/excel")]
        Task<HttpResponseMessage> GetCariRaporExcelAsync(
            [Query] string plasiyer,
            [Query] bool? sadeceBorc = null,
            CancellationToken ct = default);

        /// <summary>
        /// Unlike the daily PDF call, plasiyerler, anagruplar and markalar are single strings here,
        /// so any several values must already be joined by the caller. This is the only sales
        /// analysis call that returns a typed DTO, and the only one that takes limit and the
        /// oncekiBaslangic/oncekiBitis pair.
        /// </summary>
        [Get("/raporlar/satis-analizi")]
        Task<SatisAnaliziDto> GetSatisAnaliziAsync(
            [Query] string baslangic,
            [Query] string bitis,
            [Query] string? seviye = null,
            [Query] string? plasiyerler = null,
            [Query] string? cari = null,
            [Query] string? anagruplar = null,
            [Query] string? markalar = null,
            [Query] string? stokArama = null,
            [Query] string? stokKodu = null,
            [Query] string? siralama = null,
            [Query] int? limit = null,
            [Query] string? oncekiBaslangic = null,
            [Query] string? oncekiBitis = null,
            CancellationToken ct = default);

        /// <summary>
        /// Takes the same filters as the JSON call minus limit and the onceki pair, so those cannot
        /// shape the Excel output.
        /// </summary>
        [Get("/raporlar/satis-analizi/excel")]
        Task<HttpResponseMessage> GetSatisAnaliziExcelAsync(
            [Query] string baslangic,
            [Query] string bitis,
            [Query] string? seviye = null,
            [Query] string? plasiyerler = null,
            [Query] string? cari = null,
            [Query] string? anagruplar = null,
            [Query] string? markalar = null,
            [Query] string? stokArama = null,
            [Query] string? stokKodu = null,
            [Query] string? siralama = null,
            CancellationToken ct = default);

        /// <summary>
        /// Parameter list matches the Excel call, so the two files are requested with identical
        /// filters.
        /// </summary>
        [Get("/raporlar/satis-analizi/pdf")]
        Task<HttpResponseMessage> GetSatisAnaliziPdfAsync(
            [Query] string baslangic,
            [Query] string bitis,
            [Query] string? seviye = null,
            [Query] string? plasiyerler = null,
            [Query] string? cari = null,
            [Query] string? anagruplar = null,
            [Query] string? markalar = null,
            [Query] string? stokArama = null,
            [Query] string? stokKodu = null,
            [Query] string? siralama = null,
            CancellationToken ct = default);

        /// <summary>
        /// Every filter is optional. belirsiz and supheli are nullable, so false is sent while null
        /// is omitted.
        /// </summary>
        [Get("/kasa/hareketler/excel")]
        Task<HttpResponseMessage> GetKasaHareketlerExcelAsync(
            [Query] string? baslangic = null,
            [Query] string? bitis = null,
            [Query] int? kategoriId = null,
            [Query] bool? belirsiz = null,
            [Query] int? personelId = null,
            [Query] string? arama = null,
            [Query] bool? supheli = null,
            [Query] string? donem = null,
            CancellationToken ct = default);

        /// <summary>
        /// All parameters optional. silinmis null sends no flag at all, which differs from sending
        /// false.
        /// </summary>
        [Get("/kasa/personel/excel")]
        Task<HttpResponseMessage> GetKasaPersonelExcelAsync(
            [Query] bool? silinmis = null,
            [Query] string? baslangic = null,
            [Query] string? bitis = null,
            [Query] string? donem = null,
            CancellationToken ct = default);

        /// <summary>
        /// tip is required and the listing is deserialized rather than returned raw.
        /// </summary>
        [Get("/gelen-belgeler")]
        Task<GelenBelgeListeYanitiDto> GetGelenBelgelerAsync(
            [Query] string tip,
            CancellationToken ct = default);

        /// <summary>
        /// uuid fills the path and belgeNo is added only when given.
        /// </summary>
        [Get("/gelen-belgeler/fatura/{uuid}/pdf")]
        Task<HttpResponseMessage> GetGelenFaturaPdfAsync(
            string uuid,
            [Query] string? belgeNo = null,
            CancellationToken ct = default);

        /// <summary>
        /// Same shape as the incoming invoice PDF call, under the irsaliye route.
        /// </summary>
        [Get("/gelen-belgeler/irsaliye/{uuid}/pdf")]
        Task<HttpResponseMessage> GetGelenIrsaliyePdfAsync(
            string uuid,
            [Query] string? belgeNo = null,
            CancellationToken ct = default);

        /// <summary>
        /// Uses the guid path key, like the original download, and has no optional parameters.
        /// </summary>
        [Get("/faturalar/{guid}/xml")]
        Task<HttpResponseMessage> GetFaturaXmlAsync(
            string guid,
            CancellationToken ct = default);

        /// <summary>
        /// Incoming documents are addressed by uuid plus an optional belgeNo, unlike the guid used
        /// for outgoing invoices.
        /// </summary>
        [Get("/gelen-belgeler/fatura/{uuid}/xml")]
        Task<HttpResponseMessage> GetGelenFaturaXmlAsync(
            string uuid,
            [Query] string? belgeNo = null,
            CancellationToken ct = default);

        [Get("/gelen-belgeler/irsaliye/{uuid}/xml")]
        Task<HttpResponseMessage> GetGelenIrsaliyeXmlAsync(
            string uuid,
            [Query] string? belgeNo = null,
            CancellationToken ct = default);

        /// <summary>
        /// yon is a required query value alongside the uuid path key, while belgeNo stays optional.
        /// </summary>
        [Get("/faturalar/e-belgeler/{uuid}/xml")]
        Task<HttpResponseMessage> GetEBelgeXmlAsync(
            string uuid,
            [Query] string yon,
            [Query] string? belgeNo = null,
            CancellationToken ct = default);
    }

    /// <summary>
    /// Refit interface for the server's POS payment endpoints.
    /// </summary>
    public interface ILorrelinPosApi
    {
        /// <summary>
        /// Single payment call. The request body goes as serialized content and the reply comes
        /// back as a typed DTO.
        /// </summary>
        [Post("/pos/odeme/3d-baslat")]
        Task<PosOdeme3dBaslatYanitDto> PosOdeme3dBaslatAsync(
            [Body] PosOdemeBaslatIstekDto istek,
            CancellationToken ct = default);
    }

    /// <summary>
    /// Refit interface for the server's write endpoints.
    /// </summary>
    public interface ILorrelinYazmaApi
    {
        /// <summary>
        /// Approve, masraf approve and onay-iptal share FiyatlaIstekDto and FiyatlamaIslemYanitDto
        /// and differ only in route.
        /// </summary>
        [Post("/irsaliyeler/fiyatlandirma/onayla")]
        Task<FiyatlamaIslemYanitDto> FiyatlandirmaOnaylaAsync(
            [Body] FiyatlaIstekDto istek,
            CancellationToken ct = default);

        [Post("/irsaliyeler/fiyatlandirma/masraf-onayla")]
        Task<FiyatlamaIslemYanitDto> FiyatlandirmaMasrafOnaylaAsync(
            [Body] FiyatlaIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// FaturaGibGonderIstekDto is also the body for the kuyruk and numara-onay calls, each with
        /// a different result type.
        /// </summary>
        [Post("/faturalar/gib/gonder")]
        Task<FaturaGibGonderSonucDto> FaturaGibGonderAsync(
            [Body] FaturaGibGonderIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// Uses the same request and response types as the approve calls, so it is told apart only
        /// by its route.
        /// </summary>
        [Post("/irsaliyeler/fiyatlandirma/onay-iptal")]
        Task<FiyatlamaIslemYanitDto> IrsaliyeOnayIptalAsync(
            [Body] FiyatlaIstekDto istek,
            CancellationToken ct = default);

        [Post("/irsaliyeler/fiyatlandirma/iade-referans")]
        Task<IadeReferansYanitDto> IadeReferansYazAsync(
            [Body] IadeReferansIstekDto istek,
            CancellationToken ct = default);

        [Post("/irsaliyeler/fiyatlandirma/teklife-bagla")]
        Task<TeklifBaglaYanitDto> TeklifeBaglaAsync(
            [Body] TeklifBaglaIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// Same request as the direct send, but the reply is a queue row, whose status is one of
        /// the FaturaKuyrukDurumu strings.
        /// </summary>
        [Post("/faturalar/gib/kuyruk")]
        Task<FaturaKuyrukSatirDto> FaturaGibKuyrugaAlAsync(
            [Body] FaturaGibGonderIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// Removal is keyed by seri and sira in the query string, not by the queue row. The method
        /// returns no body, so only the status outcome reaches the caller.
        /// </summary>
        [Delete("/faturalar/gib/kuyruk")]
        Task FaturaGibKuyruktanCikarAsync(
            [Query] string seri,
            [Query] int sira,
            CancellationToken ct = default);

        [Post("/faturalar/gib/numara-onay")]
        Task<FaturaGibDurumDto> FaturaGibNumaraOnaylaAsync(
            [Body] FaturaGibGonderIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// The new account goes as the request body, and the reply is read as CariAcYanitDto.
        /// </summary>
        [Post("/cariler")]
        Task<CariAcYanitDto> PostCariAcAsync(
            [Body] CariAcIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// The new stock item goes as the request body, and the reply is read as StokAcYanitDto.
        /// </summary>
        [Post("/stoklar")]
        Task<StokAcYanitDto> PostStokAcAsync(
            [Body] StokAcIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// Create and edit share IrsaliyeOlusturIstekDto and its response type; editing adds sira
        /// as a path segment.
        /// </summary>
        [Post("/irsaliyeler")]
        Task<IrsaliyeOlusturYanitDto> IrsaliyeOlusturAsync(
            [Body] IrsaliyeOlusturIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// sira identifies the record to replace; the body carries the full new content.
        /// </summary>
        [Put("/irsaliyeler/{sira}")]
        Task<IrsaliyeOlusturYanitDto> IrsaliyeDuzenleAsync(
            int sira,
            [Body] IrsaliyeOlusturIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// Create and edit share TeklifOlusturIstekDto; editing addresses the record by seri and
        /// sira in the path.
        /// </summary>
        [Post("/teklifler")]
        Task<TeklifOlusturYanitDto> TeklifOlusturAsync(
            [Body] TeklifOlusturIstekDto request,
            CancellationToken ct = default);

        [Put("/teklifler/{seri}/{sira}")]
        Task<TeklifOlusturYanitDto> TeklifDuzenleAsync(
            string seri,
            int sira,
            [Body] TeklifOlusturIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// Writes only the note, with no result body.
        /// </summary>
        [Put("/teklifler/{seri}/{sira}/evrak-notu")]
        Task TeklifEvrakNotuKaydetAsync(
            string seri,
            int sira,
            [Body] TeklifEvrakNotuIstekDto request,
            CancellationToken ct = default);

        // POST without a body.
        [Post("/irsaliyeler/iade-fiyatlama/supur")]
        Task<IadeSupurmeSonucDto> IadeFiyatlamaSupurAsync(
            CancellationToken ct = default);

        /// <summary>
        /// Multipart upload with a fixed boundary. AliasAs names the byte part "file" in the form
        /// data.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/cek-senet/{guid}/gorseller")]
        Task<CekGorselDto> CekGorselEkleAsync(
            string guid,
            [AliasAs("file")] ByteArrayPart file,
            CancellationToken ct = default);

        /// <summary>
        /// Both guid and id are path segments, and no body is returned.
        /// </summary>
        [Delete("/cek-senet/{guid}/gorseller/{id}")]
        Task CekGorselSilAsync(
            string guid,
            string id,
            CancellationToken ct = default);
    }
}
