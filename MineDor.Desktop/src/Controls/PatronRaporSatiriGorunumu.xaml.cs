/*
 * A WinUI user control that shows one PatronRaporSatiri row, received through the bindable Satir
 * dependency property.
 */
namespace MineDor.Desktop.Controls
{
    public sealed partial class PatronRaporSatiriGorunumu : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public PatronRaporSatiriGorunumu()
        {
            // Builds the element tree from the control's XAML markup.
            this.InitializeComponent();
        }

        public global::MineDor.Desktop.ViewModels.PatronRaporSatiri Satir
        {
            get { return (global::MineDor.Desktop.ViewModels.PatronRaporSatiri)GetValue(SatirProperty); }
            set { SetValue(SatirProperty, value); }
        }

        /// <summary>
        /// The default is null, so Satir stays null until a binding or caller assigns a row.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SatirProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            name: "Satir", propertyType: typeof(global::MineDor.Desktop.ViewModels.PatronRaporSatiri), ownerType: typeof(global::MineDor.Desktop.Controls.PatronRaporSatiriGorunumu), typeMetadata: new global::Microsoft.UI.Xaml.PropertyMetadata(null));
    }
}
