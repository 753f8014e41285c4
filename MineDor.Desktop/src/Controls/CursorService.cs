using System.Reflection;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Fare imlecinin şeklini <see cref="InputSystemCursorShape"/> ile ayarlar.
///
/// WinUI'de <c>ProtectedCursor</c> özelliği protected'tır; XAML'den
/// set edilemez. Bu ekli (attached) özellik, <c>UIElement</c>
/// üzerinde reflection ile korunan özelliğe erişir ve şekli ayarlar.
/// </summary>
public static class CursorService
{
    public static readonly DependencyProperty ShapeProperty =
        DependencyProperty.RegisterAttached(
            "Shape",
            typeof(InputSystemCursorShape),
            typeof(CursorService),
            new PropertyMetadata(InputSystemCursorShape.Arrow, OnShapeChanged));

    /// <summary>
    /// The value is read back from the attached property. It does not report the element's actual
    /// cursor.
    /// </summary>
    public static InputSystemCursorShape GetShape(DependencyObject o)
        => (InputSystemCursorShape)o.GetValue(ShapeProperty);

    public static void SetShape(DependencyObject o, InputSystemCursorShape value)
        => o.SetValue(ShapeProperty, value);

    private static void OnShapeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // If the reflection lookup found no property, shape changes are silently ignored.
        if (d is UIElement el && protectedCursorProperty is not null)
            protectedCursorProperty.SetValue(el, InputSystemCursor.Create((InputSystemCursorShape)e.NewValue));
    }

    /// <summary>
    /// This field is initialised after ShapeProperty in declaration order. That is harmless,
    /// because the callback only runs once a value is set, and by then the class is fully
    /// initialised.
    /// </summary>
    private static readonly PropertyInfo? protectedCursorProperty =
        typeof(UIElement).GetProperty("ProtectedCursor",
            BindingFlags.NonPublic | BindingFlags.Instance);
}
