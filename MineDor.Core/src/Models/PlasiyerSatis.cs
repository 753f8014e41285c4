using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Plasiyer Satış Detay ekranında gösterilen tek fatura satırı.
/// </summary>
/// <remarks>
/// Salt okunur kayıt modeli; tüm formatlama ve computed property'ler
/// "view projection" karakterinde tutulur.
/// </remarks>
public sealed record PlasiyerSatisFatura(
    string FaturaGuid,
    string Seri,
    int Sira,
    string BelgeNo,
    string CariKodu,
    string CariUnvan,
    string TarihGoster,
    int EvrakTip,
    decimal NetTutar)
{
    /// <summary>4 = iade faturası.</summary>
    public bool IadeMi => EvrakTip == 4;

    /// <summary>
    /// Tıklandığında PDF üretilebilir mi? Fatura GUID'i dolu ya da
    /// Seri dolu ve Sira pozitif ise evet.
    /// </summary>
    public bool PdfAcilabilir => !string.IsNullOrWhiteSpace(FaturaGuid)
        || (!string.IsNullOrWhiteSpace(Seri) && Sira > 0);

    /// <summary>Belge numarası boşsa Seri+Sira birleşimi gösterilir.</summary>
    public string BelgeGosterim => string.IsNullOrWhiteSpace(BelgeNo)
        ? $"{Seri}{Sira}"
        : BelgeNo;

    /// <summary>"₺1.234" formatı.</summary>
    public string FormatlanmisTutar => "₺" + NetTutar.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));
}

/// <summary>
/// Plasiyer Satış ekranındaki tek bir plasiyer card'ının veri modeli.
/// </summary>
/// <remarks>
/// Tutarlar hazır gelir; UI'da yalnız format uygulanır.
/// </remarks>
public sealed record PlasiyerTahsilat(
    string PlasiyerKodu,
    string PlasiyerAdi,

    // ── Satış ──────────────────────────────────────────────────
    decimal NetSatisTutari,

    // ── Tahsilat KPI ───────────────────────────────────────────
    decimal NakitTahsilat,
    decimal KrediKartiTahsilat,
    decimal MailOrderTahsilat,
    decimal CekTahsilat,
    decimal SenetTahsilat,

    // ── Hedef kutuları ─────────────────────────────────────────
    decimal NakitKkHedef,
    decimal CekHedef,
    decimal SenetHedef,

    // ── Kalan hesapları ───────────────────────────────────────
    decimal NakitKkKalan,
    decimal CekKalan,
    decimal SenetKalan,

    // Plasiyerin grup kodu.
    string GrupKodu)
{
    /// <summary>
    /// "Toplam Tahsilat" hero değeri — Nakit + KK + Çek + Senet.
    /// </summary>
    public decimal ToplamTahsilat =>
        NakitTahsilat + KrediKartiTahsilat + CekTahsilat + SenetTahsilat;

    /// <summary>
    /// Kredi kartı tahsilatından mail order düşülmüş tutar.
    /// </summary>
    public decimal KrediKartiBizBanka =>
        KrediKartiTahsilat - MailOrderTahsilat;

    /// <summary>Mail order tahsilatı var mı.</summary>
    public bool MailOrderVar => MailOrderTahsilat > 0;

    /// <summary>UI card formatlanmış: "₺1.234".</summary>
    public string FormatlanmisToplam => Fmt(ToplamTahsilat);
    /// <summary>
    /// Every formatted value uses the "N0" format under tr-TR culture, so amounts are rounded to
    /// whole lira and grouped with dots, e.g. 1234.56m shows as "₺1.235". Negative net sales, for
    /// example when returns outweigh sales, print with the culture's minus sign after the lira
    /// symbol.
    /// </summary>
    public string FormatlanmisNetSatis => Fmt(NetSatisTutari);
    /// <summary>
    /// This sums cash and the full card amount, mail order included, so it can exceed the cash-card
    /// collection part of ToplamTahsilat only by nothing; both include mail order inside the card
    /// figure.
    /// </summary>
    public string FormatlanmisNakitKk => Fmt(NakitTahsilat + KrediKartiTahsilat);
    public string FormatlanmisNakit => Fmt(NakitTahsilat);
    public string FormatlanmisKrediKarti => Fmt(KrediKartiTahsilat);
    /// <summary>
    /// Goes negative if MailOrderTahsilat exceeds KrediKartiTahsilat; no clamping is applied, e.g.
    /// 100 card and 150 mail order shows "₺-50".
    /// </summary>
    public string FormatlanmisKrediKartiBizBanka => Fmt(KrediKartiBizBanka);
    public string FormatlanmisMailOrder => Fmt(MailOrderTahsilat);
    public string FormatlanmisCek => Fmt(CekTahsilat);
    public string FormatlanmisSenet => Fmt(SenetTahsilat);

    /// <summary>
    /// The culture is looked up on each call; GetCultureInfo returns a cached read-only instance,
    /// so formatting does not depend on the thread's current culture.
    /// </summary>
    private static string Fmt(decimal v) =>
        "₺" + v.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));
}
