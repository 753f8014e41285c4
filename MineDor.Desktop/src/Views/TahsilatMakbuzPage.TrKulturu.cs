/*
 * Gives the page's partial class one shared, static tr-TR culture.
 */
using System.Globalization;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Views;

public sealed partial class TahsilatMakbuzPage : Page
{
    /// <summary>
    /// GetCultureInfo returns a cached, read-only CultureInfo.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
}
