/*
 * Exposes named parts of the XAML layout to callers: a content host for a BelgeCariKart, a
 * ComboBox and a TextBlock.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using BakiyeDurumu = MineDor.Core.Models.BakiyeDurumu;

namespace MineDor.Desktop.Controls;

public sealed partial class BelgeCariTasimaIcerik : UserControl
{
    public BelgeCariTasimaIcerik() => InitializeComponent();

    public BelgeCariKart? Mevcut
    {
        // Returns null when the host is empty or holds something other than a BelgeCariKart.
        get => MevcutKart.Content as BelgeCariKart;
        set => MevcutKart.Content = value;
    }

    public ComboBox HedefSecici => HedefKutusu;

    public TextBlock BilgiMetni => Bilgi;
}
