using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Aynı İŞLEM + aynı YATIŞ gününe düşen tahsilatlar — üstte tarih özeti.
/// </summary>
public sealed record KartTahsilatGun(
    string IslemTarihi,
    string YatisTarihi,
    IReadOnlyList<KartTahsilatBanka> Bankalar,
    decimal BrutToplam,
    decimal KomisyonToplam,
    decimal NetToplam);
