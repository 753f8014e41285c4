/*
 * Edit form for a company cash-desk personnel record, with a view model taken from the service
 * container. On navigation it reads the selected record, which the view model receives once the
 * page loads. View-model change events open an error bar or navigate back after a save. The
 * handler is attached on load and detached on navigating away.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;


namespace MineDor.Desktop.Views;

public sealed partial class SirketKasaPersonelFormPage : Page
{
    public SirketKasaPersonelFormViewModel ViewModel { get; } = App.Services.GetRequiredService<SirketKasaPersonelFormViewModel>();

    private SirketKasaPersonel? _mevcut;

    public SirketKasaPersonelFormPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // When the guard returns true, the page stops here and _mevcut stays unset.
        if (RolGuard.SirketKasaYoksaYonlendir()) return;

        _mevcut = SirketKasaSecim.PersonelAl();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Loaded attaches the handler again on every visit, so removing it here keeps it from
        // running twice.
        ViewModel.PropertyChanged -= VmDegisti;
        base.OnNavigatedFrom(e);
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        ViewModel.PropertyChanged += VmDegisti;

        ViewModel.Baslat(_mevcut);
        // The picker is filled after Baslat so it shows the date Baslat set.
        IseBaslamaKutusu.Date = ViewModel.IseBaslama;
    }

    private void VmDegisti(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SirketKasaPersonelFormViewModel.Hata))
        {
            HataBar.Message = ViewModel.Hata ?? string.Empty;
            // A null or whitespace-only error closes the bar.
            HataBar.IsOpen = !string.IsNullOrWhiteSpace(ViewModel.Hata);
        }
        else if (e.PropertyName == nameof(SirketKasaPersonelFormViewModel.Kaydedildi) && ViewModel.Kaydedildi)
        {
            Geri();
        }
    }

    private void IseBaslama_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
        => ViewModel.IseBaslama = args.NewDate;

    private void Back_Click(object sender, RoutedEventArgs e) => Geri();

    private void Geri()
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back entry, the stack is cleared and the home page is shown.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
