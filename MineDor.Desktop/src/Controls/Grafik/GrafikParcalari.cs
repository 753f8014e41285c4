/*
 * Maps a one-based series number to one of six theme brushes in turn. If the resource is missing
 * or is not a Brush, it falls back to a fixed SolidColorBrush.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using MineDor.Core.Grafik;
using Windows.UI;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Grafik serilerinin renkleri. Renkler tema sözlüklerinden çalışma anında okunur;
/// anahtar bulunmazsa sabit bir yedek renk kullanılır. Altı renk sırayla döner.
/// </summary>
public static class GrafikRenkleri
{
    /// <summary>
    /// The double modulo keeps the index in 0..5 even for zero or negative input: 1 and 7 give 0,
    /// and 0 gives ((-1 % 6) + 6) % 6 = 5.
    /// </summary>
    public static Brush Seri(int no) => (((no - 1) % 6 + 6) % 6) switch
    {
        0 => Kaynak("LorrelinGreen", Color.FromArgb(255, 31, 157, 58)),
        1 => Kaynak("LorrelinAmber", Color.FromArgb(255, 245, 158, 11)),
        2 => Kaynak("LorrelinBlue", Color.FromArgb(255, 37, 99, 235)),
        3 => Kaynak("LorrelinSlate", Color.FromArgb(255, 100, 116, 139)),
        4 => Kaynak("LorrelinRed", Color.FromArgb(255, 239, 68, 68)),
        _ => Kaynak("LorrelinPurple", Color.FromArgb(255, 139, 92, 246)),
    };

    /// <summary>
    /// A null Application.Current also falls back, and each fallback allocates a new brush.
    /// </summary>
    private static Brush Kaynak(string anahtar, Color yedek) =>
        Application.Current?.Resources.TryGetValue(anahtar, out var nesne) == true
        && nesne is Brush firca ? firca : new SolidColorBrush(yedek);
}

public sealed record UcluBacak(string Ad, Brush Renk);
