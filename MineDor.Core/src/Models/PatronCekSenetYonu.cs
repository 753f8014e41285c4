/*
 * Immutable records carry a PatronCekSenetYonu summary with a total, a count, two PatronTutarAdet
 * pairs, a list of PatronVadeKovasi buckets, a list of PatronCekSenetKalemi items and a
 * KalemlerKirpildi flag.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models
{
    public sealed record PatronCekSenetYonu(
        double Toplam,
        int Adet,
        PatronTutarAdet Gecikmis,
        PatronTutarAdet EskiKapatilmamis,
        IReadOnlyList<PatronVadeKovasi> Kovalar,
        IReadOnlyList<PatronCekSenetKalemi> Kalemler,
        bool KalemlerKirpildi)
    {
        /// <summary>
        /// Shared empty value with zero totals, PatronTutarAdet.Bos for both pairs, empty arrays
        /// and a false flag; each access returns the same instance.
        /// </summary>
        public static PatronCekSenetYonu Bos { get; } = new(
            0,
            0,
            PatronTutarAdet.Bos,
            PatronTutarAdet.Bos,
            System.Array.Empty<PatronVadeKovasi>(),
            System.Array.Empty<PatronCekSenetKalemi>(),
            false);
    }

    public sealed record PatronVadeKovasi(
        string Ay,
        double Tutar,
        int Adet,
        double CekTutar,
        double SenetTutar);

    public sealed record PatronCekSenetKalemi(
        string FirmaKod,
        bool Cek,
        int Konum,
        string BelgeNo,
        string Borclu,
        string CariKod,
        string CariAd,
        string HesapKod,
        string HesapAd,
        string Vade,
        double Tutar,
        bool Gecikmis)
    {
        /// <summary>
        /// Init-only and outside the positional constructor, so it is null unless set through an
        /// object initializer or a with expression; it still counts in record equality.
        /// </summary>
        public string? TurHam { get; init; }
    }
}
