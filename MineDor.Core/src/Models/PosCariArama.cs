using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MineDor.Core.Models;

/// <summary>
/// POS cari aramasında dönen tek satır. Sadece okuma için.
/// GrupKodu/CariDetay/Bakiye/SrmrkAdi opsiyoneldir.
/// </summary>
public sealed record PosCariArama(
    string Tip,
    string CariKod,
    string Unvan,
    string SrmrkKodu,
    string? GrupKodu = null,
    string? CariDetay = null,
    decimal? Bakiye = null,
    string? SrmrkAdi = null,
    bool Hareketsiz = false)
{
    /// <summary>
    /// Fixed culture, so the balance always uses Turkish digit grouping whatever the machine
    /// culture is, e.g. 1234567 becomes "₺1.234.567".
    /// </summary>
    static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Kayıt GR (Grup) türünde mi.</summary>
    public bool GrMu => Tip == "GR";

    /// <summary>
    /// Ayırt edici kısa etiket: SrmrkAdi doluysa o, değilse SrmrkKodu.
    /// </summary>
    public string SrmrkGosterim =>
        !string.IsNullOrWhiteSpace(SrmrkAdi) ? SrmrkAdi! : SrmrkKodu;

    /// <summary>
    /// Seçim sonrası alana yazılan metin: GR türde etiket (boşsa Unvan) + " (GR)";
    /// diğer türde Unvan, boşsa CariKod.
    /// </summary>
    public string AlanMetni =>
        GrMu ? (string.IsNullOrWhiteSpace(SrmrkGosterim)
                    ? Unvan + " (GR)"
                    : SrmrkGosterim + " (GR)")
             : (!string.IsNullOrWhiteSpace(Unvan) ? Unvan : CariKod);

    /// <summary>
    /// Öneri listesi satırının ana metni. GR türde önce ayırt edici etiket, sonra Unvan,
    /// en son CariKod; diğer türde Unvan, boşsa CariKod.
    /// </summary>
    public string OneriBaslik =>
        GrMu ? (!string.IsNullOrWhiteSpace(SrmrkGosterim) ? SrmrkGosterim :
                !string.IsNullOrWhiteSpace(Unvan) ? Unvan : CariKod)
             : (!string.IsNullOrWhiteSpace(Unvan) ? Unvan : CariKod);

    /// <summary>
    /// Öneri satırında hemen altta gösterilen 2. satır. GR: Unvan; diğer: CariKod
    /// ve varsa ek bilgi.
    /// </summary>
    public string OneriAltSatir =>
        GrMu ? Unvan : (OneriAltBilgiVar 
               ? CariKod + " · " + OneriAltBilgi 
               : CariKod);

    /// <summary>Öneri satırındaki ek bilgi (grup adı + cari detay); GR türde boş.</summary>
    public string OneriAltBilgi
    {
        get
        {
            if (GrMu) return string.Empty;
            var parcalar = new List<string>(2);
            var grupKodu = GrupKodu?.Trim();
            if (!string.IsNullOrEmpty(grupKodu)) parcalar.Add(CariGrupKodu.GosterimAdi(grupKodu));
            // Collapses runs of spaces, tabs and newlines into one space so the detail stays on
            // one line, e.g. "A\n   B " becomes "A B".
            var detay = CariDetay is null ? null : Regex.Replace(CariDetay, @"\s+", " ").Trim();
            if (!string.IsNullOrEmpty(detay)) parcalar.Add(detay);
            // With no parts this returns an empty string, so OneriAltBilgiVar is false and no
            // separator appears.
            return string.Join(" · ", parcalar);
        }
    }

    /// <summary>Ek bilgi var mı; ayraçlı hali "· " ile başlar.</summary>
    public bool OneriAltBilgiVar => OneriAltBilgi.Length > 0;
    /// <summary>
    /// Empty when there is no extra info, so no lone "·" is left behind.
    /// </summary>
    public string OneriAltBilgiAyrac => OneriAltBilgiVar ? "· " + OneriAltBilgi : string.Empty;

    /// <summary>Arama satırı bir bakiye taşıyor mu (yoksa bakiye gösterilmez).</summary>
    public bool BakiyeVar => Bakiye.HasValue;

    /// <summary>Bakiyenin mutlak değeri ondalıksız ₺ ile; işaret ayrı gösterilir.</summary>
    public string FormatlanmisBakiye => "₺" + Math.Abs(Bakiye ?? 0).ToString("N0", Tr);

    /// <summary>
    /// A missing balance counts as zero; positive means debtor and negative means creditor.
    /// </summary>
    public BakiyeDurumu BakiyeDurumu => (Bakiye ?? 0) switch
    {
        > 0 => BakiyeDurumu.Borclu,
        < 0 => BakiyeDurumu.Alacakli,
        _   => BakiyeDurumu.Sifir
    };
}
