namespace MineDor.Core.Models;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// EDnA'dan okunan bir stok hareketi (irsaliye, fatura veya fiş kalemi);
/// liste ve detay gösterimi için türetilmiş alanlar içerir.
/// </summary>
public sealed record StokHareket(
    string Guid,
    string FormatlanmisTarih,
    int EvrakTip,      // 1 = İrsaliye, 4 = Fatura
    int Tip,
    string Seri,
    int Sira,
    string BelgeNo,
    string Aciklama,
    string CariKodu,
    string CariUnvan,
    string PlasiyerKodu,
    decimal Miktar,
    string Birim,
    decimal Tutar,
    decimal BirimFiyat,
    decimal GenelTutar,
    string? KaynakSiparisUid = null,
    string? SrmAdi = null,
    bool GrMu = false,
    decimal Iskonto1Oran = 0m,
    decimal Iskonto2Oran = 0m,
    decimal Iskonto3Oran = 0m,
    bool Iade = false,
    string? CariVergiNo = null,
    string? FaturaUid = null,
    decimal? KalanMiktar = null
)
{
    /// <summary>
    /// A fixed tr-TR culture keeps the output the same whatever the thread culture is: a comma as
    /// the decimal separator and a dot for thousands.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Only Tip 0 counts as an entry; every other value is treated as an exit.
    /// </summary>
    public bool IsGiris => Tip == 0;
    public string TipAciklama => IsGiris ? "Giriş" : "Çıkış";

    /// <summary>
    /// İade olmayan giriş satırı mı.
    /// </summary>
    public bool NormalGiris => IsGiris && !Iade;

    /// <summary>
    /// Faturası henüz bağlanmamış alış irsaliyesi (EvrakTip == 13) girişi.
    /// </summary>
    public bool MaliyeteGirmiyor =>
        NormalGiris && EvrakTip == 13 && string.IsNullOrWhiteSpace(FaturaUid);

    /// <summary>
    /// İade satırları için kısa rozet metni.
    /// </summary>
    public string IadeRozeti => Iade ? "İADE" : "";

    /// <summary>
    /// "0.##" drops trailing zeros, so 12.50 shows as "12,5". TrimEnd removes the trailing space
    /// when Birim is empty.
    /// </summary>
    public string FormatlanmisMiktar => (Miktar.ToString("0.##", Tr) + " " + Birim).TrimEnd();
    /// <summary>
    /// N0 shows no decimals, so the amount is shown as whole lira with dot grouping, for example
    /// 1234 as "₺1.234".
    /// </summary>
    public string FormatlanmisTutar => "₺" + GenelTutar.ToString("N0", Tr);

    /// <summary>
    /// Kalan miktar birimiyle birlikte; kalan miktar yoksa boş.
    /// </summary>
    public string FormatlanmisKalan => KalanMiktar is { } k ? (k.ToString("0.##", Tr) + " " + Birim).TrimEnd() : "";

    /// <summary>İrsaliye/fatura hareketinin depodaki etki yönü.</summary>
    public decimal DepoDeltasi => IsGiris ? Miktar : -Miktar;

    // --- Fiyatlı satış gösterimi --------------------------------------------

    /// <summary>
    /// Cari kodu dolu olan hareketlerde fiyat gösterilir.
    /// </summary>
    public bool FiyatliHareket => !string.IsNullOrWhiteSpace(CariKodu);

    public string FormatlanmisBrutFiyat =>
        FiyatliHareket ? "₺" + BirimFiyat.ToString("N2", Tr) : "";

    /// <summary>
    /// "%10 + %5 + %2" gibi; hiç iskonto yoksa boş.
    /// </summary>
    public string IskontoGosterimi
    {
        get
        {
            // Discounts are hidden when there is no customer code, even if rates are set.
            if (!FiyatliHareket)
            {
                return "";
            }
            // Zero or negative rates are left out, and the remaining rates keep their order.
            var parcalar = new[] { Iskonto1Oran, Iskonto2Oran, Iskonto3Oran }
                .Where(o => o > 0)
                .Select(o => "%" + o.ToString("0.##", Tr));
            return string.Join(" + ", parcalar);
        }
    }

    /// <summary>
    /// Art arda uygulanan iskonto oranlarıyla türetilen net birim fiyat.
    /// </summary>
    public decimal NetBirimFiyat =>
        BirimFiyat * (1 - Iskonto1Oran / 100) * (1 - Iskonto2Oran / 100) * (1 - Iskonto3Oran / 100);

    public string FormatlanmisNetFiyat =>
        FiyatliHareket ? "₺" + NetBirimFiyat.ToString("N2", Tr) : "";

    /// <summary>
    /// Hareketin cariyle eşleştirildiği anahtarlar: cari kodu (K:),
    /// normalize edilmiş unvan (U:) ve geçerli vergi numarası (V:).
    /// Grup hareketlerinde yalnız normalize edilmiş grup adı (GR:).
    /// </summary>
    public IReadOnlyCollection<string> CariAnahtarlari
    {
        get
        {
            // A group movement yields only the GR key and never the K, U or V keys, so it cannot
            // match a customer by code, title or tax number.
            if (GrMu)
            {
                return string.IsNullOrWhiteSpace(SrmAdi)
                    ? Array.Empty<string>()
                    : new[]
                    {
                        $"GR:{TurkceArama.Normalize(SrmAdi)}",
                    };
            }
            // The capacity is 3 because at most the K, U and V keys are added.
            var anahtarlar = new List<string>(3);
            if (!string.IsNullOrWhiteSpace(CariKodu))
            {
                anahtarlar.Add($"K:{CariKodu.Trim()}");
            }
            var unvan = TurkceArama.Normalize(CariUnvan);
            // A title that normalizes to empty adds no U key.
            if (unvan.Length > 0)
            {
                anahtarlar.Add($"U:{unvan}");
            }
            if (VergiNoGecerli(CariVergiNo))
            {
                // VergiNoGecerli returned true here, which means CariVergiNo is not null.
                anahtarlar.Add($"V:{CariVergiNo!.Trim()}");
            }
            return anahtarlar;
        }
    }

    /// <summary>
    /// En az 10 haneli, yalnız rakamlardan oluşan ve tamamı sıfır
    /// olmayan numaralar geçerli sayılır.
    /// </summary>
    private static bool VergiNoGecerli(string? no)
    {
        var trim = no?.Trim();
        if (trim is null || trim.Length < 10)
        {
            return false;
        }
        var digit = false;
        foreach (var c in trim)
        {
            if (c is < '0' or > '9')
            {
                return false;
            }
            if (c != '0')
            {
                digit = true;
            }
        }
        // This is true only if some digit is non-zero, so "0000000000" is rejected even though it
        // has ten digits.
        return digit;
    }

    /// <summary>
    /// Grup hareketlerinde grup adı, yoksa cari unvanı.
    /// </summary>
    public string Baslik => !GrMu ? CariUnvan : !string.IsNullOrWhiteSpace(SrmAdi) ? SrmAdi! : CariUnvan;

    /// <summary>
    /// Belge türünün adı; iade hareketlerinde "(İade)" eki alır.
    /// </summary>
    public string EvrakTipAdi
    {
        get
        {
            // Document types not listed here fall back to the generic "Belge".
            var ana = EvrakTip switch
            {
                1 => "Satış İrsaliyesi",
                3 => "Alış Faturası",
                4 => "Satış Faturası",
                13 => "Alış İrsaliyesi",
                12 => "Depo Giriş Fişi",
                0 => "Depo Çıkış Fişi",
                6 => "Stok Virman Fişi",
                _ => "Belge",
            };
            return Iade ? $"{ana} (İade)" : ana;
        }
    }

    /// <summary>
    /// Gösterilen belge numarası; null ise boş.
    /// </summary>
    public string BelgeGosterimi => BelgeNo?.Trim() ?? "";

    /// <summary>
    /// Sıra numarası ya da fatura uid'i varsa belgeye gidilebilir.
    /// </summary>
    public bool BelgeyeGidilebilir => Sira > 0 || !string.IsNullOrWhiteSpace(FaturaUid);
}
