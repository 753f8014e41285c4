/*
 * Builds the page by running InitializeComponent in the parameterless constructor, with nothing
 * else set.
 */
namespace MineDor.Desktop.Views;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Content;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.ViewModels;

public sealed partial class PrimHesaplamaPage : Page
{
    public PrimHesaplamaPage()
    {
        InitializeComponent();
    }
}
