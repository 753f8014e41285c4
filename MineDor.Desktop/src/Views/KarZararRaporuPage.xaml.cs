using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class KarZararRaporuPage : Page
{
    /// <summary>
    /// The view model is resolved from the app's service container when the page is constructed,
    /// before the XAML bindings are set up.
    /// </summary>
    public KarZararRaporuViewModel ViewModel { get; } = App.Services.GetRequiredService<KarZararRaporuViewModel>();

    public KarZararRaporuPage()
    {
        InitializeComponent();
        // This is detached again in OnNavigatedFrom, so the view model stops calling into a page
        // the user has left.
        ViewModel.FaturaAcIstendi += OnFaturaAcIstendi;
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The load runs only when the command reports it can execute.
        if (ViewModel.InitCommand.CanExecute(null))
            await ViewModel.InitCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Any load still running is cancelled before leaving, and then the handler is detached.
        ViewModel.InitCommand.Cancel();
        ViewModel.FaturaAcIstendi -= OnFaturaAcIstendi;
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        // DrillGeri returns true when it handled Back itself. Otherwise the page is left, going to
        // HomePage with a cleared stack when there is no history.
        if (ViewModel.DrillGeri())
            return;

        var nav = App.Services.GetRequiredService<INavigationService>();
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    private async void AyGrid_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
    {
        // A double tap that leaves no row of this type selected does nothing.
        if (AyGrid.SelectedItem is KarZararSatirGoruntu satir)
            await ViewModel.AyDetayinaGirAsync(satir);
    }

    private async void DrillGrid_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
    {
        if (DrillGrid.SelectedItem is KarZararKirilimSatirGoruntu satir)
            await ViewModel.DrillSatirAsync(satir);
    }

    private void Breadcrumb_Click(object sender, RoutedEventArgs e)
    {
        // Only buttons whose Tag is an int depth trigger the jump.
        if (sender is HyperlinkButton btn && btn.Tag is int derinlik)
            ViewModel.DrillSeviyeyeGitAsync(derinlik);
    }

    private void OnFaturaAcIstendi(KarZararKirilimSatirGoruntu satir)
    {
        // The Fatura is built only from the row's identifying fields, with all amounts and the
        // line count set to zero. An empty FaturaGuid becomes null, and a missing Seri, Sira or
        // Tarih becomes an empty string or 0.
        var belge = new Fatura(
            string.IsNullOrEmpty(satir.FaturaGuid) ? null : satir.FaturaGuid,
            null,
            satir.Seri ?? string.Empty,
            satir.Sira ?? 0,
            satir.Tarih ?? string.Empty,
            0,
            "Fatura",
            satir.Etiket,
            satir.AltEtiket,
            ToplamTutar: 0m,
            IskontoTutar: 0m,
            KdvTutar: 0m,
            GenelToplam: 0m,
            SatirSayisi: 0);

        App.Services.GetRequiredService<INavigationService>().Navigate<FaturaKalemleriPage>(
            FaturaKalemleriArg.RaporBelgesi(belge));
    }
}
