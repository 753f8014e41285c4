/*
 * Hosts a form whose state lives in a view model taken from App.Services. OnNavigatedTo captures
 * the shared selection and the navigation parameter, and Page_Loaded subscribes to the view model,
 * awaits BaslatAsync with those values and then fills the combo box and date picker. Control edits
 * are written back to the view model, and VmDegisti shows errors or navigates back once saving is
 * reported.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class SirketKasaPersonelHareketFormPage : Page
{
    public SirketKasaPersonelHareketFormViewModel ViewModel { get; } =
        App.Services.GetRequiredService<SirketKasaPersonelHareketFormViewModel>();

    private SirketKasaEkstreSatir? _mevcut;
    private SirketKasaPersonel?    _personel;
    private int                    _personelId;

    public SirketKasaPersonelHareketFormPage() => InitializeComponent();

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // When the guard returns true the method stops here, so the fields keep their previous
        // values.
        if (RolGuard.SirketKasaYoksaYonlendir()) return;

        _mevcut    = SirketKasaSecim.EkstreSatiri;
        _personel  = SirketKasaSecim.Personel;
        // An int parameter wins, then the selected personnel's Id, then 0; e.g. parameter 5 with
        // Personel.Id 7 gives 5.
        _personelId = e.Parameter as int? ?? _personel?.Id ?? 0;
        // Clearing the shared row means a later navigation here reads null, while _mevcut keeps
        // this visit's row.
        SirketKasaSecim.EkstreSatiri = null;
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Pairs with the subscription in Page_Loaded, so VmDegisti stops running after the page is
        // left.
        ViewModel.PropertyChanged -= VmDegisti;
        base.OnNavigatedFrom(e);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        ViewModel.PropertyChanged += VmDegisti;
        await ViewModel.BaslatAsync(_personelId, _personel?.Ad ?? string.Empty, _mevcut);

        // Set after the await so the controls show what BaslatAsync produced.
        TurKutusu.ItemsSource   = ViewModel.Turler;
        TurKutusu.SelectedItem  = ViewModel.Tur;
        TarihKutusu.Date        = ViewModel.Tarih;
    }

    private void VmDegisti(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SirketKasaPersonelHareketFormViewModel.Hata))
        {
            HataBar.Message = ViewModel.Hata ?? string.Empty;
            HataBar.IsOpen  = !string.IsNullOrWhiteSpace(ViewModel.Hata);
        }
        else if (e.PropertyName == nameof(SirketKasaPersonelHareketFormViewModel.Kaydedildi) && ViewModel.Kaydedildi)
        {
            Geri();
        }
    }

    private void Tarih_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // A cleared picker gives a null date, which is ignored, so the view model keeps its last
        // date.
        if (args.NewDate is { } d) ViewModel.Tarih = d;
    }

    private void Tur_Changed(object sender, SelectionChangedEventArgs e)
    {
        // A non-string selection sets Tur to null.
        ViewModel.Tur = (sender as ComboBox)?.SelectedItem as string;
    }

    private void Back_Click(object sender, RoutedEventArgs e) => Geri();

    private void Geri()
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back entry, HomePage becomes the only page on the stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
