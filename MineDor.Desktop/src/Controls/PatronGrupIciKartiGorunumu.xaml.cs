/*
 * A WinUI user control that exposes one bindable dependency property carrying a PatronGrupIciKarti
 * for its XAML to display.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

public sealed partial class PatronGrupIciKartiGorunumu : UserControl
{
    /// <summary>
    /// Defaults to null and has no change callback, so setting it only stores the value and
    /// notifies bindings.
    /// </summary>
    public static readonly DependencyProperty KartProperty = DependencyProperty.Register(
        nameof(Kart),
        typeof(PatronGrupIciKarti),
        typeof(PatronGrupIciKartiGorunumu),
        new PropertyMetadata(null));

    public PatronGrupIciKartiGorunumu()
    {
        InitializeComponent();
    }

    public PatronGrupIciKarti? Kart
    {
        // Returns null until a value is set or bound.
        get => (PatronGrupIciKarti?)GetValue(KartProperty);
        set => SetValue(KartProperty, value);
    }
}
