/*
 * Immutable records hold a commission statement: one record per product line, one per payment-type
 * total, and one that bundles these with the salesperson summary. Their display properties format
 * amounts through PrimFormat and derive badge text and colour from the FiyatFarki, Seramik and
 * YeniSistem flags.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models
{
    /// <summary>Prim hakedişinin tek bir ürün kalemi.</summary>
    public sealed record PrimKalem(
        string StokKodu,
        string StokIsim,
        decimal Matrah,
        decimal Miktar,
        decimal PrimOrani,
        decimal Prim,
        bool Seramik,
        bool FiyatFarki,
        bool YeniSistem = false)
    {
        /// <summary>
        /// Falls back to the stock code when the name is null, empty or whitespace.
        /// </summary>
        public string Ad => string.IsNullOrWhiteSpace(StokIsim) ? StokKodu : StokIsim;

        public string PrimText => PrimFormat.Para(Prim);

        /// <summary>
        /// Price-difference lines never earn commission, so PrimGosterim shows "primlenmez" for
        /// them instead of the amount.
        /// </summary>
        public bool Primlenir => !FiyatFarki;

        /// <summary>
        /// "%1" applies only to old-system non-ceramic items; for example, YeniSistem=false with
        /// Seramik=true gives "%0,5".
        /// </summary>
        public string RozetMetin => FiyatFarki
            ? "Fiyat Farkı"
            : (!YeniSistem && !Seramik ? "%1" : "%0,5");

        /// <summary>
        /// A new-system ceramic line gets the "%1" colour even though its badge text is "%0,5".
        /// </summary>
        public string RozetRenkHex => FiyatFarki
            ? "64748B"
            : (YeniSistem || !Seramik ? "1F9D3A" : "2563EB");

        public string MatrahTutarText => PrimFormat.Para(Matrah);

        public string MiktarText => Miktar.ToString("#,##0.##", PrimFormat.Tr);

        public string PrimGosterim => Primlenir ? PrimText : "primlenmez";
    }

    /// <summary>Prim için ödeme türü toplamı.</summary>
    public sealed record PrimTahsilat(
        string Tur,
        int Adet,
        decimal Tutar,
        decimal Prim)
    {
        public string TutarText => PrimFormat.Para(Tutar);

        public string PrimText => PrimFormat.Para(Prim);

        /// <summary>
        /// For example, Tur "Nakit" with Adet 1234 renders the count as "(1.234)" using Turkish
        /// grouping.
        /// </summary>
        public string Ozet => $"{Tur} {TutarText} ({Adet.ToString("#,##0", PrimFormat.Tr)})";
    }

    /// <summary>Prim hakedişinin tamamı (plasiyer özeti + kalemler + tahsilatlar).</summary>
    public sealed record PrimDetay(
        PrimPlasiyerOzet Ozet,
        IReadOnlyList<PrimKalem> Kalemler,
        IReadOnlyList<PrimTahsilat> Tahsilatlar);
}
