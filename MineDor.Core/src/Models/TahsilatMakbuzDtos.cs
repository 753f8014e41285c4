/*
 * Two immutable positional records: a header record in which only Tip, CariKod and Tutar are
 * required, with every other field defaulting to null, and an item record carried in the header's
 * optional Kalemler list.
 */
namespace MineDor.Core.Models;

/// <summary>
/// Kalemler may be null or empty; record equality compares it by reference, not by its contents.
/// </summary>
public sealed record TahsilatMakbuzOlusturIstek(
    int Tip,
    string CariKod,
    decimal Tutar,
    string? CariUnvan = null,
    string? SrmrkKodu = null,
    string? PlasiyerKod = null,
    string? Aciklama = null,
    string? Vade = null,
    string? CekSenetNo = null,
    string? Banka = null,
    string? Sube = null,
    string? Borclu = null,
    string? Kesideyeri = null,
    string? VergiDairesi = null,
    string? Sehir = null,
    IReadOnlyList<TahsilatMakbuzKalemIstek>? Kalemler = null);

/// <summary>
/// Repeats a subset of the header's fields and omits CariKod, CariUnvan, SrmrkKodu, PlasiyerKod,
/// Aciklama, Kesideyeri and Sehir.
/// </summary>
public sealed record TahsilatMakbuzKalemIstek(
    int Tip,
    decimal Tutar,
    string? Vade = null,
    string? CekSenetNo = null,
    string? Banka = null,
    string? Sube = null,
    string? Borclu = null,
    string? VergiDairesi = null);
