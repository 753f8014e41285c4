using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace MineDor.Desktop.Controls;

/// <summary>Tek düğmeli giriş kartı; düğmeye basılınca <see cref="Tiklandi"/> yükseltilir.</summary>
public sealed partial class OdemelerGirisKarti : UserControl
{
    public OdemelerGirisKarti() => InitializeComponent();

    /// <summary>
    /// Raised with the button's own event args, but the sender is this card.
    /// </summary>
    public event RoutedEventHandler? Tiklandi;

    /// <summary>
    /// If no handler is attached, the click is dropped.
    /// </summary>
    private void Dugme_Click(object sender, RoutedEventArgs e) => Tiklandi?.Invoke(this, e);
}
