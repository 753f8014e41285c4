using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// "Cari Hareketlerim" blogunun bir satırı.
/// </summary>
public sealed record KartGecBakiyeSatiri(
    string Etiket,
    string TutarMetni,
    BakiyeDurumu Durum,
    bool DugmeVar,
    bool DugmeAktif,
    bool IpucuVar);
