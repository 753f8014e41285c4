using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Satış Analizi sayfası.
/// </summary>
public sealed partial class SatisAnaliziPage : Page
{
    /// <summary>
    /// Sayfa bölümlerinin görünürlüğü görünüm modelinin durumuna bağlıdır.
    /// </summary>
    private void GorunurlukleriUygula(
        ScrollViewer detayKaydirici,
        Border sonucKarti,
        BayatVeriSeridi bayatVeriSeridi,
        StackPanel hataPaneli,
        TextBlock bosListeMetni)
    {
        // Detail scroller shows only after a drill-down; result card only when a result exists.
        detayKaydirici.Visibility = XamlHelpers.BoolToVisibility(ViewModel.Drillenmis);
        sonucKarti.Visibility = XamlHelpers.NotNullToVisibility(ViewModel.Sonuc);
        // Stale-data strip and error panel each appear only while their message text is non-empty.
        bayatVeriSeridi.Visibility = XamlHelpers.StringToVisibility(ViewModel.YenilemeHatasi);
        hataPaneli.Visibility = XamlHelpers.StringToVisibility(ViewModel.ErrorMessage);
        bosListeMetni.Visibility = XamlHelpers.BoolToVisibility(ViewModel.ListeBos);
    }

    /// <summary>
    /// Gezinme izindeki bir düğümün bağlantı düğmesi: etiketi derinlik, içeriği metindir.
    /// </summary>
    private static HyperlinkButton BreadcrumbDugmesiOlustur(BreadcrumbDugum dugum)
    {
        // Tag carries the depth so a click handler can tell how far up the trail to return.
        return new HyperlinkButton
        {
            Tag = dugum.Derinlik,
            Content = dugum.Metin
        };
    }

    /// <summary>Gezinme izinin her düğümü BreadcrumbDugmesiOlustur ile kurulur; tık Breadcrumb_Click'e gider.</summary>
    private void Breadcrumb_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        if (args.InRecycleQueue || args.Item is not BreadcrumbDugum dugum) return;
        var dugme = BreadcrumbDugmesiOlustur(dugum);
        dugme.Click += Breadcrumb_Click;
        args.ItemContainer.Content = dugme;
        args.Handled = true;
    }
}
