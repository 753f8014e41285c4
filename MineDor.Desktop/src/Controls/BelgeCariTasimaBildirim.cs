/*
 * Carries an info bar's title, text and severity, plus an optional move result.
 */
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls;

internal sealed record BelgeCariTasimaBildirim(
    string Baslik,
    string Mesaj,
    InfoBarSeverity Severity,
    bool Tasindi = false,
    string? YeniCariKod = null);
