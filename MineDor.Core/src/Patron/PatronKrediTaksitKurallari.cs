/*
 * Records carrying a firm and code request, a chip label with its emphasis, and a labelled total.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

public sealed record PatronKrediTaksitIstegi(string Firma, string Kod);

public sealed record TaksitDurumCipi(string Etiket, PatronVurgu Vurgu);

public sealed record TaksitToplamSatiri(string Etiket, PatronKrediTaksitToplami Toplam);
