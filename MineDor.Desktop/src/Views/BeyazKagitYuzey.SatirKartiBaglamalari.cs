/*
 * Wires one pricing row card's controls to its row item with data bindings built in code. A single
 * static method takes each target element as a parameter and attaches one or more bindings to it.
 * Each binding reads a path on the element's data context. Enabled state, run texts, tooltips, the
 * previous-price list and the row total all follow the item, some once and most on every change.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>
    /// No Source is set, so the path resolves against the target's inherited DataContext; each call
    /// builds a new Binding, so no binding object is shared between targets.
    /// </summary>
    private static Binding SatirBaglami(string yol, BindingMode mod) =>
        new Binding { Path = new PropertyPath(yol), Mode = mod };

    // Binds the elements of one pricing row card to its FiyatlamaSatirGirdi item.
    private static void SatirKartiBaglamalariniKur(
        ItemsControl oncekiFiyatListesi,
        IEnumerable<Control> duzenlemeKontrolleri,
        TextBox satirToplamKutusu,
        Run stokKodRun,
        Run kdvOraniRun,
        Run birimMaliyetRun,
        Run toplamMaliyetRun,
        Run iskontoTutarRun,
        Run netRun,
        Run karZararEtiketRun,
        Run karZararRun,
        DependencyObject seritAlani,
        DependencyObject stokIsimAlani,
        DependencyObject teklifYokAlani,
        DependencyObject teklifNoAlani,
        DependencyObject oncekiFiyatAlani,
        TextBlock oncekiFiyatIsaretMetni,
        TextBlock teklifNoMetni)
    {
        BindingOperations.SetBinding(oncekiFiyatListesi, ItemsControl.ItemsSourceProperty, SatirBaglami("OncekiFiyatSatirlari", BindingMode.OneWay));

        // All editing controls are enabled or disabled together by the item's Duzenlenebilir
        // value; the row total box gets the same binding just after the loop.
        foreach (var kontrol in duzenlemeKontrolleri)
        {
            BindingOperations.SetBinding(kontrol, Control.IsEnabledProperty, SatirBaglami("Duzenlenebilir", BindingMode.OneWay));
        }
        BindingOperations.SetBinding(satirToplamKutusu, Control.IsEnabledProperty, SatirBaglami("Duzenlenebilir", BindingMode.OneWay));

        // OneTime paths (stock code, unit cost, total cost) are read once when the binding
        // applies, so later changes to them do not reach the card; OneWay paths follow the item's
        // change notifications.
        BindingOperations.SetBinding(stokKodRun, Run.TextProperty, SatirBaglami("StokKod", BindingMode.OneTime));
        BindingOperations.SetBinding(kdvOraniRun, Run.TextProperty, SatirBaglami("KdvOraniText", BindingMode.OneWay));
        BindingOperations.SetBinding(birimMaliyetRun, Run.TextProperty, SatirBaglami("BirimMaliyetText", BindingMode.OneTime));
        BindingOperations.SetBinding(toplamMaliyetRun, Run.TextProperty, SatirBaglami("ToplamMaliyetText", BindingMode.OneTime));
        BindingOperations.SetBinding(iskontoTutarRun, Run.TextProperty, SatirBaglami("IskontoTutarText", BindingMode.OneWay));
        BindingOperations.SetBinding(netRun, Run.TextProperty, SatirBaglami("NetText", BindingMode.OneWay));
        BindingOperations.SetBinding(karZararEtiketRun, Run.TextProperty, SatirBaglami("KarZararEtiket", BindingMode.OneWay));
        BindingOperations.SetBinding(karZararRun, Run.TextProperty, SatirBaglami("KarZararText", BindingMode.OneWay));

        // Tooltips go through the ToolTipService attached property, which is why these targets can
        // be any DependencyObject rather than only controls.
        BindingOperations.SetBinding(seritAlani, ToolTipService.ToolTipProperty, SatirBaglami("SeritIpucu", BindingMode.OneWay));
        BindingOperations.SetBinding(stokIsimAlani, ToolTipService.ToolTipProperty, SatirBaglami("StokIsimIpucu", BindingMode.OneTime));
        BindingOperations.SetBinding(teklifYokAlani, ToolTipService.ToolTipProperty, SatirBaglami("TeklifYokIpucu", BindingMode.OneWay));
        BindingOperations.SetBinding(teklifNoAlani, ToolTipService.ToolTipProperty, SatirBaglami("TeklifNoIpucu", BindingMode.OneWay));

        // With OneWay, text typed into the total box is never written back by this binding, and a
        // new SatirToplamText value replaces whatever is shown.
        BindingOperations.SetBinding(satirToplamKutusu, TextBox.TextProperty, SatirBaglami("SatirToplamText", BindingMode.OneWay));

        BindingOperations.SetBinding(oncekiFiyatAlani, ToolTipService.ToolTipProperty, SatirBaglami("OncekiFiyatIpucu", BindingMode.OneWay));
        BindingOperations.SetBinding(oncekiFiyatIsaretMetni, TextBlock.TextProperty, SatirBaglami("OncekiFiyatIsaret", BindingMode.OneWay));
        BindingOperations.SetBinding(teklifNoMetni, TextBlock.TextProperty, SatirBaglami("TeklifNo", BindingMode.OneWay));
    }
}
