using System.Globalization;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Faturanın satırları ve tutar özeti. Tutarlar kuruş tam sayısı üzerinden
/// türetilir; görünüm metinleri tr-TR biçimiyle basılır.
/// </summary>
public sealed record FaturaSatirlar(int SatirSayisi, decimal ToplamTutar, decimal ToplamKdv,
                              decimal GenelToplam, IReadOnlyList<FaturaSatir> Satirlar,
                              string? BelgeNo = null, bool OrijinalVar = false,
                              bool KendiPdfVar = false, string? CariKodu = null,
                              string? CariUnvan = null,
                              string? SrmrkKodu = null, string? SrmrkIsim = null)
{
    static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Belge GR belgesi mi (cari ve şantiye koduna göre).</summary>
    public bool GrMu => GrCari.BelgeMi(CariKodu, SrmrkKodu);

    /// <summary>
    /// Arayüzde gösterilecek cari etiketi. GR belgelerinde şantiye adı, o da yoksa
    /// cari ünvanı; diğer belgelerde cari ünvanı. Boşsa null.
    /// </summary>
    public string? CariGosterimAdi
    {
        get
        {
            // Only a null şantiye name falls back to the cari title; a blank one gives null here.
            var ad = GrMu ? (SrmrkIsim ?? CariUnvan) : CariUnvan;
            // Whitespace-only names become null so the screen can treat them as missing.
            return string.IsNullOrWhiteSpace(ad) ? null : ad.Trim();
        }
    }

    // --- Kuruş cinsinden tam sayı tutarlar. ---
    static long Kurus(decimal tutar) =>
        (long)Math.Round(tutar * 100m, MidpointRounding.AwayFromZero);

    /// <summary>
    /// All totals are compared in rounded cents, so sub-cent noise from decimal sums cannot create
    /// a discount or a residue.
    /// </summary>
    long GenelKurus => Kurus(GenelToplam);
    long KdvKurus => Kurus(ToplamKdv);
    /// <summary>Matrah = genel toplam - toplam KDV.</summary>
    long MatrahKurus => GenelKurus - KdvKurus;
    long BrutKurus => Kurus(ToplamTutar);

    /// <summary>Brüt toplam matrahı en az bir kuruş aşıyorsa gerçek iskonto vardır.</summary>
    public bool GercekIskontoVar => BrutKurus - MatrahKurus >= 1;

    /// <summary>
    /// Without a real discount, the subtotal equals the matrah, so a one-cent rounding gap never
    /// shows as a discount.
    /// </summary>
    long AraToplamKurus => GercekIskontoVar ? BrutKurus : MatrahKurus;

    /// <summary>
    /// Ara toplam: gerçek iskonto varsa brüt toplam, yoksa KDV matrahı.
    /// </summary>
    public decimal AraToplam => (AraToplamKurus) / 100m;
    /// <summary>Toplam iskonto: ara toplam - KDV matrahı (gerçek iskonto yoksa 0).</summary>
    public decimal ToplamIskonto => (AraToplamKurus - MatrahKurus) / 100m;
    /// <summary>KDV matrahı (KDV hariç) = genel toplam - toplam KDV.</summary>
    public decimal KdvMatrahi => (MatrahKurus) / 100m;

    // --- KDV kırılımı: satırlar kendi oranına göre gruplanır. ---
    /// <summary>
    /// Oranlara göre KDV kırılımı. Grupların kuruş toplamı toplam KDV'den farklıysa
    /// fark, KDV'si en büyük gruba eklenir. Satır yoksa oranı bilinmeyen tek bir
    /// kırılım döner; tutarı sıfır olan kırılımlar atlanır.
    /// </summary>
    public IReadOnlyList<FaturaKdvKirilim> KdvKirilimlari => _kdvKirilimlari ??= KdvKirilimHesapla();
    IReadOnlyList<FaturaKdvKirilim>? _kdvKirilimlari;
    List<FaturaKdvKirilim> KdvKirilimHesapla()
    {
        // Groups are ordered by rate, so when two groups have equal VAT the lower rate is the
        // first one found.
        var gruplar = Satirlar.GroupBy(s => s.KdvOrani)
            .Select(g => (Oran: g.Key, Matrah: g.Sum(s => s.NetTutar), Kdv: Kurus(g.Sum(s => s.KdvTutar))))
            .OrderBy(g => g.Oran).ToList();

        List<FaturaKdvKirilim> kirilimlar;
        if (gruplar.Count == 0)
        {
            kirilimlar =
            [
                new FaturaKdvKirilim(decimal.Zero, KdvMatrahi, KdvKurus / 100m,
                    OranBilinmiyor: true)
            ];
        }
        else if (gruplar.Count == 1)
        {
            // With one group, the invoice's own VAT total is used so the breakdown always matches
            // it.
            kirilimlar = [new FaturaKdvKirilim(gruplar[0].Oran, gruplar[0].Matrah,
                KdvKurus / 100m)];
        }
        else
        {
            var enBuyukIndex = 0;
            for (var i = 1; i < gruplar.Count; i++)
                if (gruplar[i].Kdv > gruplar[enBuyukIndex].Kdv) enBuyukIndex = i;
            // Residue is the invoice VAT minus the rounded group sums. For example, groups of 1000
            // and 1801 cents against a 2800-cent total give -1, which is taken off the 1801 group.
            var artik = KdvKurus - gruplar.Sum(g => g.Kdv);
            kirilimlar = gruplar.Select((g, i) => new FaturaKdvKirilim(
                    g.Oran, g.Matrah, (i == enBuyukIndex ? g.Kdv + artik : g.Kdv) / 100m))
                .ToList();
        }
        // Zero rows are dropped after the residue is applied, so an invoice with no rows and no
        // VAT yields an empty list.
        return kirilimlar.Where(k => k.Tutar != decimal.Zero).ToList();
    }

    // --- Görünüm metinleri. ---
    public string FormatlanmisToplamTutar => "₺" + (AraToplam).ToString("N2", Tr);
    /// <summary>
    /// The discount prints with a leading minus. Without a real discount it prints as a plain zero
    /// amount.
    /// </summary>
    public string FormatlanmisToplamIskonto => GercekIskontoVar
        ? "-₺" + Math.Abs(ToplamIskonto).ToString("N2", Tr)
        : "₺" + (0m).ToString("N2", Tr);
    public string FormatlanmisKdvMatrahi => "₺" + (KdvMatrahi).ToString("N2", Tr);
    public string FormatlanmisToplamKdv => "₺" + (KdvKurus / 100m).ToString("N2", Tr);
    public string FormatlanmisGenelToplam => "₺" + (Kurus(GenelToplam) / 100m).ToString("N2", Tr);

    /// <summary>Gerçek iskonto var mı (bkz. GercekIskontoVar).</summary>
    public bool IskontoVar => GercekIskontoVar;
}
