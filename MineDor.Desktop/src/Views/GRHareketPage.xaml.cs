/*
 * Carries navigation arguments for the page, with a factory that fills them from a firm and one of
 * its responsibility centers.
 */
using MineDor.Core.Models;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// Navigasyon parametresi.
    /// </summary>
    public sealed record GRHareketArg(
        string  CariKod,
        string? SrmrkKodu,
        string  Baslik,
        string  FirmaUnvan,
        decimal? SrmrkBakiye)
    {
        /// <summary>
        /// Takes CariKod and Unvan from the firm and SrmrkKodu and Bakiye from the center, and
        /// joins Unvan and SrmrkKodu with " — " to form Baslik.
        /// </summary>
        public static GRHareketArg Merkezden(Firma firma, SorumlulukMerkezi merkez)
            => new(firma.CariKod, merkez.SrmrkKodu,
                   $"{firma.Unvan} — {merkez.SrmrkKodu}",
                   firma.Unvan, merkez.Bakiye);
    }
}
