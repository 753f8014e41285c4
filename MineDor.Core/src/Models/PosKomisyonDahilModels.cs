/*
 * Immutable records that carry settings: a maximum count, a list of decimal rates, a global list
 * of integers and two lists of per-scope entries, plus an upsert request that targets one scope by
 * type and value.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MineDor.Core.Models;

public sealed record PosKomisyonDahilScopeAyar(
    string Deger,
    string Ad,
    IReadOnlyList<int> Taksitler,
    bool Configured)
{
    /// <summary>
    /// Falls back to Deger when Ad is null, empty or whitespace.
    /// </summary>
    public string AdGosterim => string.IsNullOrWhiteSpace(Ad) ? Deger : Ad;
    /// <summary>
    /// Sorts ascending and shows 1 as "Tek", so [3, 1] gives "Komisyon dahil: Tek, 3".
    /// </summary>
    public string TaksitOzet => Taksitler.Count == 0
        ? "Komisyon dahil kapalı"
        : "Komisyon dahil: " + string.Join(", ", Taksitler.OrderBy(x => x)
            .Select(t => t == 1 ? "Tek" : t.ToString(CultureInfo.InvariantCulture)));
}

public sealed record PosKomisyonDahilAyarlar(
    int MaxTaksit,
    IReadOnlyList<decimal> TaksitOranlari,
    IReadOnlyList<int> Global,
    IReadOnlyList<PosKomisyonDahilScopeAyar> Kullanicilar,
    IReadOnlyList<PosKomisyonDahilScopeAyar> Cariler);

public sealed record PosKomisyonDahilUpsert(
    string ScopeTip,
    string ScopeDeger,
    IReadOnlyList<int> Taksitler,
    bool Configured = true);
