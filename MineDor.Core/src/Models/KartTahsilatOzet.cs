using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Dönem özeti.
/// </summary>
public sealed record KartTahsilatOzet(
    string Tip,
    string DonemBaslik,
    string Baslangic,
    string Bitis,
    IReadOnlyList<KartTahsilatBanka> Bankalar,
    decimal BrutToplam,
    decimal KomisyonToplam,
    decimal NetToplam);
