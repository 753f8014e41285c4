/*
 * Builds the page and gives it a view model fetched from the application's service lookup rather
 * than passed in.
 */
using MineDor.Desktop.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Win32;
using MineDor.Core.Formulas;
using MineDor.Core.Models;

namespace MineDor.Desktop.Views;

/// <summary>
/// Prim Hesaplama ekranı.
/// </summary>
public sealed partial class PrimHesaplamaPage : Page
{
    /// <summary>
    /// Fetched once per page instance as a property initializer, so it is already set before the
    /// constructor body runs InitializeComponent.
    /// </summary>
    public PrimHesaplamaViewModel ViewModel { get; } = App.GetService<PrimHesaplamaViewModel>();

    public PrimHesaplamaPage()
    {
        InitializeComponent();
    }
}
