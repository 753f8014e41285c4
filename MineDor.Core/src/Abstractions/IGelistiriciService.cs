/*
 * Declares the service behind the developer screen. It gathers many unrelated server operations in
 * one interface: Nabiz health data, order action logs, bulk notifications, cari and due-date
 * reports, factory order suggestions and blocks, equivalent-product groups, card collections and
 * commissions, bonus and VAT tracking, and edits to posted documents. Every member returns a Task
 * and takes an optional CancellationToken. Downloadable reports come back as raw byte arrays.
 * Several edits come as an Onizle preview call and an applying call with identical parameters, so
 * a caller can show the preview and then apply it with the same values.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>
/// Geliştirici Ekranı servisi.
/// </summary>
public interface IGelistiriciService
{
    Task<Nabiz> GetNabizAsync(CancellationToken ct = default);
    /// <summary>
    /// The NabizCihazGrubu argument selects which device group is returned, and it has no default.
    /// </summary>
    Task<IReadOnlyList<NabizKullaniciCihazlari>> GetNabizCihazlariAsync(
        NabizCihazGrubu grup, CancellationToken ct = default);
    Task<string> IadeFiyatlamaSupurAsync(CancellationToken ct = default);
    /// <summary>
    /// Each filter defaults to null, so a caller can pass any subset of them by name.
    /// </summary>
    Task<IReadOnlyList<SiparisAksiyonLog>> GetSiparisAksiyonLogAsync(
        string? aksiyon = null, string? kullaniciAdi = null,
        string? seri = null, int? sira = null, int? limit = null,
        CancellationToken ct = default);
    /// <summary>
    /// hedefUygulama is nullable but has no default, so callers must pass it explicitly even when
    /// it is null.
    /// </summary>
    Task<TopluBildirimSonucu> BildirimGonderAsync(
        string baslik, string mesaj, string? hedefUygulama,
        CancellationToken ct = default);
    Task<IReadOnlyList<string>> GetCariRaporPlasiyerlerAsync(CancellationToken ct = default);
    /// <summary>
    /// Takes the same parameters as the Excel variant below, and sadeceBorc defaults to false in
    /// both.
    /// </summary>
    Task<byte[]> GetCariRaporPdfAsync(string? plasiyer, bool sadeceBorc = false, CancellationToken ct = default);
    Task<byte[]> GetCariRaporExcelAsync(string? plasiyer, bool sadeceBorc = false, CancellationToken ct = default);
    Task<IReadOnlyList<VadeOrtalamaCari>> GetVadeOrtalamaCarilerAsync(string? plasiyer, CancellationToken ct = default);
    Task<IReadOnlyList<VadeTakvimSatiri>> GetVadeTakvimiAsync(string? plasiyer, CancellationToken ct = default);
    Task<CariVadeDetay> GetCariVadeDetayAsync(string? cari, CancellationToken ct = default);
    Task<IReadOnlyList<MutabakatCari>> GetMutabakatCarilerAsync(string? plasiyer, CancellationToken ct = default);
    /// <summary>
    /// Unlike the other cari and plasiyer calls, both names are non-nullable here, and an int
    /// threshold is also required.
    /// </summary>
    Task<byte[]> GetMutabakatPdfAsync(string plasiyer, string cari, int esik, CancellationToken ct = default);
    Task<FabrikaSiparisOnerisiRapor> GetFabrikaSiparisOnerisiAsync(int hedefAy, CancellationToken ct = default);
    Task<IReadOnlyList<FabrikaEngel>> GetFabrikaEngellilerAsync(CancellationToken ct = default);
    /// <summary>
    /// Blocking needs both the key and a display name, while removing a block needs only the key.
    /// </summary>
    Task FabrikaEngelleAsync(string grupAnahtari, string grupAd, CancellationToken ct = default);
    Task FabrikaEngelKaldirAsync(string grupAnahtari, CancellationToken ct = default);
    Task<IReadOnlyList<MuadilGrup>> GetMuadilGruplarAsync(CancellationToken ct = default);
    /// <summary>
    /// onlyUnassigned defaults to true, so callers must pass false explicitly to widen the request.
    /// </summary>
    Task<IReadOnlyList<MuadilOneri>> GetMuadilOnerilerAsync(bool onlyUnassigned = true, CancellationToken ct = default);
    Task ReddetMuadilOneriAsync(string anahtar, CancellationToken ct = default);
    /// <summary>
    /// Because grupId is nullable, the same call serves groups both with and without an existing
    /// id. The whole stock code list is passed at once.
    /// </summary>
    Task<int> UpsertMuadilGrupAsync(int? grupId, string grupAd, string? birim, string? notAciklama, IReadOnlyList<string> stoKodlar, CancellationToken ct = default);
    Task DeleteMuadilGrupAsync(int id, CancellationToken ct = default);
    Task<KartTahsilatGun> GetKartTahsilatGunlukAsync(DateOnly? tarih, CancellationToken ct = default);
    Task<KartTahsilatOzet> GetKartTahsilatOzetAsync(string tip, DateOnly tarih, CancellationToken ct = default);
    Task<IReadOnlyList<KartMakbuz>> GetKartTahsilatMakbuzlarAsync(DateOnly baslangic, DateOnly bitis, string? banka, CancellationToken ct = default);
    Task<IReadOnlyList<KomisyonOrani>> GetKomisyonOranlariAsync(CancellationToken ct = default);
    /// <summary>
    /// Takes the complete rate list in one call rather than one rate at a time.
    /// </summary>
    Task KaydetKomisyonOranlariAsync(IReadOnlyList<KomisyonOrani> oranlar, CancellationToken ct = default);
    Task<IReadOnlyList<PrimPlasiyerOzet>> GetPrimOzetAsync(DateOnly baslangic, DateOnly bitis, CancellationToken ct = default);
    Task<PrimDetay> GetPrimDetayAsync(string plasiyer, DateOnly baslangic, DateOnly bitis, CancellationToken ct = default);
    Task<KdvTakip> GetKdvTakipAsync(int yil, CancellationToken ct = default);
    Task<FaturaSubeDurum> GetFaturaSubeDurumAsync(string seri, int sira, CancellationToken ct = default);
    /// <summary>
    /// Takes the same seri and sira as GetFaturaSubeDurumAsync, plus the target branch number.
    /// </summary>
    Task<SubeDegistirSonuc> FaturaSubeDegistirAsync(string seri, int sira, int yeniSubeNo, CancellationToken ct = default);
    Task<IReadOnlyList<BelgeCariHedef>> GetBelgeCariHedefleriAsync(string cariKod, CancellationToken ct = default);
    /// <summary>
    /// The preview and apply calls for moving a document take identical arguments. The same holds
    /// for the KDV discount pair and the virman pair below.
    /// </summary>
    Task<BelgeCariTasimaOnizleme> BelgeCariTasimaOnizleAsync(string tur, int evrakTip, string seri, int sira, string yeniCariKod, CancellationToken ct = default);
    Task<BelgeCariTasimaSonuc> BelgeCariTasiAsync(string tur, int evrakTip, string seri, int sira, string yeniCariKod, CancellationToken ct = default);
    Task<KdvIndirimiOnizleme> KdvIndirimiOnizleAsync(string seri, int sira, CancellationToken ct = default);
    Task<KdvIndirimiSonuc> KdvIndirimiYapAsync(string seri, int sira, CancellationToken ct = default);
    Task<CariVirmanOnizleme> CariVirmanOnizleAsync(CariVirmanIstek istek, CancellationToken ct = default);
    Task<CariVirmanSonuc> CariVirmanYapAsync(CariVirmanIstek istek, CancellationToken ct = default);
}
