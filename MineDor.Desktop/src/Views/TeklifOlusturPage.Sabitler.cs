using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.ApplicationModel.DynamicDependency;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.System;
using Windows.UI.Text;

namespace MineDor.Desktop.Views;

public sealed partial class TeklifOlusturPage : Page
{
    /// <summary>Satırın boş (saydam) arka planı.</summary>
    private static readonly SolidColorBrush SatirZeminYok = new(Microsoft.UI.Colors.Transparent);

    /// <summary>Liste kolonlarının genişliği.</summary>
    private static readonly double[] ListeKolonGenislik = { 190, 80, 86 };
}
