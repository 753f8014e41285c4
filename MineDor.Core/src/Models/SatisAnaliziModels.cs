/*
 * Records for a sales-analysis query and a drill-down node, where the query makes record equality
 * compare its list members by content.
 */
namespace MineDor.Core.Models;

public sealed record SatisAnaliziSorgu(
    DateOnly Baslangic,
    DateOnly Bitis,
    SatisEkseni Eksen,
    IReadOnlyList<string> Plasiyerler,
    string? Cari,
    IReadOnlyList<string> AnaGruplar,
    IReadOnlyList<string> Markalar,
    string? StokArama,
    string? StokKodu,
    SatisSiralama Siralama)
{
    /// <summary>
    /// The lists compare element by element in order, so the same values in a different order make
    /// two queries unequal.
    /// </summary>
    public bool Equals(SatisAnaliziSorgu? other) =>
        other is not null
        && Baslangic == other.Baslangic
        && Bitis == other.Bitis
        && Eksen == other.Eksen
        && Cari == other.Cari
        && StokArama == other.StokArama
        && StokKodu == other.StokKodu
        && Siralama == other.Siralama
        && Plasiyerler.SequenceEqual(other.Plasiyerler)
        && AnaGruplar.SequenceEqual(other.AnaGruplar)
        && Markalar.SequenceEqual(other.Markalar);

    /// <summary>
    /// The lists are left out of the hash: equal queries still hash alike, and queries differing
    /// only in list contents collide but are told apart by Equals.
    /// </summary>
    public override int GetHashCode() =>
        HashCode.Combine(Baslangic, Bitis, Eksen, Cari, StokArama, StokKodu, Siralama);
}

public sealed record SatisDrillDugum(
    SatisEkseni Eksen,
    string Baslik,
    string? Plasiyer = null,
    string? Cari = null,
    string? StokKodu = null);
