/*
 * Declares the asynchronous contract for receipts and the per-user cash book. Receipts, their
 * items and closings are addressed by long ids, but the receipt PDF is fetched by account code,
 * sequence number and optional series instead. Every method takes an optional cancellation token.
 * Receipt actions return a shared result type, while cash-book entries return a long id that a
 * matching delete method takes.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Tahsilat makbuzları (kesme, liste, teslim, kalem düzeltme) ve plasiyer kasası (masraf, teslim, devir, kapatma).</summary>
public interface ITahsilatMakbuzService
{
    Task<TahsilatMakbuzOlusturYaniti> MakbuzKesAsync(TahsilatMakbuzOlusturIstek istek, CancellationToken ct = default);
    /// <summary>
    /// All filters are optional strings that default to null. Paging starts at page 1 with 30 rows
    /// by default.
    /// </summary>
    Task<TahsilatMakbuzListe> GetMakbuzlarAsync(string? tipler = null, string? teslimler = null, string? durum = null, string? cari = null, string? baslangic = null, string? bitis = null, int sayfa = 1, int sayfaBoyut = 30, CancellationToken ct = default);
    Task<TahsilatMakbuzDetay> GetMakbuzDetayAsync(long id, CancellationToken ct = default);
    Task<TahsilatMakbuzIslemSonucu> TeslimAsync(long id, CancellationToken ct = default);
    Task<TahsilatMakbuzIslemSonucu> TeslimGeriAlAsync(long id, CancellationToken ct = default);
    Task<TahsilatMakbuzIslemSonucu> IptalAsync(long id, CancellationToken ct = default);
    Task<TahsilatMakbuzIslemSonucu> BaglantiSartiYazAsync(long id, string metin, CancellationToken ct = default);
    /// <summary>
    /// Due date and amount are required. The cheque or note number, bank, branch, debtor and issue
    /// place default to null.
    /// </summary>
    Task<TahsilatMakbuzIslemSonucu> KalemDuzeltAsync(long kalemId, DateOnly vade, decimal tutar, string? cekSenetNo = null, string? banka = null, string? sube = null, string? borclu = null, string? kesideyeri = null, CancellationToken ct = default);
    Task<TahsilatMakbuzIslemSonucu> KalemEkleAsync(long makbuzId, TahsilatMakbuzKalemIstek istek, CancellationToken ct = default);
    Task<TahsilatMakbuzIslemSonucu> KalemSilAsync(long kalemId, CancellationToken ct = default);
    Task<byte[]> GetMakbuzPdfAsync(string cariKod, int sira, string? seri = null, CancellationToken ct = default);

    Task<KasaOzet> GetKasaAsync(int? kullaniciId = null, CancellationToken ct = default);
    Task<long> MasrafEkleAsync(decimal tutar, string aciklama, string? kategori, string? masrafTarihi, int? hedefKullaniciId = null, CancellationToken ct = default);
    Task MasrafSilAsync(long id, CancellationToken ct = default);
    Task<long> TeslimEkleAsync(decimal tutar, string yontem, string? aciklama, string? teslimTarihi, int? hedefKullaniciId = null, CancellationToken ct = default);
    Task TeslimSilAsync(long id, CancellationToken ct = default);
    /// <summary>
    /// Unlike expense and delivery entries, a carry-over requires an explicit user id.
    /// </summary>
    Task<long> DevirEkleAsync(int kullaniciId, decimal tutar, string? aciklama, string? devirTarihi, CancellationToken ct = default);
    Task DevirSilAsync(long id, CancellationToken ct = default);
    Task<KasaDefteri> GetKasaDefteriAsync(int? kullaniciId = null, CancellationToken ct = default);
    Task<KapatmaDetay> GetKapatmaDetayAsync(long id, CancellationToken ct = default);
    /// <summary>
    /// Takes a required user id and returns a closing summary; GetKapatmaDetayAsync reads a closing
    /// back by its long id.
    /// </summary>
    Task<KapatmaOzet> KasaSifirlaAsync(int kullaniciId, CancellationToken ct = default);
}
