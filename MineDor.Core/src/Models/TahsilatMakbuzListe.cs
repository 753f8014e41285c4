/*
 * Immutable record pairing the Kayitlar summaries with the ToplamSayi, Sayfa and SayfaBoyut
 * counters.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models;

public sealed record TahsilatMakbuzListe(
    int ToplamSayi,
    int Sayfa,
    int SayfaBoyut,
    IReadOnlyList<TahsilatMakbuzOzet> Kayitlar);
