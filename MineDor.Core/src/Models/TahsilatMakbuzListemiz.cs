/*
 * Holds receipt and expense code constants and the rules that turn a receipt summary row into list
 * text. TahsilatMakbuzOzet derives its display values from its own fields through the static
 * helpers: type labels from TahsilatMakbuzTip, delivery visibility from MakbuzTeslimKurali, and
 * amounts and item breakdowns from MakbuzFormat. A single-item cash receipt shows delivery only
 * when delivered and not closed.
 */
using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>Makbuz türü.</summary>
public static class TahsilatMakbuzTip
{
    /// <summary>
    /// Any type code other than 1 or 2, including negative ones, is labelled as cash, and an item
    /// count of zero still counts as single-item.
    /// </summary>
    public const int Nakit = 0;

    /// <summary>Çek.</summary>
    public const int Cek = 1;

    /// <summary>Senet.</summary>
    public const int Senet = 2;

    public static string Etiket(int tip) => tip switch
    {
        Cek => "Çek",
        Senet => "Senet",
        _ => "Nakit"
    };

    /// <summary>
    /// Tek kalemli nakit makbuz mu.
    /// </summary>
    public static bool NakitMakbuzMu(int tip, int kalemSayisi) =>
        tip == Nakit && kalemSayisi <= 1;
}

/// <summary>
/// Makbuz teslim kuralı.
/// </summary>
public static class MakbuzTeslimKurali
{
    /// <summary>Teslim bilgisinin gösterilip gösterilmeyeceği.</summary>
    public static bool TeslimYuzeyiVar(int tip, int kalemSayisi, bool teslimEdildi, bool kapatildi) =>
        !TahsilatMakbuzTip.NakitMakbuzMu(tip, kalemSayisi) || (teslimEdildi && !kapatildi);

    /// <summary>
    /// Returns null when not delivered or when the trimmed name is empty, so a whitespace-only name
    /// gives no line; e.g. name "X " and time "10:30" give "Teslim alan: X · 10:30".
    /// </summary>
    public static string? TeslimAlanMetni(bool teslimEdildi, string? teslimAlanAdi, string? teslimT)
    {
        var ad = teslimAlanAdi?.Trim();
        if (!teslimEdildi || string.IsNullOrEmpty(ad))
            return null;
        return string.IsNullOrWhiteSpace(teslimT)
            ? $"Teslim alan: {ad}"
            : $"Teslim alan: {ad} · {teslimT}";
    }
}

/// <summary>Masraf kategori sabitleri.</summary>
public static class MasrafKategori
{
    public const string Otel = "OTEL";
    public const string Benzin = "BENZIN";
    public const string Yemek = "YEMEK";
    public const string Diger = "DIGER";

    /// <summary>
    /// This is the display order, with Yemek first, not the declaration order.
    /// </summary>
    public static readonly IReadOnlyList<string> Hepsi = [Yemek, Otel, Benzin, Diger];

    /// <summary>
    /// Input is upper-cased invariantly, so "otel" maps to Otel; null or unknown codes get the
    /// generic "Masraf" label.
    /// </summary>
    public static string Etiket(string? kategori) => kategori?.ToUpperInvariant() switch
    {
        Otel => "Otel",
        Benzin => "Benzin",
        Yemek => "Yemek",
        Diger => "Diğer",
        _ => "Masraf",
    };
}

/// <summary>Teslim şekli sabitleri.</summary>
public static class TeslimYontem
{
    public const string Nakit = "NAKIT";
    public const string Eft = "EFT";

    public static readonly IReadOnlyList<string> Hepsi = [Nakit, Eft];

    /// <summary>
    /// EFT keeps its upper-case code as the label; every other value, null included, shows as
    /// "Nakit".
    /// </summary>
    public static string Etiket(string? yontem) => yontem?.ToUpperInvariant() == Eft
        ? Eft
        : "Nakit";
}

/// <summary>Makbuz liste/önizleme sunum yardımcıları.</summary>
internal static class MakbuzFormat
{
    /// <summary>
    /// Turkish separators with two decimals, e.g. 1234.5 gives "₺1.234,50".
    /// </summary>
    internal static string Para(decimal d)
        => "₺" + d.ToString("N2", Tr);

    /// <summary>
    /// Only nonzero counts are listed, e.g. 2 and 1 give "Çek 2 · Senet 1"; both zero fall back to
    /// "3 kalem" for three items.
    /// </summary>
    internal static string KalemDagilim(int cekAdet, int senetAdet, int kalemSayisi)
    {
        var parcalar = new List<string>(2);
        if (cekAdet > 0) parcalar.Add($"Çek {cekAdet}");
        if (senetAdet > 0) parcalar.Add($"Senet {senetAdet}");
        return parcalar.Count > 0
            ? string.Join(" · ", parcalar)
            : $"{kalemSayisi} kalem";
    }
    internal static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
}

/// <summary>Makbuz liste satırı özeti.</summary>
public sealed record TahsilatMakbuzOzet(
    long Id,
    int Tip,
    string? CariKod,
    string? CariUnvan,
    string? SaticiKodu,
    decimal Tutar,
    string? Vade,
    string? Seri,
    int Sira,
    string Durum,
    string? Aciklama,
    string OlusturanAdi,
    string OlusturmaT,
    string TeslimDurumu,
    string? TeslimAlanAdi,
    string? TeslimT,
    int KalemSayisi = 1,
    int CekAdet = 0,
    int SenetAdet = 0,
    string? SrmrkKodu = null,
    bool Kapatildi = false)
{
    public string TipEtiket => TahsilatMakbuzTip.Etiket(Tip);
    public string FormatlanmisTutar => MakbuzFormat.Para(Tutar);
    /// <summary>
    /// Status codes compare ignoring case, so "iptal" also counts as cancelled.
    /// </summary>
    public bool Iptal => string.Equals(Durum, "IPTAL", StringComparison.OrdinalIgnoreCase);
    public bool MikrodaYok => string.Equals(Durum, "MIKRODA_YOK", StringComparison.OrdinalIgnoreCase);
    public bool TeslimEdildi => string.Equals(TeslimDurumu, "TESLIM_EDILDI", StringComparison.OrdinalIgnoreCase);

    /// <summary>Nakit tek kalemli makbuzda teslim yalnız teslim edilmiş ve kapatılmamışsa gösterilir.</summary>
    public bool TeslimTakibiVar =>
        MakbuzTeslimKurali.TeslimYuzeyiVar(Tip, KalemSayisi, TeslimEdildi, Kapatildi);
    /// <summary>
    /// For a single cash receipt this means delivered and not closed; for others, delivered.
    /// </summary>
    public bool TeslimRozetiGoster => TeslimTakibiVar && TeslimEdildi;

    /// <summary>
    /// MIKRODA_YOK rows never show the receiver line, and a null text becomes empty.
    /// </summary>
    public string TeslimAlanSatiri =>
        TeslimRozetiGoster && !MikrodaYok
            ? MakbuzTeslimKurali.TeslimAlanMetni(TeslimEdildi, TeslimAlanAdi, TeslimT) ?? string.Empty
            : string.Empty;

    public string Baslik => !string.IsNullOrWhiteSpace(CariUnvan) ? CariUnvan! : CariKod!;

    public bool GrMu => Util.GrCari.BelgeMi(CariKod, SrmrkKodu);

    public string GosterilenAd => GrMu ? SrmrkKodu! : Baslik;
    /// <summary>
    /// Seri "A" with Sira 15 gives "A-15"; a blank series leaves "15".
    /// </summary>
    public string SeriSira => string.IsNullOrWhiteSpace(Seri)
        ? Sira.ToString(System.Globalization.CultureInfo.InvariantCulture)
        : $"{Seri}-{Sira}";

    /// <summary>Liste satırında tip — çok kalemli makbuzda çek/senet dağılımı.</summary>
    public string TipMetni => KalemSayisi > 1
        ? MakbuzFormat.KalemDagilim(CekAdet, SenetAdet, KalemSayisi)
        : TipEtiket;
}
