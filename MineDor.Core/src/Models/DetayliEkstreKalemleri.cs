/*
 * Holds FaturaSatir lists and CariHareket lists grouped under string keys, and resolves a
 * CariHareket to its group by rebuilding the key with the same helpers.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models;

public sealed record DetayliEkstreKalemleri(
    IReadOnlyDictionary<string, IReadOnlyList<FaturaSatir>> FaturaBySeriSira,
    IReadOnlyDictionary<string, IReadOnlyList<CariHareket>> MakbuzByKey)
{
    public static readonly DetayliEkstreKalemleri Bos = new(
        new Dictionary<string, IReadOnlyList<FaturaSatir>>(),
        new Dictionary<string, IReadOnlyList<CariHareket>>());

    /// <summary>
    /// Seri is trimmed and null becomes empty, so Seri " A " with Sira 7 gives "A|7" and padded
    /// series still match.
    /// </summary>
    public static string SeriSiraKey(string seri, int sira) => $"{seri?.Trim() ?? string.Empty}|{sira}";

    public static string MakbuzKey(int evrakTip, string seri, int sira) =>
        $"{evrakTip}|{seri?.Trim() ?? string.Empty}|{sira}";

    /// <summary>
    /// Returns null when the key is absent, so callers must handle a missing group.
    /// </summary>
    public IReadOnlyList<FaturaSatir> FaturaKalemler(CariHareket hareket) =>
        FaturaBySeriSira.TryGetValue(SeriSiraKey(hareket.Seri, hareket.Sira), out var sonuc)
            ? sonuc
            : null!;

    public IReadOnlyList<CariHareket> MakbuzKalemler(CariHareket hareket) =>
        MakbuzByKey.TryGetValue(MakbuzKey(hareket.EvrakTip, hareket.Seri, hareket.Sira), out var sonuc)
            ? sonuc
            : null!;
}
