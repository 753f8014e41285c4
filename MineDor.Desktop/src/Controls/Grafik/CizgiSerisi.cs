using System.Collections.Generic;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Çizgi grafiğinde tek seri: adı, noktaları, isteğe bağlı çizgi rengi, alan
/// dolgusu bayrağı ve kesik çizim bayrağı.
/// </summary>
public sealed record CizgiSerisi(
    string Ad,
    IReadOnlyList<Nokta> Noktalar,
    Brush? Renk = null,
    bool Alan = false,
    bool Kesik = false);
