/*
 * Immutable records carry device telemetry and expose ready-made display text for a panel. The
 * crash record builds its list lines from raw UTC time, type, uptime and version, with times and
 * durations formatted by Util.GecenSure. The group record holds two fixed instances that are also
 * collected in one list. The return-pricing record formats its counters with Turkish digit
 * grouping and derives whether the queue is blocked.
 */
namespace MineDor.Core.Models;

/// <summary>Cihaz çökmesi kaydı (çıkış kodu ile gelen ya da tahmin edilen olay).</summary>
public sealed record NabizApiCokmeKaydi(
    string ZamanUtc,
    bool ZamanTahmini,
    string Tur,
    string Sebep,
    string CikisKodu,
    string Modul,
    string Surum,
    int? CalismaSuresiDk,
    string Ayrinti)
{
    /// <summary>Makine kapanması mı (uygulama hatasından farklı).</summary>
    public bool MakineMi => string.Equals(Tur, "makine", StringComparison.OrdinalIgnoreCase);

    /// <summary>Listede gösterilecek zaman satırı — "~" tahmin demek.</summary>
    public string UstSatir
    {
        get
        {
            // The type check ignores case, so "Makine" also gets " · Makine". Any other value,
            // empty included, is labelled API.
            var s = (ZamanTahmini ? "~" : string.Empty) + Util.GecenSure.KisaTarihSaat(ZamanUtc) + (MakineMi ? " · Makine" : " · API");
            // The uptime suffix is added only when CalismaSuresiDk has a value; null leaves the
            // line unchanged.
            return CalismaSuresiDk is { } sure ? $"{s} · {Util.GecenSure.Sure(sure)} çalışmıştı" : s;
        }
    }

    public bool SurumVar => !string.IsNullOrWhiteSpace(Surum);

    /// <summary>
    /// A blank or whitespace version gives an empty string, not a bare "Sürüm ".
    /// </summary>
    public string SurumMetni => SurumVar ? $"Sürüm {Surum}" : string.Empty;

    public bool AyrintiVar => !string.IsNullOrWhiteSpace(Ayrinti);
}

/// <summary>Cihaz telemetri panelindeki tek bir cihaz grubu (ör. "Personel Cihazları" / "Müşteri Cihazları").</summary>
public sealed record NabizCihazGrubu(string Anahtar, string Baslik)
{
    public static readonly NabizCihazGrubu Personel = new("personel", "Personel Cihazları");
    public static readonly NabizCihazGrubu Musteri = new("musteri", "Müşteri Cihazları · LorrelinPortal");

    /// <summary>
    /// Static initializers run in textual order, so this list must stay below Personel and Musteri
    /// or it would hold nulls.
    /// </summary>
    public static IReadOnlyList<NabizCihazGrubu> Hepsi { get; } = [Personel, Musteri];
}

public sealed record NabizIadeFiyatlama(
    int BugunBelge,
    int BugunFiyatlananSatir,
    int BugunFiyatlanmayanSatir,
    int AyBelge,
    int AyFiyatlananSatir,
    int AyFiyatlanmayanSatir,
    int BekleyenSatir,
    int BekleyenBelge,
    int KilitliSatir,
    string SonIslemUtc)
{
    /// <summary>
    /// tr-TR makes "N0" group thousands with a dot, so 12345 becomes "12.345".
    /// </summary>
    private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    private static string Sayi(int v) => v.ToString("N0", Tr);

    public string BugunBelgeMetni => Sayi(BugunBelge) + " irsaliye";

    public string BugunFiyatlananMetni => Sayi(BugunFiyatlananSatir) + " satır fiyatlandı";

    public string BugunFiyatlanmayanMetni => Sayi(BugunFiyatlanmayanSatir) + " fiyatlanamadı";

    public string AyBelgeMetni => Sayi(AyBelge) + " irsaliye";

    public string AyFiyatlananMetni => Sayi(AyFiyatlananSatir) + " satır fiyatlandı";

    public string AyFiyatlanmayanMetni => Sayi(AyFiyatlanmayanSatir) + " fiyatlanamadı";

    public string BekleyenMetni => Sayi(BekleyenSatir) + " satır bekliyor";

    public string BekleyenBelgeMetni => Sayi(BekleyenBelge) + " irsaliyede";

    public string KilitliMetni => Sayi(KilitliSatir) + " kilitli";

    /// <summary>
    /// True when locked rows cover all pending rows, e.g. 5 locked of 5 pending; also true when
    /// both are 0.
    /// </summary>
    public bool KuyrukKapali => KilitliSatir >= BekleyenSatir;

    public string SonYazimMetni => "Son yazım " + Util.GecenSure.Etiket(SonIslemUtc);
}
