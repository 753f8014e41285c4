using System.Threading;
using System.Threading.Tasks;
using Refit;
using MineDor.Api.Client.Dtos;
using MineDor.Core;

namespace MineDor.Api.Client
{
    /// <summary>
    /// Refit generates the implementation from these attributes, so each method maps to exactly one
    /// POST, and a non-success status surfaces as an exception when the returned task is awaited.
    /// </summary>
    public interface ILorrelinApi
    {
        // =================================================================
        // ===============  MUADİL GRUP KARAR AKIŞI (#2 M3)  ================
        // =================================================================

        [Post("/muadil-gruplar/oneri/onayla")]
        Task<MuadilUpsertYanitDto> MuadilOneriOnaylaAsync(
            [Body] MuadilOneriOnayDto dto, CancellationToken ct = default);

        /// <summary>
        /// Rejecting a suggestion returns no body, so success is known only from the call
        /// completing without an exception.
        /// </summary>
        [Post("/muadil-gruplar/oneri/reddet")]
        Task ReddetMuadilOneriAsync(
            [Body] MuadilOneriRedDto dto, CancellationToken ct = default);

        /// <summary>
        /// Unlike the approve call above, this sends a whole group for insert or update and shares
        /// its reply type.
        /// </summary>
        [Post("/muadil-gruplar/upsert")]
        Task<MuadilUpsertYanitDto> UpsertMuadilGrupAsync(
            [Body] MuadilGrupUpsertDto dto, CancellationToken ct = default);

        // =================================================================
        // =================  #46 ŞUBE MÜŞTERİSİ DEĞİŞTİR  =================
        // =================================================================

        [Post("/faturalar/{seri}/{sira}/sube-degistir")]
        Task<SubeDegistirResponseDto> FaturaSubeDegistirAsync(
            string seri,
            int sira,
            [Body] SubeDegistirRequestDto dto,
            CancellationToken ct = default);

        // =================================================================
        // ====================  #45 CARİ BELGE TAŞIMA  ====================
        // =================================================================

        [Post("/belge/cari-tasima/uygula")]
        Task<BelgeCariTasimaSonucDto> BelgeCariTasiAsync(
            [Body] BelgeCariTasimaIstekDto dto,
            CancellationToken ct = default);

        // =================================================================
        // ==================  #66 KDV FİYAT İNDİRİMİ  =====================
        // =================================================================

        [Post("/belge/kdv-indirimi/uygula")]
        Task<KdvIndirimiSonucDto> KdvIndirimiUygulaAsync(
            [Body] KdvIndirimiIstekDto dto,
            CancellationToken ct = default);

        // =================================================================
        // ===================  #99 CARİ VİRMAN (AKTARIM)  ==================
        // =================================================================

        [Post("/belge/cari-virman/onizleme")]
        Task<CariVirmanOnizlemeDto> CariVirmanOnizleAsync(
            [Body] CariVirmanIstekDto dto,
            CancellationToken ct = default);

        /// <summary>
        /// This takes the same request type as the preview call, so one object can be previewed and
        /// then applied unchanged.
        /// </summary>
        [Post("/belge/cari-virman/uygula")]
        Task<CariVirmanSonucDto> CariVirmanUygulaAsync(
            [Body] CariVirmanIstekDto dto,
            CancellationToken ct = default);

        // =================================================================
        // =======================  KREDİ KARTLARI  =======================
        // =================================================================

        [Post("/kredi-kartlari/oturum-ac")]
        Task<KartOturumAcYanitDto> KrediKartiOturumAcAsync(
            [Body] KartOturumAcIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// The card token travels in the X-Card-Token header rather than in the saved body, so it
        /// has to come from the session opened just before and not from the request object.
        /// </summary>
        [Post("/kredi-kartlari")]
        Task<KrediKartiEkleYanitDto> KrediKartiEkleAsync(
            [Header("X-Card-Token")] string kartToken,
            [Body] KrediKartiKaydetDto request,
            CancellationToken ct = default);

        // =================================================================
        // ==================  POS / TAHSİLAT MAKBUZ  ===================
        // =================================================================

        [Post("/pos/bankalar/upsert")]
        Task<PosBankaDto> PosBankaUpsertAsync(
            [Body] PosBankaUpsertDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// Cancel and refund share one result type but take separate request types.
        /// </summary>
        [Post("/pos/odeme/iptal")]
        Task<PosOdemeSonucDto> PosOdemeIptalAsync(
            [Body] PosOdemeIptalIstekDto istek,
            CancellationToken ct = default);

        [Post("/pos/odeme/iade")]
        Task<PosOdemeSonucDto> PosOdemeIadeAsync(
            [Body] PosOdemeIadeIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// The order id is placed in the route as text, so it must be the id the POS payment was
        /// created with; reserved characters are escaped by Refit when the path is built.
        /// </summary>
        [Post("/pos/odeme/{orderId}/mikro-aktarildi")]
        Task PosMikroAktarildiIsaretleAsync(
            string orderId,
            [Body] PosMikroAktarildiIstekDto istek,
            CancellationToken ct = default);

        /// <summary>
        /// This saves settings and returns no body.
        /// </summary>
        [Post("/pos/komisyon-dahil/ayarlar")]
        Task KaydetPosKomisyonDahilAsync(
            [Body] PosKomisyonDahilUpsertDto body,
            CancellationToken ct = default);

        [Post("/pos/tahsilat-makbuz")]
        Task<TahsilatMakbuzOlusturYanitDto> TahsilatMakbuzOlusturAsync(
            [Body] TahsilatMakbuzOlusturIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// Hand-over, undoing the hand-over and cancelling a receipt each carry only the receipt id
        /// in the route and send no body.
        /// </summary>
        [Post("/pos/tahsilat-makbuz/{id}/teslim")]
        Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzTeslimAsync(
            long id, CancellationToken ct = default);

        /// <summary>
        /// This reverses the hand-over above and reports its outcome through the same result type.
        /// </summary>
        [Post("/pos/tahsilat-makbuz/{id}/teslim-geri-al")]
        Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzTeslimGeriAlAsync(
            long id, CancellationToken ct = default);

        [Post("/pos/tahsilat-makbuz/{id}/iptal")]
        Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzIptalAsync(
            long id, CancellationToken ct = default);

        [Post("/pos/tahsilat-makbuz/{id}/kalem")]
        Task<TahsilatMakbuzIslemSonucDto> TahsilatMakbuzKalemEkleAsync(
            long id, [Body] TahsilatMakbuzKalemIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// Expense, hand-over and carry-over entries post to the receipt root rather than to a
        /// receipt id, so the target is taken from the request body and the reply carries only an
        /// id.
        /// </summary>
        [Post("/pos/tahsilat-makbuz/masraf")]
        Task<IdYanitDto> TahsilatMasrafEkleAsync(
            [Body] MasrafEkleIstekDto request,
            CancellationToken ct = default);

        [Post("/pos/tahsilat-makbuz/teslim")]
        Task<IdYanitDto> TahsilatTeslimEkleAsync(
            [Body] TeslimEkleIstekDto request,
            CancellationToken ct = default);

        [Post("/pos/tahsilat-makbuz/devir")]
        Task<IdYanitDto> TahsilatDevirEkleAsync(
            [Body] DevirEkleIstekDto request,
            CancellationToken ct = default);

        /// <summary>
        /// Resetting the cash box returns a closing summary rather than an id.
        /// </summary>
        [Post("/pos/tahsilat-makbuz/kasa/sifirla")]
        Task<KapatmaOzetDto> TahsilatKasaSifirlaAsync(
            [Body] KasaSifirlaIstekDto request,
            CancellationToken ct = default);
    }
}
