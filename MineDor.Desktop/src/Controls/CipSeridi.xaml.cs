using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Çip şeridi: her çip bir seçenek, tıklama tek seçim.
/// Veriyi hesaplamaz, sadece gösterir.
/// </summary>
public sealed partial class CipSeridi : UserControl
{
    /// <summary>Gösterilecek çipler.</summary>
    public static readonly DependencyProperty CiplerProperty =
        DependencyProperty.Register(
            nameof(Cipler),
            typeof(IReadOnlyList<CipGorunumu>),
            typeof(CipSeridi),
            new PropertyMetadata(null, CiplerDegisti));

    public IReadOnlyList<CipGorunumu>? Cipler
    {
        get => (IReadOnlyList<CipGorunumu>?)GetValue(CiplerProperty);
        set => SetValue(CiplerProperty, value);
    }

    /// <summary>
    /// Kullanıcı bir çipe bastığında çipin anahtarıyla tetiklenir; seçim
    /// durumunu caller yönetir ve <see cref="Cipler"/> üzerinden yansıtır.
    /// </summary>
    public event EventHandler<string>? CipSecildi;

    public CipSeridi()
    {
        InitializeComponent();
    }

    private static void CiplerDegisti(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is CipSeridi self)
        {
            // The list object itself becomes the ItemsSource, so the strip reflects changes to
            // chip state only when the caller assigns a new list.
            self.Liste.ItemsSource = e.NewValue;
        }
    }

    private void Cip_Click(object sender, RoutedEventArgs e)
    {
        if (sender is ToggleButton toggle && toggle.Tag is string anahtar)
        {
            // Tıklamanın değiştirdiği IsChecked geri alınır; seçili durum
            // çipin kendi Secili değerinden gelir.
            if (toggle.DataContext is CipGorunumu cip)
            {
                // Without this reset the ToggleButton would flip on its own and drift from Secili,
                // because the template binding is OneTime by default with x:Bind.
                toggle.IsChecked = cip.Secili;
            }
            // Raised even when the chip is already selected; the caller decides whether that
            // toggles off or does nothing.
            CipSecildi?.Invoke(this, anahtar);
        }
    }
}
