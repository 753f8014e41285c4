/*
 * Keeps three record lists together and applies an image count to every record with a given GUID,
 * building new lists only where a value actually changes, so callers can spot "nothing changed" by
 * reference.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>Portföy + Çıkışlar + Firma Çekleri üçlüsü.</summary>
public sealed record CekSenetKaynaklari(
    IReadOnlyList<CekSenet> Portfoy,
    IReadOnlyList<CekSenet> Cikislar,
    IReadOnlyList<CekSenet> FirmaCekleri)
{
    /// <summary>
    /// Görsel sayısını üç listede GUID'i eşleşen kayıtlara işler; hiçbir listede değişiklik
    /// gerekmiyorsa aynı örneği döner.
    /// </summary>
    public CekSenetKaynaklari GorselSayisiIle(string guid, int sayi)
    {
        var portfoy = Guncelle(Portfoy, guid, sayi);
        var cikislar = Guncelle(Cikislar, guid, sayi);
        var firmalar = Guncelle(FirmaCekleri, guid, sayi);

        // Reference equality works because Guncelle hands back the input list when nothing
        // changes; a GUID absent everywhere, or already at sayi, returns this.
        return ReferenceEquals(portfoy, Portfoy) &&
               ReferenceEquals(cikislar, Cikislar) &&
               ReferenceEquals(firmalar, FirmaCekleri)
            ? this
            : new CekSenetKaynaklari(portfoy, cikislar, firmalar);
    }

    private static IReadOnlyList<CekSenet> Guncelle(
        IReadOnlyList<CekSenet> liste,
        string guid,
        int sayi)
    {
        // When a change is needed, every record with that GUID, duplicates included, gets the new
        // count in a fresh list.
        return liste.Any(x => x.Guid == guid && x.GorselSayisi != sayi)
            ? liste.Select(x => x.Guid == guid ? x with { GorselSayisi = sayi } : x).ToList()
            : liste;
    }
}
