/*
 * Declares positional records, where BirimliToplam compares its Tutarlar list by content,
 * ordinally and in sequence, instead of by list reference.
 */
using System.Collections.Generic;
using System.Linq;

namespace MineDor.Core.Patron;

public sealed record BirimliToplam(int Adet, IReadOnlyList<string> Tutarlar)
{
    /// <summary>
    /// Order matters, so lists ["10","5"] and ["5","10"] make unequal instances even with the same
    /// Adet.
    /// </summary>
    public bool Equals(BirimliToplam? other)
    {
        return other is not null
            && Adet == other.Adet
            && Tutarlar.SequenceEqual(other.Tutarlar, StringComparer.Ordinal);
    }

    /// <summary>
    /// Hashes the same members with the same ordinal comparer as Equals, so equal instances get
    /// equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = new HashCode();
        hash.Add(Adet);
        foreach (var tutar in Tutarlar)
        {
            hash.Add(tutar, StringComparer.Ordinal);
        }
        return hash.ToHashCode();
    }
}

public sealed record KrediVeriUyarisi(string Baslik, string Tutar, string Adet, string Aciklama);

public sealed record KrediOzetKutusu(string Baslik, string Deger, string Alt);
