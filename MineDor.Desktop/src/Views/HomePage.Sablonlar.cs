/*
 * Builds the home page's item templates at runtime by parsing XAML strings with XamlReader.Load,
 * so every call returns a freshly parsed DataTemplate. The tile and logo templates need nothing
 * but their markup. The KPI template refers to a converter through StaticResource, so
 * CreateKpiTemplate first registers that converter in the application resources and only then
 * parses the markup. The nested converter turns the KPI's boolean flag into a Visibility.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;

namespace MineDor.Desktop.Views
{
    public sealed partial class HomePage
    {
        /// <summary>
        /// The same constant is spliced into KpiTemplateXaml and used as the application resource
        /// key, which keeps the StaticResource lookup and the registered entry matching.
        /// </summary>
        private const string DurumGlifiConverterKey = "HomeDurumGlifiVisibilityConverter";

        // Feature tile bound to a HomeTile.
        private const string TileTemplateXaml =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
            "<Border Opacity=\"{Binding Opacity}\">" +
            "<Grid>" +
            "<Border Visibility=\"{Binding NabizVisibility}\"/>" +
            "<Border Visibility=\"{Binding YeniRozetiVisibility}\"/>" +
            "<StackPanel Visibility=\"{Binding UstSagVisibility}\" HorizontalAlignment=\"Right\" VerticalAlignment=\"Top\">" +
            "<Border Visibility=\"{Binding BildirimVisibility}\"/>" +
            "<ItemsControl ItemsSource=\"{Binding Logolar}\" Visibility=\"{Binding LogoVisibility}\">" +
            "<ItemsControl.ItemTemplate>" +
            "<DataTemplate>" +
            "<Border>" +
            "<Image Source=\"{Binding}\"/>" +
            "</Border>" +
            "</DataTemplate>" +
            "</ItemsControl.ItemTemplate>" +
            "</ItemsControl>" +
            "<Border Visibility=\"{Binding YakindaRozetiVisibility}\"/>" +
            "<TextBlock Text=\"{Binding BildirimText}\"/>" +
            "<TextBlock Text=\"{Binding UstSagBaslik}\" Visibility=\"{Binding UstSagBaslikVisibility}\"/>" +
            "<TextBlock Text=\"{Binding UstSagBilgi}\"/>" +
            "</StackPanel>" +
            "<StackPanel>" +
            "<Border Background=\"{Binding IconSoftBrush}\"/>" +
            "<TextBlock Text=\"{Binding Title}\"/>" +
            "<TextBlock Text=\"{Binding Description}\"/>" +
            "<FontIcon Glyph=\"{Binding Icon}\" Foreground=\"{Binding IconBrush}\"/>" +
            "</StackPanel>" +
            "</Grid>" +
            "</Border>" +
            "</DataTemplate>";

        // Logo bound to an ImageSource.
        private const string LogoTemplateXaml =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
            "<Border>" +
            "<Image Source=\"{Binding}\"/>" +
            "</Border>" +
            "</DataTemplate>";

        // KPI card bound to a PatronKpiGorunumu.
        private const string KpiTemplateXaml =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
            "<Button IsHitTestVisible=\"{Binding Tiklanabilir}\" AutomationProperties.Name=\"{Binding ErisimAdi}\">" +
            "<StackPanel>" +
            "<TextBlock Text=\"{Binding Baslik}\"/>" +
            "<TextBlock Text=\"{Binding Deger}\" Foreground=\"{Binding DegerFircasi}\"/>" +
            "<FontIcon Glyph=\"{Binding DurumGlifi}\" Visibility=\"{Binding DurumGlifiGorunur, Converter={StaticResource " + DurumGlifiConverterKey + "}}\"/>" +
            "<TextBlock Text=\"{Binding AltMetin}\"/>" +
            "</StackPanel>" +
            "</Button>" +
            "</DataTemplate>";

        private static DataTemplate CreateTileTemplate()
        {
            // The default xmlns on each template root is what lets XamlReader resolve the element
            // names without a surrounding page.
            return (DataTemplate)XamlReader.Load(TileTemplateXaml);
        }

        /// <summary>
        /// The markup matches the inner item template of the tile's logo list.
        /// </summary>
        private static DataTemplate CreateLogoTemplate()
        {
            return (DataTemplate)XamlReader.Load(LogoTemplateXaml);
        }

        private static DataTemplate CreateKpiTemplate()
        {
            var resources = Application.Current.Resources;
            // Only the first call adds the converter; later calls reuse the existing entry, and an
            // entry already stored under this key is left untouched.
            if (!resources.ContainsKey(DurumGlifiConverterKey))
            {
                resources[DurumGlifiConverterKey] = new DurumGlifiVisibilityConverter();
            }
            // Parsing must come after the registration above, or the StaticResource reference in
            // the KPI markup would have nothing to resolve against.
            return (DataTemplate)XamlReader.Load(KpiTemplateXaml);
        }

        private sealed class DurumGlifiVisibilityConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                // Only a boxed true yields BoolToVisibility(true); false, null or any non-boolean
                // value, such as the string "true", is passed as false.
                return XamlHelpers.BoolToVisibility(value is bool gorunur && gorunur);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // The bound Visibility is only read from the source, so converting back is not
                // supported and throws.
                throw new NotSupportedException();
            }
        }
    }
}
