namespace MineDor.Core.Models;

/// <summary>
/// Bir belgenin cari kodunu taşıma önizlemesi. Salt okunur.
/// </summary>
public sealed record BelgeCariTasimaOnizleme(
    string Tur,
    int EvrakTip,
    string Seri,
    int Sira,
    DateTime? Tarih,
    decimal Tutar,
    string MevcutCariKod,
    string? MevcutCariUnvan,
    string HedefCariKod,
    string? HedefCariUnvan,
    string? OrtakMuhKod,
    bool Tasinabilir,
    string? EngelNedeni,
    IReadOnlyList<string> Uyarilar,
    BelgeCariTasimaEtki Etki);

/// <summary>
/// Belge cari kodu taşıma sonucu.
/// </summary>
public sealed record BelgeCariTasimaSonuc(
    string Tur,
    string Seri,
    int Sira,
    string? EskiCariKod,
    string YeniCariKod,
    string? YeniCariUnvan,
    BelgeCariTasimaEtki Etki,
    long LogId);
