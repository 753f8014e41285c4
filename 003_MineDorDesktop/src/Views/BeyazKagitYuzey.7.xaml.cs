using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    public BeyazKagitYuzey()
    {
        // Must run first; HeaderToggleBorder and the template resources exist only afterwards.
        InitializeComponent();
    }
}
