/*
 * Passes company cash selections between screens through static slots that one screen fills and
 * another reads. HareketAl and PersonelAl return a value and clear its slot, so each selection is
 * taken once. EkstreSatiri has no such reader and stays set until Temizle.
 */
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

public static class SirketKasaSecim
{
    public static SirketKasaHareket? Hareket { get; set; }

    public static SirketKasaEkstreSatir? EkstreSatiri { get; set; }

    public static SirketKasaHareket? HareketAl()
    {
        var secim = Hareket;
        Hareket = null;
        return secim;
    }

    public static SirketKasaPersonel? Personel { get; set; }

    public static SirketKasaPersonel? PersonelAl()
    {
        var secim = Personel;
        Personel = null;
        return secim;
    }

    public static void Temizle()
    {
        Hareket = null;
        EkstreSatiri = null;
        Personel = null;
    }
}
