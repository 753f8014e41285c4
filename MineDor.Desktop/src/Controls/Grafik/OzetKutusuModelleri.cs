using System.Collections.Generic;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>Özet kutucuğunda değerin altına dizilen tek satır.</summary>
public sealed record OzetAltSatiri(string Metin, Brush? Renk = null);

/// <summary>
/// Özet kutucuğu veri modeli: başlık, değer, isteğe bağlı değer rengi ve alt satırlar.
/// </summary>
public sealed record OzetKutusuVerisi(
    string Baslik,
    string Deger,
    Brush? DegerRengi = null,
    IReadOnlyList<OzetAltSatiri>? AltSatirlar = null);
