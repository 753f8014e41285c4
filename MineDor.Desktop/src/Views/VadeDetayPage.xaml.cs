/*
 * Builds the page's components first, then sets the page's DataContext to its ViewModel property.
 */
namespace MineDor.Desktop.Views;

using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

public sealed partial class VadeDetayPage : Page
{
    public VadeDetayPage()
    {
        InitializeComponent();
        DataContext = ViewModel;
    }
}
