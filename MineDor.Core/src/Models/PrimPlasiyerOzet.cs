using System;

namespace MineDor.Core.Models;

/// <summary>AY sekmesi özeti — plasiyer başına toplanmış.</summary>
public sealed record PrimPlasiyerOzet(
    string  PlasiyerKodu,
    decimal NetMatrah,         // net matrah
    decimal NormalMatrah,      // normal grup matrahı
    decimal SeramikMatrah,     // seramik matrahı
    decimal SatisToplam,       // yansıtılan brüt satış
    decimal IadeToplam,        // yansıtılan iade
    decimal FiyatFarkiToplam,
    decimal NormalPrim,
    decimal SeramikPrim,
    decimal ToplamPrim,
    int     SatirSayisi,
    string? GrupAdi       = null,   // ürünlere atanmış grup; null = grupsuz
    decimal GrupMatrah    = 0m,     // grup net matrahı
    decimal PrimOrani     = 0m,     // uygulanan oran; grupsuzsa 0
    decimal YeniSistemMatrah = 0m,  // yeni sistem belgelerinin net matrahı
    decimal TahsilatToplam  = 0m,   // tahsilat toplamı
    int     TahsilatAdet    = 0,    // tahsilat belge sayısı
    decimal TahsilatPrimi   = 0m,   // tahsilat primi tutarı
    decimal UrunPrimi       = 0m)   // ürün primi payı
{
    public string ToplamPrimText      => PrimFormat.Para(ToplamPrim);
    public string NetMatrahText       => PrimFormat.Para(NetMatrah);
    public string NormalMatrahText    => PrimFormat.Para(NormalMatrah);
    public string NormalPrimText      => PrimFormat.Para(NormalPrim);
    public string SeramikMatrahText   => PrimFormat.Para(SeramikMatrah);
    public string SeramikPrimText     => PrimFormat.Para(SeramikPrim);
    public string SatisToplamText     => PrimFormat.Para(SatisToplam);
    /// <summary>
    /// Returns are always shown with a leading "- " over their absolute value, so the sign stored
    /// in IadeToplam does not change the text.
    /// </summary>
    public string IadeToplamText      => "- " + PrimFormat.Para(Math.Abs(IadeToplam));
    /// <summary>
    /// Price differences follow the same rule as returns: absolute value with a "- " prefix,
    /// whatever sign is stored.
    /// </summary>
    public string FiyatFarkiToplamText=> "- " + PrimFormat.Para(Math.Abs(FiyatFarkiToplam));

    // Liste satırındaki bölümlerin görünürlüğü
    public bool IadeVar        => IadeToplam != 0m;
    public bool FiyatFarkiVar  => FiyatFarkiToplam != 0m;
    /// <summary>
    /// The new-system section appears when either the base or the collections are non-zero, even if
    /// the other one is zero.
    /// </summary>
    public bool YeniSistemVar  => YeniSistemMatrah != 0m || TahsilatToplam != 0m;
    public bool EskiSistemVar  => NormalPrim != 0m || SeramikPrim != 0m;
    public bool TahsilatVar    => TahsilatToplam != 0m;

    // Gruba üye olan plasiyerde "Normal / Seramik" kartları gösterilmez.
    public bool EskiKirilimGoster => !GrupUyesi && EskiSistemVar;

    // Ürün Primi toplamından Eski kalemler (Normal+Seramik) düşülüyor.
    public decimal YeniUrunPrimi => UrunPrimi - NormalPrim - SeramikPrim;

    public string UrunPrimiText      => PrimFormat.Para(UrunPrimi);
    public string YeniUrunPrimiText  => PrimFormat.Para(YeniUrunPrimi);
    public string YeniSistemMatrahText => PrimFormat.Para(YeniSistemMatrah);
    public string TahsilatToplamText   => PrimFormat.Para(TahsilatToplam);
    public string TahsilatPrimiText    => PrimFormat.Para(TahsilatPrimi);

    /// <summary>
    /// The old-system normal base is the normal group base minus the new-system base; for example
    /// 10.000 minus 4.000 gives 6.000, and the text shows a negative amount if the new-system base
    /// is larger.
    /// </summary>
    public string EskiNormalMatrahText => PrimFormat.Para(NormalMatrah - YeniSistemMatrah);
    public string TahsilatEtiket       => $"Tahsilat ({AdetText(TahsilatAdet)} belge)";
    private static string AdetText(int n) => n.ToString("#,##0", PrimFormat.Tr);

    /// <summary>
    /// An empty group name counts as no group, the same as null.
    /// </summary>
    public bool   GrupUyesi       => !string.IsNullOrEmpty(GrupAdi);
    /// <summary>
    /// PrimOrani is held as a fraction, so 0.025 is shown as "%2,5" with the Turkish decimal comma
    /// and up to three decimals.
    /// </summary>
    public string PrimOraniYuzde  => "%" + (PrimOrani * 100m).ToString("#,##0.###", PrimFormat.Tr);

    // Kart etiketleri: grupsuzsa "Net Matrah"; gruplu ise kendi matrahı ile grup matrah çifti.
    public string NetMatrahEtiket  => GrupUyesi ? "Kendi net matrahın" : "Net matrah";
    public string GrupMatrahEtiket => $"Grup matrahı ({GrupAdi})";
    public string GrupMatrahText   => PrimFormat.Para(GrupMatrah);
    /// <summary>
    /// Empty for salespeople with no group, so the group line shows nothing.
    /// </summary>
    public string GrupOzet         => GrupUyesi ? $"{GrupAdi} · {PrimOraniYuzde}" : "";
}
