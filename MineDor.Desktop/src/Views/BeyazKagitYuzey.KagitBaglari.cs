/*
 * Binds named elements of this control's XAML to view-model properties with one-way bindings, so
 * balances, totals, warnings, card fields and the note list follow the view model.
 * KagitBaglariniKur sends every binding through Bagla, which uses as Source whatever Vm holds at
 * that moment. If Vm is replaced later, these bindings keep the old object. Paths come from
 * nameof, so renaming a view-model property breaks the build here instead of failing silently at
 * runtime.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    // Bağlanan öğeler (sonrakiBakiyeMetni … kartUnvanMetni) BeyazKagitYuzey.xaml'de tanımlıdır.

    /// <summary>
    /// Every binding targets a named element of the XAML, so this only works after Vm has been
    /// assigned.
    /// </summary>
    private void KagitBaglariniKur()
    {
        Bagla(sonrakiBakiyeMetni, TextBlock.TextProperty, nameof(Vm.SonrakiBakiyeText));
        Bagla(sonrakiBakiyeDurumu, TextBlock.TextProperty, nameof(Vm.SonrakiBakiyeDurum));
        Bagla(oncekiBakiyeMetni, TextBlock.TextProperty, nameof(Vm.OncekiBakiyeText));
        Bagla(oncekiBakiyeDurumu, TextBlock.TextProperty, nameof(Vm.OncekiBakiyeDurum));
        Bagla(odenecekToplamMetni, TextBlock.TextProperty, nameof(Vm.OdenecekToplamText));
        Bagla(orjGenelToplamMetni, TextBlock.TextProperty, nameof(Vm.OrjGenelToplamText));
        Bagla(genelToplamMetni, TextBlock.TextProperty, nameof(Vm.GenelToplamText));
        Bagla(yekunFarkMetni, TextBlock.TextProperty, nameof(Vm.YekunFarkText));
        Bagla(tevkifatToplamMetni, TextBlock.TextProperty, nameof(Vm.TevkifatToplamText));
        Bagla(kdvToplamMetni, TextBlock.TextProperty, nameof(Vm.KdvToplamText));
        Bagla(iskontoluAraToplamMetni, TextBlock.TextProperty, nameof(Vm.IskontoluAraToplamText));
        Bagla(iskontoToplamMetni, TextBlock.TextProperty, nameof(Vm.IskontoToplamText));
        Bagla(araToplamMetni, TextBlock.TextProperty, nameof(Vm.AraToplamText));
        Bagla(kaynakIrsaliyeMetni, TextBlock.TextProperty, nameof(Vm.KaynakIrsaliyeText));
        Bagla(markaIskontoUyarisi, TextBlock.TextProperty, nameof(Vm.MarkaIskontoUyariMetni));
        Bagla(baglantiUyarisi, TextBlock.TextProperty, nameof(Vm.BaglantiUyariMetni));
        Bagla(lavaboUyarisi, TextBlock.TextProperty, nameof(Vm.LavaboUyariMetni));
        // This binds the attached ToolTip property, not text, so the box shows BaglantiNotuIpucu
        // as its hover tip.
        Bagla(baglantiNotuKutusu, ToolTipService.ToolTipProperty, nameof(Vm.BaglantiNotuIpucu));
        Bagla(kartPlasiyerMetni, TextBlock.TextProperty, nameof(Vm.KartPlasiyer));
        Bagla(kartSeriSiraMetni, TextBlock.TextProperty, nameof(Vm.KartSeriSira));
        // This is a one-time assignment, not a binding. The element keeps the value KunyeTarih has
        // now and ignores later changes.
        kunyeTarihMetni.Text = KunyeTarih;
        Bagla(cariNotListesi, ItemsControl.ItemsSourceProperty, nameof(Vm.CariNotSatirlari));
        Bagla(kartVadeBaglantisi, ContentControl.ContentProperty, nameof(Vm.KartVade));
        // The same element gets a second binding on another property. Its content comes from
        // KartVade, and it is enabled only while Duzenlenebilir is true.
        Bagla(kartVadeBaglantisi, Control.IsEnabledProperty, nameof(Vm.Duzenlenebilir));
        Bagla(iadeReferansDegeri, TextBlock.TextProperty, nameof(Vm.IadeReferansText));
        Bagla(iadeReferansAciklamasi, TextBlock.TextProperty, nameof(Vm.IadeReferansMetni));
        Bagla(kartUnvanDugmesi, ToolTipService.ToolTipProperty, nameof(Vm.KartUnvanIpucu));
        Bagla(kartUnvanMetni, TextBlock.TextProperty, nameof(Vm.KartUnvan));
    }

    /// <summary>
    /// yol is a property path relative to Vm, not to the target element.
    /// </summary>
    private void Bagla(DependencyObject hedef, DependencyProperty ozellik, string yol)
    {
        // OneWay sends values only from Vm to the element. Nothing typed or changed in the UI is
        // written back.
        BindingOperations.SetBinding(hedef, ozellik, new Binding
        {
            Source = Vm,
            Path = new PropertyPath(yol),
            Mode = BindingMode.OneWay,
        });
    }
}
