/*
 * Describes one EBelge record with Turkish-formatted display text and a file-name stem;
 * EBelgeListesi pairs a list of them with a SinirAsildi flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

public sealed record EBelge(
    string Uuid,
    string BelgeNo,
    string Seri,
    int Sira,
    DateTime? Tarih,
    string CariKod,
    string CariUnvan,
    decimal Tutar,
    string Yon,
    string BelgeTuru)
{
    public bool SatisMi => string.Equals(Yon, "SATIS", StringComparison.OrdinalIgnoreCase);

    public string YonMetni => SatisMi ? "Satış" : "Alış";

    public string TarihMetni => Tarih is { } t ? TrBicim.Tarih(t) : "—";

    public string TutarMetni => TrBicim.Para(Tutar);

    /// <summary>
    /// Prefers BelgeNo, then "Seri-Sira", then the first eight characters of Uuid, e.g. Seri "ABC"
    /// and Sira 12 give "ABC-12".
    /// </summary>
    public string BelgeNoMetni => string.IsNullOrWhiteSpace(BelgeNo)
        ? (string.IsNullOrWhiteSpace(Seri) ? Uuid[..Math.Min(8, Uuid.Length)] : $"{Seri}-{Sira}")
        : BelgeNo;

    public string Baslik => string.IsNullOrWhiteSpace(CariUnvan) ? CariKod ?? "—" : CariUnvan;

    public string DosyaAdi
    {
        get
        {
            var taban = (SatisMi ? "satis" : "alis") + "_" + BelgeNoMetni;
            // Keeps only letters, digits, '-' and '_', so a BelgeNo of "A/12 B" yields
            // "satis_A12B".
            var temiz = new string(taban.Where(c => char.IsLetterOrDigit(c) || c == '-' || c == '_').ToArray());
            return temiz.Length > 0 ? temiz : Uuid;
        }
    }
}

public sealed record EBelgeListesi(IReadOnlyList<EBelge> Belgeler, bool SinirAsildi);
