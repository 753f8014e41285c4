/*
 * Immutable records that nest: a PatronPanel holds lists of PatronMetrik and PatronSeriNoktasi
 * values beside its other fields.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models;

public sealed record PatronPanel(
    string Anahtar,
    string Baslik,
    PatronPanelTuru Tur,
    PatronPanelDurumu Durum,
    bool? Varlik,
    string Aciklama,
    IReadOnlyList<PatronMetrik> Metrikler,
    string SeriBasligi,
    PatronSeriTuru SeriTuru,
    IReadOnlyList<PatronSeriNoktasi> Seri,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    IReadOnlyList<PatronSeriAlani> SeriAlanlari);

/// <summary>
/// Birim defaults to PatronMetrikBirimi.Para when omitted, and Adet may be null.
/// </summary>
public sealed record PatronMetrik(
    string Anahtar,
    string Etiket,
    double Tutar,
    int? Adet,
    string AdetBirimi,
    PatronVurgu Vurgu,
    IReadOnlyList<PatronFirmaDegeri> FirmaDegerleri,
    PatronMetrikBirimi Birim = PatronMetrikBirimi.Para);

/// <summary>
/// IkinciDeger must be passed, even as null, while UcuncuDeger may be left out and becomes null.
/// </summary>
public sealed record PatronSeriNoktasi(
    string Etiket,
    double Deger,
    double? IkinciDeger,
    double? UcuncuDeger = null);
