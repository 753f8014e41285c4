/*
 * Defines immutable payment line records and a pair of suggestion lists; a line counts as Tl when
 * it has no currency code.
 */
namespace MineDor.Core.Models
{
    public sealed record PatronOdemeKalemi(
        string Anahtar,
        OdemeKaynagi Kaynak,
        int? Id,
        string Vade,
        string Alacakli,
        OdemeEvrakTuru EvrakTuru,
        double Tutar,
        string? DovizKodu,
        string Banka,
        string BelgeNo,
        string BorcluFirma,
        string Aciklama,
        bool Gecikmis)
    {
        /// <summary>
        /// Only a null DovizKodu counts as Tl, so an empty-string code is still treated as non-Tl.
        /// </summary>
        public bool Tl => DovizKodu is null;
    }

    public sealed record PatronOdemeOnerileri(
        IReadOnlyList<string> BorcluFirmalar,
        IReadOnlyList<string> Bankalar)
    {
        /// <summary>
        /// This single empty instance is reused; its empty arrays let callers enumerate without
        /// null checks.
        /// </summary>
        public static PatronOdemeOnerileri Bos { get; } = new(Array.Empty<string>(), Array.Empty<string>());
    }
}
