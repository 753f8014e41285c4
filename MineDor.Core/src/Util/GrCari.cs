using MineDor.Core.Models;
using System.Threading;
using System.Threading.Tasks;

namespace MineDor.Core.Util;

/// <summary>
/// GR cari kodu ve belge kuralı.
/// </summary>
public static class GrCari
{
    public const string KodOneki = "120.20.0001";

    /// <summary>
    /// Leading and trailing spaces are trimmed and the prefix is compared ordinally; null gives
    /// false.
    /// </summary>
    public static bool CariMi(string? cariKodu) => cariKodu?.Trim().StartsWith(KodOneki, StringComparison.Ordinal) == true;

    /// <summary>Cari GR ise ve sorumluluk merkezi kodu doluysa belge sayılır.</summary>
    public static bool BelgeMi(string? cariKodu, string? srmrkKodu)
        => CariMi(cariKodu) && !string.IsNullOrWhiteSpace(srmrkKodu);
}

/// <summary>
/// GR cari kayıtlarında arama ve firmalar üzerinde eşzamanlılığı sınırlı toplama. Firma-başı hata
/// kovaya alınır; geri kalan firmaların kayıtları yine döner.
/// </summary>
public static class GrCariArama
{
    /// <summary>
    /// Normalleştirilmiş ad üzerinde tüm tokenları içeren kayıtları döndürür; ilk tokenla başlayanlar
    /// önce, ardından ada göre sıralanır. Boş aramada boş liste döner.
    /// </summary>
    public static IReadOnlyList<GrCariKaydi> Ara(IEnumerable<GrCariKaydi> havuz, string? aramaMetni)
    {
        string[] tokenlar = TurkceArama.Tokenize(aramaMetni);
        // An empty search returns nothing here, unlike the cheque search, which returns
        // everything.
        if (tokenlar.Length == 0) return [];

        string ilk = tokenlar[0];
        // Records whose normalized name starts with the first token sort ahead of those merely
        // containing it, then by name ordinally.
        return havuz
            .Where(k => TurkceArama.IcerirHepsi(k.NormalAd, tokenlar))
            .OrderBy(k => k.NormalAd.StartsWith(ilk, StringComparison.Ordinal) ? 0 : 1)
            .ThenBy(k => k.NormalAd, StringComparer.Ordinal)
            .ToList();
    }

    public static async Task<GrCariToplamSonucu> ToplaAsync(
        IReadOnlyList<Firma> firmalar,
        int eszamanli,
        Func<string, CancellationToken, Task<IReadOnlyList<SorumlulukMerkezi>>> getir,
        CancellationToken ct = default)
    {
        // Concurrency below 1 is raised to 1 so the semaphore always admits at least one fetch.
        using var semafor = new SemaphoreSlim(Math.Max(1, eszamanli));
        var sonuclar = await Task.WhenAll(firmalar.Select(async firma =>
        {
            // Waiting is inside the per-company task but before try, so cancellation while waiting
            // skips Release and leaves the count untouched.
            await semafor.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                return (Firma: firma, Srmrkler: await getir(firma.CariKod, ct).ConfigureAwait(false), Hata: (Exception?)null);
            }
            catch (Exception hata) when (!ct.IsCancellationRequested)
            {
                return (Firma: firma, Srmrkler: (IReadOnlyList<SorumlulukMerkezi>?)null, Hata: hata);
            }
            finally { semafor.Release(); }
        })).ConfigureAwait(false);

        var kayitlar = new List<GrCariKaydi>();
        var basarisizlar = new List<GrCariBasarisizKova>();
        foreach (var (firma, srmrkler, hata) in sonuclar)
        {
            if (hata is not null) { basarisizlar.Add(new(firma, hata)); continue; }
            // Hata is null on this path only when the fetch returned, so the result list is
            // non-null here.
            foreach (var srmrk in srmrkler!) kayitlar.Add(new(firma, srmrk));
        }

        return new GrCariToplamSonucu(kayitlar, basarisizlar);
    }
}

/// <summary>Firma-başı toplama hatası: hangi firma, hangi hata.</summary>
public sealed record GrCariBasarisizKova(Firma Firma, Exception Hata);

/// <summary>Tüm-firma toplamının çıktısı: hatasız firmaların havuzu + hata kovaları (tamamlanmadı, boş havuzdan ayrı).</summary>
public sealed record GrCariToplamSonucu(
    IReadOnlyList<GrCariKaydi> Kayitlar,
    IReadOnlyList<GrCariBasarisizKova> Basarisizlar);
