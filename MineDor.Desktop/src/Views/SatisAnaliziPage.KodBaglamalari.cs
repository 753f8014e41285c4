/*
 * Wires page controls created in code, not markup, to properties of the page's view model.
 * BaglamalariKur passes each control, one of its dependency properties and a property path to
 * Bagla. Bagla attaches a binding whose source is the ViewModel instance current at that moment.
 * Most bindings flow one way, from view model to control. The search boxes and custom date pickers
 * are two-way, so typed text and picked dates are written back.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class SatisAnaliziPage : Page
{
    /// <summary>
    /// Readonly and created with the page, so each binding below attaches to the same control
    /// instance for the page's lifetime.
    /// </summary>
    private readonly TextBlock karText = new();
    private readonly TextBlock karYuzdeText = new();
    private readonly TextBlock belgeSayisiText = new();
    private readonly TextBlock iadeText = new();
    private readonly TextBlock ciroKdvDahilText = new();
    private readonly TextBlock oncekiDonemText = new();
    private readonly TextBlock ciroText = new();
    private readonly TextBlock degisimText = new();
    private readonly ItemsControl breadcrumbListesi = new();
    private readonly ComboBox siralamaKutusu = new();
    private readonly TextBox aramaKutusu = new();
    private readonly ToggleButton eksenPlasiyerDugmesi = new();
    private readonly ToggleButton eksenCariDugmesi = new();
    private readonly ToggleButton eksenUrunDugmesi = new();
    private readonly DatePicker ozelBaslangicSecici = new();
    private readonly DatePicker ozelBitisSecici = new();
    private readonly TextBlock donemEtiketText = new();
    private readonly Button sonrakiDonemDugmesi = new();
    private readonly TextBlock filtreRozetText = new();
    private readonly TextBox panelStokAramaKutusu = new();
    private readonly TextBlock panelMarkaNotText = new();
    private readonly ItemsControl panelMarkaListesi = new();
    private readonly TextBlock panelAnaGrupNotText = new();
    private readonly ItemsControl panelAnaGrupListesi = new();
    private readonly ItemsControl panelPlasiyerListesi = new();

    private void BaglamalariKur()
    {
        // Bagla reads ViewModel as the binding source, so without a view model there is nothing to
        // bind to; calling this again later binds to whichever instance is current then.
        if (ViewModel is null)
        {
            return;
        }

        Bagla(karText, TextBlock.TextProperty, "KarText");
        Bagla(karYuzdeText, TextBlock.TextProperty, "KarYuzdeText");
        Bagla(belgeSayisiText, TextBlock.TextProperty, "BelgeSayisiText");
        Bagla(iadeText, TextBlock.TextProperty, "IadeText");
        Bagla(ciroKdvDahilText, TextBlock.TextProperty, "CiroKdvDahilText");
        Bagla(oncekiDonemText, TextBlock.TextProperty, "OncekiDonemText");
        Bagla(ciroText, TextBlock.TextProperty, "CiroText");
        Bagla(degisimText, TextBlock.TextProperty, "DegisimText");
        Bagla(breadcrumbListesi, ItemsControl.ItemsSourceProperty, "Breadcrumb");

        // The option list is bound before the selection so that the item SeciliSiralama names is
        // already among the options when the selection is applied.
        Bagla(siralamaKutusu, ItemsControl.ItemsSourceProperty, "SiralamaSecenekleri");
        Bagla(siralamaKutusu, Selector.SelectedItemProperty, "SeciliSiralama");
        Bagla(aramaKutusu, TextBox.TextProperty, "Arama", BindingMode.TwoWay);
        Bagla(eksenPlasiyerDugmesi, ToggleButton.IsCheckedProperty, "EksenPlasiyerSecili");
        Bagla(eksenCariDugmesi, ToggleButton.IsCheckedProperty, "EksenCariSecili");
        Bagla(eksenUrunDugmesi, ToggleButton.IsCheckedProperty, "EksenUrunSecili");
        Bagla(ozelBaslangicSecici, DatePicker.DateProperty, "OzelBaslangic", BindingMode.TwoWay);
        Bagla(ozelBitisSecici, DatePicker.DateProperty, "OzelBitis", BindingMode.TwoWay);
        Bagla(donemEtiketText, TextBlock.TextProperty, "DonemEtiket");
        // The next-period button is enabled or disabled by the view model's SonrakiyeGidilebilir,
        // not by checks in the page.
        Bagla(sonrakiDonemDugmesi, Control.IsEnabledProperty, "SonrakiyeGidilebilir");

        Bagla(filtreRozetText, TextBlock.TextProperty, "FiltreRozetText");
        // Two-way, so each edit to the panel's stock search text is written back to
        // PanelStokArama.
        Bagla(panelStokAramaKutusu, TextBox.TextProperty, "PanelStokArama", BindingMode.TwoWay);
        Bagla(panelMarkaNotText, TextBlock.TextProperty, "PanelMarkaNot");
        Bagla(panelMarkaListesi, ItemsControl.ItemsSourceProperty, "PanelMarkalar");
        Bagla(panelAnaGrupNotText, TextBlock.TextProperty, "PanelAnaGrupNot");
        Bagla(panelAnaGrupListesi, ItemsControl.ItemsSourceProperty, "PanelAnaGruplar");
        Bagla(panelPlasiyerListesi, ItemsControl.ItemsSourceProperty, "PanelPlasiyerler");
    }

    /// <summary>
    /// Paths are plain strings resolved at runtime, so a path matching no view model property
    /// leaves the target at its default instead of failing to compile. Source names the instance
    /// directly, so the page's DataContext plays no part.
    /// </summary>
    private void Bagla(FrameworkElement hedef, DependencyProperty ozellik, string yol, BindingMode mod = BindingMode.OneWay)
    {
        hedef.SetBinding(ozellik, new Binding
        {
            Source = ViewModel,
            Path = new PropertyPath(yol),
            Mode = mod
        });
    }
}
