/*
 * Immutable record pairing a label with a value and two optional extras, which default to null.
 */
namespace MineDor.Core.Patron;

public sealed record CubukVerisi(
    string Etiket,
    double Deger,
    double? Ikinci = null,
    double? Ucuncu = null);
