using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Toplu fiyatlama listesinde karma veri (gün başlığı + kâğıt satırları) için
/// şablon seçimi.
/// </summary>
public sealed class FiyatlamaSatirTemplateSelector : DataTemplateSelector
{
    public DataTemplate? KagitTemplate { get; set; }
    public DataTemplate? GunTemplate { get; set; }

    /// <summary>
    /// Only day groups get the day template; every other item, including null, uses the paper row
    /// template.
    /// </summary>
    protected override DataTemplate? SelectTemplateCore(object item) =>
        item is FiyatlamaGunGrubu ? GunTemplate : KagitTemplate;

    /// <summary>
    /// The container is ignored, so template choice depends only on the item's type.
    /// </summary>
    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container) =>
        SelectTemplateCore(item);
}
