/*
 * Immutable records listing the available sales-analysis filter choices, with value/label options
 * that each carry a stock count.
 */
namespace MineDor.Core.Models;

public sealed record SatisAnaliziFiltreler(
    IReadOnlyList<string> Plasiyerler,
    IReadOnlyList<SatisAnaliziFiltreSecenegi> AnaGruplar,
    IReadOnlyList<SatisAnaliziFiltreSecenegi> Markalar,
    int AnaGrupKapsamYuzde,
    int MarkaKapsamYuzde);

public sealed record SatisAnaliziFiltreSecenegi(
    string Deger,
    string Etiket,
    int StokSayisi);
