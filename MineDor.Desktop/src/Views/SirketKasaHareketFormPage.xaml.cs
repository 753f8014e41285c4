/*
 * Shows a form for one company cash movement, with a view model holding the data and the page
 * filling pickers and passing selections back. On navigation a role guard may redirect away;
 * otherwise the record from SirketKasaSecim is kept and handed to the view model when the page
 * loads. While loaded, the page listens to the view model to show errors and to leave after a
 * save. Deletion needs confirmation first.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using DalladexModels = MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class SirketKasaHareketFormPage : Page
{
#pragma warning disable CA1416, CA1812, CA2008
    /// <summary>
    /// May be null; it goes to BaslatAsync as is.
    /// </summary>
    private DalladexModels.SirketKasaHareket? _mevcut;

    public SirketKasaHareketFormViewModel ViewModel { get; } = App.Services.GetRequiredService<SirketKasaHareketFormViewModel>();

    public SirketKasaHareketFormPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // If the guard returns true, the method returns early and _mevcut is not set.
        if (RolGuard.SirketKasaYoksaYonlendir()) return;
        _mevcut = SirketKasaSecim.HareketAl();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Pairs with the subscription in Page_Loaded, so handlers don't pile up on the view model
        // across visits.
        ViewModel.PropertyChanged -= VmDegisti;
        base.OnNavigatedFrom(e);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Subscribing before BaslatAsync lets an error set during initialization reach the page.
        ViewModel.PropertyChanged += VmDegisti;
        await ViewModel.BaslatAsync(_mevcut);

        // Only active entries are listed, so a current category or person that is inactive is not
        // among the items.
        KategoriKutusu.ItemsSource = ViewModel.Tanimlar.Kategoriler.Where(k => k.Aktif).ToList();
        KisiKutusu.ItemsSource = ViewModel.Tanimlar.Personeller.Where(p => p.Aktif).ToList();
        // Selections are set after ItemsSource, so there is a list to match against.
        KategoriKutusu.SelectedItem = ViewModel.Kategori;
        KisiKutusu.SelectedItem = ViewModel.Personel;
        TarihKutusu.Date = ViewModel.Tarih;
    }

    private void VmDegisti(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.Hata))
        {
            HataBar.Message = ViewModel.Hata ?? string.Empty;
            HataBar.IsOpen = !string.IsNullOrWhiteSpace(ViewModel.Hata);
        }
        else if (e.PropertyName == nameof(ViewModel.Kaydedildi) && ViewModel.Kaydedildi)
        {
            // Leaves only when Kaydedildi becomes true; a notification while it is false does
            // nothing.
            Geri();
        }
    }

    private void Tarih_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // A cleared date gives a null NewDate, which is ignored, so the view model keeps its last
        // date.
        if (args.NewDate is { } t) ViewModel.Tarih = t;
    }

    private void Kategori_Changed(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection sets Kategori to null.
        ViewModel.Kategori = (sender as ComboBox)?.SelectedItem as DalladexModels.SirketKasaKategori;
    }

    private void Kisi_Changed(object sender, SelectionChangedEventArgs e)
    {
        ViewModel.Personel = (sender as ComboBox)?.SelectedItem as DalladexModels.SirketKasaPersonelKisa;
    }

    private async void Sil_Click(object sender, RoutedEventArgs e)
    {
        var onay = new ContentDialog
        {
            Title = "Kaydı sil",
            Content = "Satır defterden düşer ve bakiye değişir. Silme GERİ ALINABİLİR.",
            PrimaryButtonText = "Sil",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot,
        };

        // Deletes only on the primary button; closing the dialog keeps the record.
        if (await MineDor.Desktop.Controls.DiyalogStili.ButonDili(onay,
                MineDor.Desktop.Controls.DiyalogRol.Onay, MineDor.Desktop.Controls.DiyalogRol.Notr,
                MineDor.Desktop.Controls.DiyalogRol.Vazgec).ShowAsync() == ContentDialogResult.Primary)
            await ViewModel.SilAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e) => Geri();

    private void Geri()
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With nothing to go back to, opens HomePage and clears the back stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }
#pragma warning restore CA1416, CA1812, CA2008
}
