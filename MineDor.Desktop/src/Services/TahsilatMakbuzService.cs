using System.Globalization;
using System.Net.Http;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// <see cref="ITahsilatMakbuzService"/> uygulamasi — Refit ILorrelinApi'nin tahsilat metotlarini
/// arayuzun yalin modelleriyle kullanir; Api.Client DTO'larini uygulama modeline donusturur.
/// </summary>
public sealed class TahsilatMakbuzService : ITahsilatMakbuzService
{
    /// <summary>
    /// Every call goes through this client; the class holds no cache or other state of its own.
    /// </summary>
    private readonly ILorrelinApi _api;

    public TahsilatMakbuzService(ILorrelinApi api) => _api = api;

    public async Task<TahsilatMakbuzOlusturYaniti> MakbuzKesAsync(
        TahsilatMakbuzOlusturIstek istek, CancellationToken ct = default)
    {
        // Items are sent only when the list exists and has at least one entry; a null or empty
        // list becomes null rather than an empty array. Each item's text is trimmed and blanked to
        // null by Bsh, and two positional DTO slots are always null here.
        List<TahsilatMakbuzKalemIstekDto>? kalemler = istek.Kalemler is { Count: > 0 }
            ? istek.Kalemler.Select(k => new TahsilatMakbuzKalemIstekDto(
                k.Tip, (double)k.Tutar, Bsh(k.Vade), Bsh(k.CekSenetNo), Bsh(k.Banka), Bsh(k.Sube),
                Bsh(k.Borclu), null, Bsh(k.VergiDairesi), null)).ToList()
            : null;
        // Header fields use the same Bsh cleaning, except Tip and CariKod, which pass through
        // untouched; Tutar is narrowed from decimal to double.
        TahsilatMakbuzOlusturIstekDto dto = new(
            istek.Tip, istek.CariKod, (double)istek.Tutar, Bsh(istek.CariUnvan), Bsh(istek.SrmrkKodu),
            Bsh(istek.PlasiyerKod), Bsh(istek.Aciklama), Bsh(istek.Vade), Bsh(istek.CekSenetNo),
            Bsh(istek.Banka), Bsh(istek.Sube), Bsh(istek.Borclu), Bsh(istek.Kesideyeri),
            Bsh(istek.VergiDairesi), Bsh(istek.Sehir), kalemler);
        // The server reply is awaited, then converted to the app model; any failure raised by _api
        // propagates to the caller.
        return DtoMapping.ToDomain(await _api.TahsilatMakbuzOlusturAsync(dto, ct).ConfigureAwait(false));
    }

    /// <summary>
    /// Each text filter is trimmed, and a blank one is sent as null. Paging values pass straight
    /// through, so the defaults ask for page 1 with 30 rows.
    /// </summary>
    public async Task<TahsilatMakbuzListe> GetMakbuzlarAsync(
        string? tipler = null, string? teslimler = null, string? durum = null, string? cari = null,
        string? baslangic = null, string? bitis = null, int sayfa = 1, int sayfaBoyut = 30,
        CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.GetTahsilatMakbuzlarAsync(
            Tn(tipler), Tn(teslimler), Tn(durum), Tn(cari), Tn(baslangic), Tn(bitis),
            sayfa, sayfaBoyut, ct).ConfigureAwait(false));

    /// <summary>
    /// Thin pass-through: fetches one receipt by id and maps the DTO to the model.
    /// </summary>
    public async Task<TahsilatMakbuzDetay> GetMakbuzDetayAsync(long id, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.GetTahsilatMakbuzDetayAsync(id, ct).ConfigureAwait(false));

    /// <summary>
    /// This and the following id-based actions return the same TahsilatMakbuzIslemSonucu shape,
    /// mapped from each endpoint's reply.
    /// </summary>
    public async Task<TahsilatMakbuzIslemSonucu> TeslimAsync(long id, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.TahsilatMakbuzTeslimAsync(id, ct).ConfigureAwait(false));

    public async Task<TahsilatMakbuzIslemSonucu> TeslimGeriAlAsync(long id, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.TahsilatMakbuzTeslimGeriAlAsync(id, ct).ConfigureAwait(false));

    public async Task<TahsilatMakbuzIslemSonucu> IptalAsync(long id, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.TahsilatMakbuzIptalAsync(id, ct).ConfigureAwait(false));

    /// <summary>
    /// The condition text is wrapped in TahsilatBaglantiSartiIstekDto as given, without trimming.
    /// </summary>
    public async Task<TahsilatMakbuzIslemSonucu> BaglantiSartiYazAsync(
        long id, string metin, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.TahsilatMakbuzBaglantiSartiAsync(
            id, new TahsilatBaglantiSartiIstekDto(metin), ct).ConfigureAwait(false));

    /// <summary>
    /// Unlike KalemEkleAsync, the due date here is a DateOnly, and it is formatted by the method
    /// itself.
    /// </summary>
    public async Task<TahsilatMakbuzIslemSonucu> KalemDuzeltAsync(
        long kalemId, DateOnly vade, decimal tutar, string? cekSenetNo = null, string? banka = null,
        string? sube = null, string? borclu = null, string? kesideyeri = null,
        CancellationToken ct = default)
    {
        // The due date is written with the invariant culture as a four-digit year, two-digit month
        // and two-digit day joined by dashes, so the text does not depend on the machine's
        // regional settings; the optional texts are cleaned by Bst.
        TahsilatMakbuzKalemDuzeltIstekDto dto = new(
            vade.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), (double)tutar, Bst(cekSenetNo),
            Bst(banka), Bst(sube), Bst(borclu), Bst(kesideyeri));
        return DtoMapping.ToDomain(await _api.TahsilatMakbuzKalemDuzeltAsync(kalemId, dto, ct).ConfigureAwait(false));
    }

    public async Task<TahsilatMakbuzIslemSonucu> KalemEkleAsync(
        long makbuzId, TahsilatMakbuzKalemIstek istek, CancellationToken ct = default)
    {
        // The due date arrives already as text and is only trimmed or blanked by Bsk; the same two
        // DTO slots as in MakbuzKesAsync are null.
        TahsilatMakbuzKalemIstekDto dto = new(
            istek.Tip, (double)istek.Tutar, Bsk(istek.Vade), Bsk(istek.CekSenetNo), Bsk(istek.Banka),
            Bsk(istek.Sube), Bsk(istek.Borclu), null, Bsk(istek.VergiDairesi), null);
        return DtoMapping.ToDomain(await _api.TahsilatMakbuzKalemEkleAsync(makbuzId, dto, ct).ConfigureAwait(false));
    }

    public async Task<TahsilatMakbuzIslemSonucu> KalemSilAsync(long kalemId, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.TahsilatMakbuzKalemSilAsync(kalemId, ct).ConfigureAwait(false));

    /// <summary>
    /// The PDF comes back as a raw response; seri is passed as given, with no blank-to-space or
    /// trimming step.
    /// </summary>
    public async Task<byte[]> GetMakbuzPdfAsync(
        string cariKod, int sira, string? seri = null, CancellationToken ct = default)
    {
        using HttpResponseMessage resp = await _api.GetPosGecilenMakbuzPdfAsync(cariKod, sira, seri, ct).ConfigureAwait(false);
        // The raw response is handed to ApiHata.IcerikVeyaHataAsync to get the byte result; the
        // using disposes the response only after that await completes.
        return await ApiHata.IcerikVeyaHataAsync(resp, ct).ConfigureAwait(false);
    }

    /// <summary>
    /// A null user id is forwarded as null to the endpoint.
    /// </summary>
    public async Task<KasaOzet> GetKasaAsync(int? kullaniciId = null, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.GetTahsilatKasaAsync(kullaniciId, ct).ConfigureAwait(false));

    public async Task<MasrafListe> GetMasraflarAsync(int? kullaniciId = null, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.GetTahsilatMasraflarAsync(kullaniciId, ct).ConfigureAwait(false));

    public async Task<long> MasrafEkleAsync(
        decimal tutar, string aciklama, string? kategori, string? masrafTarihi,
        int? hedefKullaniciId = null, CancellationToken ct = default)
    {
        // Description, category and date text are cleaned by Temiz; hedefKullaniciId stays null
        // unless the caller sets it.
        MasrafEkleIstekDto dto = new((double)tutar, Temiz(aciklama), Temiz(kategori), Temiz(masrafTarihi), hedefKullaniciId);
        // Only the new record's Id is taken from the reply.
        return (await _api.TahsilatMasrafEkleAsync(dto, ct).ConfigureAwait(false)).Id;
    }

    /// <summary>
    /// The API task is returned directly without awaiting, so its errors surface where the caller
    /// awaits.
    /// </summary>
    public Task MasrafSilAsync(long id, CancellationToken ct = default) => _api.TahsilatMasrafSilAsync(id, ct);

    public async Task<long> TeslimEkleAsync(
        decimal tutar, string yontem, string? aciklama, string? teslimTarihi,
        int? hedefKullaniciId = null, CancellationToken ct = default)
    {
        // Method text yontem is sent as given, while description and date go through Temiz.
        TeslimEkleIstekDto dto = new((double)tutar, yontem, Temiz(aciklama), Temiz(teslimTarihi), hedefKullaniciId);
        return (await _api.TahsilatTeslimEkleAsync(dto, ct).ConfigureAwait(false)).Id;
    }

    public Task TeslimSilAsync(long id, CancellationToken ct = default) => _api.TahsilatTeslimSilAsync(id, ct);

    public async Task<long> DevirEkleAsync(
        int kullaniciId, decimal tutar, string? aciklama, string? devirTarihi,
        CancellationToken ct = default)
    {
        // The target user id comes first in this DTO and is required, unlike the optional
        // hedefKullaniciId of expenses and hand-overs.
        DevirEkleIstekDto dto = new(kullaniciId, (double)tutar, Temiz(aciklama), Temiz(devirTarihi));
        return (await _api.TahsilatDevirEkleAsync(dto, ct).ConfigureAwait(false)).Id;
    }

    public Task DevirSilAsync(long id, CancellationToken ct = default) => _api.TahsilatDevirSilAsync(id, ct);

    /// <summary>
    /// Example: "  abc " becomes "abc", and "   " or null becomes null.
    /// </summary>
    private static string? Temiz(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    public async Task<KasaDefteri> GetKasaDefteriAsync(int? kullaniciId = null, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.GetTahsilatKasaDefteriAsync(kullaniciId, ct).ConfigureAwait(false));

    public async Task<KapatmaDetay> GetKapatmaDetayAsync(long id, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.GetTahsilatKapatmaDetayAsync(id, ct).ConfigureAwait(false));

    /// <summary>
    /// The user id is wrapped in KasaSifirlaIstekDto, and the reply maps to a KapatmaOzet.
    /// </summary>
    public async Task<KapatmaOzet> KasaSifirlaAsync(int kullaniciId, CancellationToken ct = default) =>
        DtoMapping.ToDomain(await _api.TahsilatKasaSifirlaAsync(new KasaSifirlaIstekDto(kullaniciId), ct).ConfigureAwait(false));

    // Bsh = bos degilse kirp (bos->null)
    internal static string? Bsh(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    // Tn = bos degilse kirp (bos->null) -- filtre (liste) parametreleri icin
    internal static string? Tn(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    // Bst = bos degilse kirp (bos->null) -- kalem DUZELTME DTO'su
    internal static string? Bst(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

    // Bsk = bos degilse kirp (bos->null) -- kalem EKLEME DTO'su
    internal static string? Bsk(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();
}
