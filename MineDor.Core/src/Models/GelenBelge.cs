/*
 * Holds one incoming document's fields and derives display text from them: a title that falls back
 * from sender name to sender tax number to a dash, a number that falls back to a UUID prefix,
 * amount, account and badge text, and a search index normalized once. Only amounts whose currency
 * is null or exactly "TRY" count toward a balance, and TaslakToplami sums those. Companion records
 * carry a list with a count and per-key totals with a skipped count. A static class maps category
 * and status codes to labels and colors.
 */
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

public sealed record GelenBelge(
    string Uuid,
    string BelgeTuru,
    string? BelgeNo,
    string? FaturaTipi,
    string? FaturaTuru,
    string? GonderenVkn,
    string? GonderenUnvan,
    string? TarihMetni,
    decimal? Tutar,
    string? DovizKodu,
    int? KalemSayisi,
    string? CariKod,
    string? CariUnvan)
{
    public bool IrsaliyeMi => string.Equals(BelgeTuru, "irsaliye", StringComparison.OrdinalIgnoreCase);

    public string Baslik =>
        !string.IsNullOrWhiteSpace(GonderenUnvan)
            ? GonderenUnvan!
            : !string.IsNullOrWhiteSpace(GonderenVkn)
                ? GonderenVkn!
                : "—";

    /// <summary>
    /// With a blank BelgeNo, shows at most the first eight characters of Uuid, so a 36-character
    /// UUID gives its first 8 and a 5-character one is shown whole.
    /// </summary>
    public string BelgeNoMetni =>
        !string.IsNullOrWhiteSpace(BelgeNo)
            ? BelgeNo!
            : Uuid[..Math.Min(8, Uuid.Length)];

    /// <summary>
    /// The currency match is case-sensitive, so "try" takes the second branch and renders as
    /// ParaSade text plus " try".
    /// </summary>
    public string TutarMetni =>
        Tutar is { } tutar
            ? (DovizKodu is null or "TRY") ? TrBicim.Para(tutar) : TrBicim.ParaSade(tutar) + " " + DovizKodu
            : "—";

    /// <summary>
    /// Yields empty whenever CariKod is blank, even if CariUnvan is set.
    /// </summary>
    public string CariMetni =>
        string.IsNullOrWhiteSpace(CariKod)
            ? string.Empty
            : string.IsNullOrWhiteSpace(CariUnvan)
                ? CariKod!
                : $"{CariKod} · {CariUnvan}";

    public bool CariVar => !string.IsNullOrWhiteSpace(CariKod);

    /// <summary>
    /// Rozet (chip) metni — yalnızca İADE / TEVKİFAT.
    /// </summary>
    public string RozetMetni => FaturaTuru switch
    {
        "IADE" => "İADE",
        "TEVKIFAT" => "TEVKİFAT",
        _ => string.Empty
    };

    /// <summary>
    /// True only for FaturaTuru exactly "IADE" or "TEVKIFAT", since any other value maps to an
    /// empty badge.
    /// </summary>
    public bool RozetVar => RozetMetni.Length > 0;

    /// <summary>Rozet tonu.</summary>
    public string RozetHex => FaturaTuru switch
    {
        "IADE" => "EF4444",
        "TEVKIFAT" => "2563EB",
        _ => "64748B",
    };

    /// <summary>
    /// Every other value, including null and "TEVKIFAT", is labelled as a purchase invoice.
    /// </summary>
    public string EvrakTipMetni => FaturaTuru == "IADE" ? "İade Faturası" : "Alış Faturası";

    public string AyrintiMetni
    {
        get
        {
            // BelgeNoMetni always comes first, so a number "A1", a date and 5 lines join as "A1  ·
            // date  ·  5 kalem".
            var parcalar = new List<string>(3) { BelgeNoMetni };
            // TarihMetni is nullable, so a null or empty date is skipped.
            if (!string.IsNullOrEmpty(TarihMetni))
            {
                parcalar.Add(TarihMetni);
            }

            if (KalemSayisi is { } kalem)
            {
                parcalar.Add($"{kalem} kalem");
            }

            return string.Join("  ·  ", parcalar);
        }
    }

    /// <summary>
    /// Evaluated once at construction, unlike the computed properties above, which recompute on
    /// each access. Blank fields are dropped before joining with single spaces.
    /// </summary>
    public string AramaIndeksi { get; } =
        TurkceArama.Normalize(string.Join(' ', new[] { GonderenUnvan, GonderenVkn, BelgeNo, CariKod, CariUnvan }
            .Where(s => !string.IsNullOrWhiteSpace(s))));

    /// <summary>
    /// Bakiyeye yalnızca TRY (ya da dövizi belirtilmemiş) belgeler katkı verir;
    /// diğerleri için null döner.
    /// </summary>
    public decimal? BakiyeEtkisiTl() =>
        DovizKodu is null or "TRY" ? Tutar : null;

    /// <summary>
    /// Seçili gelen belgelerin TL taslak toplamı. Tutarı olmayan ya da TRY dışı
    /// olanlar dahil edilmez (<see cref="BakiyeEtkisiTl"/> ile aynı kural).
    /// </summary>
    public static decimal TaslakToplami(IEnumerable<GelenBelge> belgeler) =>
        belgeler.Sum(b => b.BakiyeEtkisiTl() ?? 0m);
}

public sealed record GelenBelgeListesi(
    IReadOnlyList<GelenBelge> Belgeler,
    int OzetlenemeyenSayisi);

public sealed record CariTaslakToplamlari(
    IReadOnlyDictionary<string, decimal> Toplamlar,
    int AtlananSayisi)
{
    /// <summary>
    /// Shared empty instance whose keys compare case-insensitively.
    /// </summary>
    public static CariTaslakToplamlari Bos { get; } = new(
        new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase), 0);
}

public static class GeriBildirimSabit
{
    /// <summary>
    /// Unknown codes pass through unchanged, and a null or whitespace code becomes "Genel".
    /// </summary>
    public static string KategoriEtiket(string kategori) => kategori switch
    {
        "oneri" => "Öneri",
        "sikayet" => "Şikayet",
        "hata" => "Hata",
        _ => string.IsNullOrWhiteSpace(kategori) ? "Genel" : kategori,
    };

    /// <summary>
    /// Same fallback pattern as KategoriEtiket, but a blank status shows a dash.
    /// </summary>
    public static string DurumEtiket(string durum) => durum switch
    {
        "acik" => "Açık",
        "cevaplandi" => "Cevaplandı",
        "cozuldu" => "Çözüldü",
        _ => string.IsNullOrWhiteSpace(durum) ? "—" : durum,
    };

    /// <summary>Durum tonu hex: açık 0x2563EB, cevaplandı 0x1F9D3A, çözüldü ve diğerleri 0x64748B.</summary>
    public static string DurumHex(string durum) => durum switch
    {
        "acik" => "#2563EB",
        "cevaplandi" => "#1F9D3A",
        "cozuldu" => "#64748B",
        _ => "#64748B",
    };

    /// <summary>Çözülen talebe yeni mesaj yazılmaz.</summary>
    public static bool CozulduMu(string durum) => durum == "cozuldu";

    /// <summary>Boş başlık "(Başlıksız)" gösterilir.</summary>
    public static string BaslikGoster(string baslik) =>
        string.IsNullOrWhiteSpace(baslik) ? "(Başlıksız)" : baslik.Trim();
}
