/*
 * Describes a cheque or promissory note record for listing and searching. The record keeps raw ISO
 * date strings, numeric type and status codes and party names, and its computed properties turn
 * them into Turkish-formatted amounts, dates, labels and fallback display names. A search index is
 * built once at construction from the names, the codes, two amount forms and two due-date forms,
 * then normalized by TurkceArama. The tab enum's extensions pick the type number a tab lists and
 * which columns, chips and empty messages it shows, and CekSenetTarihTipi selects which stored
 * date ParseTarih reads.
 */
namespace MineDor.Core.Models;

public sealed record CekSenet(
    string Guid,
    int Tip,
    int Sonpoz,
    string? RefNo,
    string? BelgeNo,
    string? Borclu,
    decimal Tutar,
    string? VadeTarihi,
    string? DuzenlemeTarihi,
    string? SonHareketTarihi,
    string? SahipCariKodu,
    string? SahipCariUnvan,
    string? NeredeKodu,
    string? NeredeUnvan,
    int? KaynakEvrakTip = null,
    string? KaynakSeri = null,
    int? KaynakSira = null,
    int? TediyeEvrakTip = null,
    string? TediyeSeri = null,
    int? TediyeSira = null,
    bool TeslimBekliyor = false,
    string? TeslimBekleyenAdi = null,
    int GorselSayisi = 0)
{
    /// <summary>
    /// Type 2 is the "Firma Çeki" case in TipAdi and is what the FirmaCek tab's Tip() extension
    /// returns.
    /// </summary>
    public const int FirmaCekTipi = 2;

    private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    public string TipAdi => Tip switch
    {
        0 => "Çek",
        1 => "Senet",
        2 => "Firma Çeki",
        _ => "Diğer",
    };
    public string DurumAdi => CekSenetSonpoz.Label(Sonpoz);
    /// <summary>
    /// N0 drops decimals and uses tr-TR dot grouping, so 1234567.4 becomes "₺1.234.567".
    /// </summary>
    public string FormatlanmisTutar => "₺" + Tutar.ToString("N0", Tr);

    public string FormatlanmisVade => FormatDate(VadeTarihi);

    public string FormatlanmisDuzenleme => FormatDate(DuzenlemeTarihi);

    public string FormatlanmisSonHareket => FormatDate(SonHareketTarihi);

    public bool GorselRozetiVar => MineDor.Core.Util.CekGorselKurallari.RozetGorunur(Tip, Guid);
    public bool GorselVar => GorselSayisi > 0;
    /// <summary>
    /// The badge shows the image count once at least one image exists, otherwise the word "Görsel";
    /// the tooltip below follows the same split.
    /// </summary>
    public string GorselRozetMetni => GorselVar
        ? GorselSayisi.ToString(System.Globalization.CultureInfo.InvariantCulture)
        : "Görsel";
    public string GorselRozetIpucu => GorselVar
        ? $"{GorselSayisi} çek görseli"
        : "Çek görseli ekle";

    /// <summary>
    /// Uses Guid when it is non-blank, otherwise joins RefNo and BelgeNo with nulls as empty, so
    /// RefNo "A1" with no BelgeNo gives "A1|". Guid-less records with equal references therefore
    /// share a key.
    /// </summary>
    public string Anahtar => !string.IsNullOrWhiteSpace(Guid) ? Guid : (RefNo ?? string.Empty) + "|" + (BelgeNo ?? string.Empty);

    /// <summary>
    /// Evaluated once from the constructor parameters, not on each read, so a `with` copy keeps the
    /// copied index even when it changes the names or amount. Blank fields are dropped before the
    /// amount and due-date forms are appended and everything is space-joined.
    /// </summary>
    public string AramaIndeksi { get; } = TurkceArama.Normalize(string.Join(
        ' ',
        new[] { SahipCariUnvan, Borclu, SahipCariKodu, BelgeNo, RefNo, NeredeUnvan, NeredeKodu }
            .Where(s => !string.IsNullOrWhiteSpace(s))
            .Concat(TutarAramaBicimleri(Tutar))
            .Concat(VadeAramaBicimleri(VadeTarihi))!));

    /// <summary>Aramada çekin vade tarihinden üretilen olası metin biçimleri.</summary>
    public static IEnumerable<string> VadeAramaBicimleri(string? vadeTarihi)
    {
        var parsed = IsoTarih(vadeTarihi);
        // An empty, short or unparseable due date adds no search forms.
        if (parsed is null) yield break;
        var d = parsed.Value;
        yield return d.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
        yield return d.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
    }

    private static IEnumerable<string> TutarAramaBicimleri(decimal tutar)
    {
        // The sign is dropped so a negative amount matches its magnitude; 1234.5 yields "1.234,50"
        // and "1234,50" under tr-TR.
        var m = Math.Abs(tutar);
        yield return m.ToString("#,##0.00", Tr);
        yield return m.ToString("0.00", Tr);
    }

    /// <summary>
    /// Sorts by owner title, falling back to the debtor, then to an empty string.
    /// </summary>
    public string SiralamaAnahtari => string.IsNullOrWhiteSpace(SahipCariUnvan)
        ? Borclu ?? string.Empty
        : SahipCariUnvan;

    public string TeslimMetni => TeslimBekliyor
        ? (!string.IsNullOrWhiteSpace(TeslimBekleyenAdi) ? TeslimBekleyenAdi : "Bekliyor")
        : string.Empty;

    /// <summary>
    /// The debtor and owner display pair mirror each other, each falling back to the other field
    /// and to "—" when both are blank.
    /// </summary>
    public string BorcluGosterim => string.IsNullOrWhiteSpace(Borclu)
        ? (string.IsNullOrWhiteSpace(SahipCariUnvan) ? "—" : SahipCariUnvan)
        : Borclu;

    public string SahipGosterim => string.IsNullOrWhiteSpace(SahipCariUnvan)
        ? (string.IsNullOrWhiteSpace(Borclu) ? "—" : Borclu)
        : SahipCariUnvan;

    public string NeredeGosterim => string.IsNullOrWhiteSpace(NeredeUnvan)
        ? NeredeKodu ?? string.Empty
        : NeredeUnvan;

    /// <summary>
    /// The Verilme choice reads SonHareketTarihi; an undefined enum value yields null.
    /// </summary>
    public DateOnly? ParseTarih(CekSenetTarihTipi tip) => IsoTarih(tip switch
    {
        CekSenetTarihTipi.Vade => VadeTarihi,
        CekSenetTarihTipi.Duzenleme => DuzenlemeTarihi,
        CekSenetTarihTipi.Verilme => SonHareketTarihi,
        _ => null,
    });

    private static DateOnly? IsoTarih(string? iso)
    {
        // At least ten characters are required and only the first ten are parsed, so a time suffix
        // after the date part is ignored.
        if (string.IsNullOrWhiteSpace(iso) || iso.Length < 10) return null;
        return DateOnly.TryParseExact(iso[..10], "yyyy-MM-dd",
            System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d)
            ? d
            : null;
    }

    private static string FormatDate(string? iso)
    {
        if (string.IsNullOrWhiteSpace(iso) || iso.Length < 10) return string.Empty;
        // Unlike IsoTarih, a ten-plus character value that fails to parse is returned unchanged
        // instead of being dropped.
        return DateOnly.TryParseExact(iso[..10], "yyyy-MM-dd",
            System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d)
            ? d.ToString("dd.MM.yyyy", Tr)
            : iso;
    }
}

public static class CekSenetSonpoz
{
    public const int Portfoyde = 0;
    public const int CiroEdildi = 1;
    public const int Tahsilde = 2;
    public const int Teminatta = 3;
    public const int IadeEdildi = 4;
    public const int Diger = 5;
    public const int OdenmediPortfoyde = 6;
    public const int OdenmediIade = 7;
    public const int Icrada = 8;
    public const int KismenOdendi = 9;
    public const int Odendi = 10;

    /// <summary>
    /// Unknown codes become "Diğer (n)", which keeps them distinguishable from code 5's plain
    /// "Diğer".
    /// </summary>
    public static string Label(int sonpoz) => sonpoz switch
    {
        Portfoyde => "Portföyde",
        CiroEdildi => "Ciro Edildi",
        Tahsilde => "Tahsilde",
        Teminatta => "Teminatta",
        IadeEdildi => "İade Edildi",
        Diger => "Diğer",
        OdenmediPortfoyde => "Ödenmedi (Portföyde)",
        OdenmediIade => "Ödenmedi (İade)",
        Icrada => "İcrada",
        KismenOdendi => "Kısmen Ödendi",
        Odendi => "Ödendi",
        _ => $"Diğer ({sonpoz})",
    };
}

public enum CekSenetSekme
{
    KasadakiCek,
    KasadakiSenet,
    VerilenCek,
    VerilenSenet,
    FirmaCek,
}

public static class CekSenetSekmeExtensions
{
    /// <summary>
    /// Both cheque tabs list type 0, the firm tab type 2, and every other tab, the two note tabs,
    /// type 1.
    /// </summary>
    public static int Tip(this CekSenetSekme s) => s switch
    {
        CekSenetSekme.KasadakiCek or CekSenetSekme.VerilenCek => 0,
        CekSenetSekme.FirmaCek => CekSenet.FirmaCekTipi,
        _ => 1,
    };

    public static bool Kasadaki(this CekSenetSekme s) => s is CekSenetSekme.KasadakiCek or CekSenetSekme.KasadakiSenet;
    public static bool Firma(this CekSenetSekme s) => s == CekSenetSekme.FirmaCek;
    /// <summary>Kasadaki/Firma sekmelerinde durum tile'sı (Işlenmiş/Henüz/Kısmen Ödendi) anlamlı değil, gizlenir.</summary>
    public static bool DurumCipleriVar(this CekSenetSekme s) => !s.Kasadaki() && !s.Firma();
    /// <summary>Firma çeki sekmesinde Durum kolonu gizli.</summary>
    public static bool DurumKolonuGorunur(this CekSenetSekme s) => !s.Firma();
    /// <summary>
    /// The owner column appears on the in-hand and firm tabs, while the "Kimde" column appears only
    /// on in-hand tabs.
    /// </summary>
    public static bool SahipCariKolonuGorunur(this CekSenetSekme s) => s.Kasadaki() || s.Firma();
    public static bool BorcluKolonuGorunur(this CekSenetSekme s) => !s.Firma();
    public static bool KimdeKolonuGorunur(this CekSenetSekme s) => s.Kasadaki();
    /// <summary>
    /// The image column is hidden only for type 1, so both cheque tabs and the firm cheque tab show
    /// it.
    /// </summary>
    public static bool GorselKolonuGorunur(this CekSenetSekme s) => s.Tip() != 1;
    /// <summary>
    /// The firm tab retitles the location column to "Banka".
    /// </summary>
    public static string NeredeBasligi(this CekSenetSekme s) => s.Firma() ? "Banka" : "Nerede";
    public static string BosMesaj(this CekSenetSekme s) => s switch
    {
        CekSenetSekme.KasadakiCek => "Kasada çek bulunmuyor.",
        CekSenetSekme.KasadakiSenet => "Kasada senet bulunmuyor.",
        CekSenetSekme.VerilenCek => "Bu kriterlerde verilen çek bulunmuyor.",
        CekSenetSekme.VerilenSenet => "Bu kriterlerde verilen senet bulunmuyor.",
        CekSenetSekme.FirmaCek => "Bu kriterlerde ödenecek firma çeki bulunmuyor.",
        _ => "Kayıt bulunmuyor.",
    };
}

public enum CekSenetTarihTipi
{
    Vade,
    Duzenleme,
    Verilme,
}

public static class CekSenetTarihTipiExtensions
{
    /// <summary>
    /// Undefined enum values fall back to the enum's own name.
    /// </summary>
    public static string Label(this CekSenetTarihTipi t) => t switch
    {
        CekSenetTarihTipi.Vade => "Vade",
        CekSenetTarihTipi.Duzenleme => "Evrak Alınma",
        CekSenetTarihTipi.Verilme => "Verilme",
        _ => t.ToString(),
    };
}
