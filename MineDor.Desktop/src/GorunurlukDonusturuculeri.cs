using Microsoft.UI.Xaml.Data;

namespace MineDor.Desktop;

/// <summary>true → Collapsed, diğer her şey → Visible (App.xaml: BoolToInverseVisibility).</summary>
public sealed class BoolToInverseVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        XamlHelpers.InverseBoolToVisibility(value is true);

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}

/// <summary>Boş olmayan metin → Visible, null ya da boş → Collapsed (App.xaml: StringToVisibility).</summary>
public sealed class StringToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        XamlHelpers.StringToVisibility(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
