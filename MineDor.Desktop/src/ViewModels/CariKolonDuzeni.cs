/*
 * Holds the widths of four grid columns as bindable lengths, starting from fixed defaults. Each
 * setter method clamps the requested pixel width into that column's own range before storing it.
 * ToplamGenislik is computed on every read from the four widths plus a fixed extra allowance, and
 * any width change raises a change notice for it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
namespace MineDor.Desktop.ViewModels;
public sealed partial class CariKolonDuzeni : ObservableObject
{
    public const double KodVarsayilan = 130, IsimVarsayilan = 400, BaglantiVarsayilan = 180, TutarVarsayilan = 140;
    /// <summary>
    /// Limits used by the setter methods below; the defaults above all fall inside them.
    /// </summary>
    public const double KodMin = 70, KodMax = 400, IsimMin = 120, IsimMax = 800, BaglantiMin = 90, BaglantiMax = 700,
                        TutarMin = 110, TutarMax = 420;
    /// <summary>
    /// Fixed pixels added to the total on top of the four columns; with all defaults the total is
    /// 130 + 400 + 180 + 140 + 80 = 930.
    /// </summary>
    private const double KromGenislik = 80;
    [ObservableProperty]
    public partial GridLength KodGenislik { get; set; } = new(KodVarsayilan);
    [ObservableProperty]
    public partial GridLength IsimGenislik { get; set; } = new(IsimVarsayilan);
    [ObservableProperty]
    public partial GridLength BaglantiGenislik { get; set; } = new(BaglantiVarsayilan);
    [ObservableProperty]
    public partial GridLength TutarGenislik { get; set; } = new(TutarVarsayilan);
    /// <summary>
    /// For example, KodAyarla(50) stores 70 and KodAyarla(500) stores 400, so a drag can never
    /// shrink or grow a column past its limits.
    /// </summary>
    public void KodAyarla(double px) => KodGenislik = new GridLength(Math.Clamp(px, KodMin, KodMax));
    public void IsimAyarla(double px) => IsimGenislik = new GridLength(Math.Clamp(px, IsimMin, IsimMax));
    public void BaglantiAyarla(double px) => BaglantiGenislik = new GridLength(Math.Clamp(px, BaglantiMin, BaglantiMax));
    public void TutarAyarla(double px) => TutarGenislik = new GridLength(Math.Clamp(px, TutarMin, TutarMax));
    public double ToplamGenislik => KodGenislik.Value + IsimGenislik.Value + BaglantiGenislik.Value + TutarGenislik.Value + KromGenislik;
    /// <summary>
    /// ToplamGenislik has no backing field, so these change hooks must raise its notice or bindings
    /// to the total would keep showing a stale value.
    /// </summary>
    partial void OnKodGenislikChanged(GridLength value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnIsimGenislikChanged(GridLength value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnBaglantiGenislikChanged(GridLength value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnTutarGenislikChanged(GridLength value) => OnPropertyChanged(nameof(ToplamGenislik));
}
