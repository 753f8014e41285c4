namespace MineDor.Core.Models;

using System.Globalization;

/// <summary>
/// Teklif kalemi (DBO.STOK_ HAREKETLERI TSL/SIPALT)
/// </summary>
/// <remarks>
/// İndirim alanları:
///   İskonto1Oran → SATIRISKONTO1
///   İskonto2Oran → SATIRISKONTO2
///   İskonto3Oran → SATIRISKONTO3
///   İskonto4Oran → SATIRISKONTO4
/// IskontoTutar mevcut alan olarak korunur.
/// </remarks>
public sealed record TeklifSatir(
    int SatirNo,
    string StokKodu,
    string StokIsim,
    decimal Miktar,
    string BirimAdi,
    decimal BirimFiyat,
    decimal Tutar,
    decimal IskontoTutar,
    decimal KdvTutar,
    decimal KdvOrani,
    decimal SatirToplam,
    string Aciklama,
    bool Kapali,
    // yeni alanlar
    string? Uid = null,              // STHAR_Guid (GUID varsa UPDATE, yoksa INSERT)
    decimal Iskonto1Oran = 0m,       // SATIRISKONTO1
    decimal Iskonto2Oran = 0m,       // SATIRISKONTO2
    decimal Iskonto3Oran = 0m,       // SATIRISKONTO3
    decimal Iskonto4Oran = 0m,       // SATIRISKONTO4
    // satır bazlı teslim
    decimal TeslimMiktar = 0m,           // Teslim edilen miktar
    bool ManuelKapatildi = false,        // Satır elle kapatıldı
    // satır bazlı sipariş onayı. NetSIS alanı DEĞİL.
    // null = onay bilgisi olmayan teklif (onay kapısından muaf).
    bool? Onayli = null)
{
    /// <summary>
    /// Fixed Turkish culture so prices always use "." for thousands and "," for decimals, whatever
    /// the device culture is; 1250m with "N2" gives "1.250,00".
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    // ── Formatlanmış görüntüler ──────────────────────────────────────────────

    /// <summary>Satır toplamı formatı: "₺10.234.800"</summary>
    public string FormatlanmisSatirToplam =>
        $"₺{SatirToplam.ToString("N0", Tr)}";

    /// <summary>Brüt birim fiyat formatı: "₺1.250,00"</summary>
    public string FormatlanmisBrutFiyat =>
        $"₺{BirimFiyat.ToString("N2", Tr)}";

    /// <summary>
    /// İskonto gösterimi: "%5+3+2+1" veya ""
    /// </summary>
    public string IskontoGosterimi
    {
        // "0.##" trims trailing zeros: 5.50 becomes "5,5" and 5.00 becomes "5".
        get
        {
            // Only positive rates are shown, in slot order; zeros between slots are dropped, so
            // rates 5, 0, 2 show as "%5+2", not "%5+0+2".
            var parcalar = new[] { Iskonto1Oran, Iskonto2Oran, Iskonto3Oran, Iskonto4Oran }
                .Where(o => o > 0m)
                .Select(o => o.ToString("0.##", Tr))
                .ToList();

            // Empty string when no discount applies, so the view can hide the cell without a null
            // check.
            return parcalar.Count == 0 ? "" : "%" + string.Join("+", parcalar);
        }
    }

    /// <summary>Net birim fiyat (iskonto uygulanmış): (Tutar − IskontoTutar)/Miktar</summary>
    public decimal NetBirimFiyat =>
        Miktar > 0 && Tutar > 0 ? (Tutar - IskontoTutar) / Miktar : BirimFiyat * (1 - Iskonto1Oran / 100m) * (1 - Iskonto2Oran / 100m) * (1 - Iskonto3Oran / 100m) * (1 - Iskonto4Oran / 100m);

    /// <summary>Net birim fiyat formatı: "₺1.117,50"</summary>
    public string FormatlanmisNetFiyat =>
        $"₺{NetBirimFiyat.ToString("N2", Tr)}";

    // ── Türetilmiş alanlar ──────────────────────────────────────────────

    /// <summary>Açık miktar = Miktar − TeslimMiktar (≥ 0).</summary>
    public decimal AcikMiktar => Math.Max(0m, Miktar - TeslimMiktar);

    /// <summary>
    /// Satır teslim durumu:
    /// ManuelKapatildi → Kapatıldı; Kapali → TeslimEdildi;
    /// TeslimMiktar>0 → Kismi; aksi Bekliyor.
    /// </summary>
    public TeslimDurumu TeslimDurum =>
        ManuelKapatildi ? TeslimDurumu.Kapatildi :
        Kapali ? TeslimDurumu.TeslimEdildi :
        TeslimMiktar > 0 ? TeslimDurumu.Kismi : TeslimDurumu.Bekliyor;

    /// <summary>Rozet metni.</summary>
    public string TeslimRozet => TeslimDurum switch
    {
        TeslimDurumu.TeslimEdildi => "Teslim edildi",
        TeslimDurumu.Kismi => "Kısmi",
        TeslimDurumu.Kapatildi => "Kapatıldı",
        _ => "Bekliyor",
    };

    /// <summary>Teslimatlar sekmesi satır gösterimi ("T/S" — kısmi ise).</summary>
    public string KismiTeslimGosterim =>
        TeslimMiktar > 0 && TeslimMiktar < Miktar
            ? $"{TeslimMiktar.ToString("0.##", Tr)}/{Miktar.ToString("0.##", Tr)}"
            : "";

    /// <summary>Durum renk HEX.</summary>
    public string TeslimRenkHex => TeslimDurum switch
    {
        TeslimDurumu.TeslimEdildi => "1F9D3A",
        TeslimDurumu.Kismi => "F59E0B",
        TeslimDurumu.Kapatildi => "EF4444",
        _ => "808080",
    };

    // ── Onay kurallı kapatma ───────────────────────────────────────────

    /// <summary>
    /// Satır bazlı manuel kapatma izni: reddedilen teklif (Onayli==false) veya
    /// zaten kapalı satır → false.
    /// </summary>
    public bool KapatilabilirMi => Onayli != false && !Kapali;

    /// <summary>Geri açılabilirlik yalnız manuel kapatılmışsa.</summary>
    public bool GeriAcilabilirMi => ManuelKapatildi;
}
