/*
 * Maps patron panel types to a page type plus the argument to open it with, and turns firm codes
 * into display names using the firm list in PatronFirmaBellegi.
 */
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// Navigation argument carrying only a flag; Otomatik is passed through as given.
    /// </summary>
    public sealed record PatronPanoAcilisi(bool Otomatik);

    /// <summary>
    /// Argument for every detail page except the Hesap page; a null Firma is passed along
    /// unchanged.
    /// </summary>
    public sealed record PatronFirmaGirdisi(string? Firma);

    /// <summary>
    /// Patron ekranı navigasyon hedefleri: panel tipi → hedef eşlemesi (<see cref="DetayHedefi"/>)
    /// ve firma görünen adı çözümlemesi (<see cref="FirmaAdi"/>/<see cref="AltBaslik"/>).
    /// </summary>
    public static class PatronSayfaYardimcisi
    {
        public static Func<string, string> FirmaAdi()
        {
            // The list is read once, when FirmaAdi is called; the returned function searches that
            // captured reference rather than reading the property again.
            var liste = PatronFirmaBellegi.Firmalar;
            // The match ignores case and the first match wins; an unknown code comes back
            // unchanged, so "X1" with no matching firm displays as "X1".
            return kod => liste.FirstOrDefault(f => string.Equals(f.Kod, kod, StringComparison.OrdinalIgnoreCase))?.Ad ?? kod;
        }

        public static string AltBaslik(string? firma) => PatronBicim.FirmaSecimiEtiketi(firma, PatronFirmaBellegi.Firmalar);

        /// <summary>
        /// Only Hesap also receives the key and title; any other panel type returns null, so the
        /// caller gets no target.
        /// </summary>
        public static (Type Hedef, object? Girdi)? DetayHedefi(PatronPanelTuru tur, string anahtar, string baslik, string? firma) => tur switch
        {
            PatronPanelTuru.Hesap => (typeof(PatronHesapPage), new PatronHesapPage.Girdi(anahtar, firma, baslik)),
            PatronPanelTuru.CekSenet => (typeof(PatronCekSenetPage), new PatronFirmaGirdisi(firma)),
            PatronPanelTuru.Kredi => (typeof(PatronKrediPage), new PatronFirmaGirdisi(firma)),
            PatronPanelTuru.Cari => (typeof(PatronCariPage), new PatronFirmaGirdisi(firma)),
            PatronPanelTuru.Masraf => (typeof(PatronMasrafPage), new PatronFirmaGirdisi(firma)),
            PatronPanelTuru.Proje => (typeof(PatronProjePage), new PatronFirmaGirdisi(firma)),
            PatronPanelTuru.Stok => (typeof(PatronStokPage), new PatronFirmaGirdisi(firma)),
            PatronPanelTuru.NakitAkis => (typeof(PatronNakitAkisPage), new PatronFirmaGirdisi(firma)),
            _ => null,
        };
    }
}
