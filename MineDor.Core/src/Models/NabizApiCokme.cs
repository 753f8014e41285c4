using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Yerel API hattının çökme özeti: izleme ve süreç başlangıcı, son çökme ve sebebi,
/// 7/30 gün sayıları, makine kapanmaları, son kayıtlar ve uyarı.
/// </summary>
public sealed record NabizApiCokme(
    string IzlemeBaslangicUtc,
    string SurecBaslangicUtc,
    string SonCokmeUtc,
    string SonCokmeSebep,
    int Son7Gun,
    int Son30Gun,
    string SonMakineKapanmasiUtc,
    int MakineKapanmasi30Gun,
    IReadOnlyList<NabizApiCokmeKaydi> SonKayitlar,
    string Uyari)
{
    /// <summary><c>7 gün: N</c>.</summary>
    public string Son7GunMetni => $"7 gün: {Son7Gun}";

    /// <summary><c>30 gün: N</c>.</summary>
    public string Son30GunMetni => $"30 gün: {Son30Gun}";

    /// <summary><c>Makine kapanması (30g): N</c>.</summary>
    public string MakineKapanmasiMetni => $"Makine kapanması (30g): {MakineKapanmasi30Gun}";

    /// <summary>Görünümün kart gate'i için.</summary>
    public bool Son7GunVar => Son7Gun > 0;

    /// <summary>Görünümün kart gate'i için.</summary>
    public bool Son30GunVar => Son30Gun > 0;

    /// <summary>Görünümün kart gate'i için.</summary>
    public bool MakineKapanmasiVar => MakineKapanmasi30Gun > 0;

    /// <summary>Son çökme var mı (↳ satırı).</summary>
    public bool SonCokmeVar => !string.IsNullOrWhiteSpace(SonCokmeUtc);

    /// <summary>Sebep ayrı satırda, yalnız doluysa.</summary>
    public bool SonCokmeSebepVar => SonCokmeVar && !string.IsNullOrWhiteSpace(SonCokmeSebep);

    /// <summary>Makine kapanması varsa ↳ satırı kendi zaman damgasıyla.</summary>
    public bool SonMakineKapanmasiGoster => !string.IsNullOrWhiteSpace(SonMakineKapanmasiUtc);

    /// <summary>Sunucunun yayınladığı uyarı; yoksa o satır hiç gösterilmez.</summary>
    public bool UyariVar => !string.IsNullOrWhiteSpace(Uyari);

    /// <summary>Son kayıtlar listesi dolu mu.</summary>
    public bool KayitVar => SonKayitlar.Count > 0;

    /// <summary>Son kayıtlar başlığı.</summary>
    public string KayitlarBaslik => $"Son kayıtlar ({SonKayitlar.Count})";

    /// <summary>Panel altyazısı: izleme başlangıcı ve API süreç süresi, " · " ile
    /// birleşik; boş olanlar eklenmez.</summary>
    public string AltYazi(DateTime simdiUtc)
    {
        // The capacity is 2 because at most two parts are ever added.
        var parcalar = new List<string>(2);
        // Whitespace counts as absent here too, matching the other "Var" checks on this record.
        if (!string.IsNullOrWhiteSpace(IzlemeBaslangicUtc))
        {
            // The monitoring start is shown as a fixed short date-time, not a relative duration,
            // because it marks where the counts begin.
            parcalar.Add("Kayıt " + GecenSure.KisaTarihSaat(IzlemeBaslangicUtc) + "'den beri");
        }

        // A whitespace-only start is treated as missing, so no "API  açık" fragment with an empty
        // duration appears.
        if (!string.IsNullOrWhiteSpace(SurecBaslangicUtc))
        {
            // Only the process start is measured against simdiUtc, so the altyazı changes as time
            // passes. The caller passes the current UTC time so that every line on the panel uses
            // the same instant.
            parcalar.Add("API " + GecenSure.SureEtiketi(SurecBaslangicUtc, simdiUtc) + " açık");
        }

        // With neither part present this returns an empty string. With one part there is no
        // separator. Both give e.g. "Kayıt … 'den beri · API … açık".
        return string.Join(" · ", parcalar);
    }

    /// <summary>↳ satırı: tarih + göreli zaman.</summary>
    public string SonCokmeMetni(DateTime simdiUtc) =>
        SonCokmeVar ? $"Son çökme: {GecenSure.KisaTarihSaat(SonCokmeUtc)} ({GecenSure.Etiket(SonCokmeUtc, simdiUtc)})" : string.Empty;

    /// <summary>↳ satırı: tarih + göreli zaman.</summary>
    public string SonMakineKapanmasiMetni(DateTime simdiUtc) =>
        SonMakineKapanmasiGoster ? $"Son makine kapanması: {GecenSure.KisaTarihSaat(SonMakineKapanmasiUtc)} ({GecenSure.Etiket(SonMakineKapanmasiUtc, simdiUtc)})" : string.Empty;
}
