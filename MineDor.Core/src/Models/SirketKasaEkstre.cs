/*
 * Immutable records model one page of a company cash-box statement (balances, debit and credit
 * totals, paging and rows) and a single staff ledger movement with its source and audit fields.
 * Turning amounts and dates into display text is left to TrBicim.Para and
 * SirketKasaTarih.Gosterim.
 */
using MineDor.Core.Bicim;

namespace MineDor.Core.Models
{
    public sealed record SirketKasaEkstre(
        SirketKasaPersonel? Personel,
        decimal AcilisBakiye,
        decimal KapanisBakiye,
        decimal ToplamBorc,
        decimal ToplamAlacak,
        int ToplamKayit,
        int Sayfa,
        int Limit,
        int ToplamSayfa,
        IReadOnlyList<SirketKasaEkstreSatir> Satirlar)
    {
        /// <summary>
        /// Default statement with no staff member, zero amounts and no rows, set to page 1 of 1
        /// with a limit of 50.
        /// </summary>
        public static readonly SirketKasaEkstre Bos = new(
            Personel: null,
            AcilisBakiye: 0m,
            KapanisBakiye: 0m,
            ToplamBorc: 0m,
            ToplamAlacak: 0m,
            ToplamKayit: 0,
            Sayfa: 1,
            Limit: 50,
            ToplamSayfa: 1,
            Satirlar: []);

        /// <summary>
        /// Each text property formats its amount again on every read.
        /// </summary>
        public string AcilisBakiyeMetni => TrBicim.Para(AcilisBakiye);
        public string KapanisBakiyeMetni => TrBicim.Para(KapanisBakiye);
        public string ToplamBorcMetni => TrBicim.Para(ToplamBorc);
        public string ToplamAlacakMetni => TrBicim.Para(ToplamAlacak);
        /// <summary>
        /// True on any page after the first: Sayfa 2 gives true, Sayfa 1 (as in Bos) gives false.
        /// </summary>
        public bool DahaEskiVar => Sayfa > 1;
    }

    public sealed record SirketKasaPersonelHareket(
        long Id,
        int PersonelId,
        string PersonelAd,
        long DefterSira,
        string Tarih,
        string Tur,
        string Aciklama,
        decimal Borc,
        decimal Alacak,
        bool SupheliTarih,
        string? GocNotu,
        string? Kaynak,
        string? ExcelSayfa,
        int? ExcelSatir,
        string? OlusturanAdi,
        DateTime OlusturmaT,
        string? DuzeltenAdi,
        DateTime? DuzeltmeT)
    {
        /// <summary>
        /// Tarih is stored as a string and converted for display on every access.
        /// </summary>
        public string TarihGosterim => SirketKasaTarih.Gosterim(Tarih);
    }
}
