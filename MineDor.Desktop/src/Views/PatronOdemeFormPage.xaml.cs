using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// PatronOdemeFormPage — Patron ödeme girişi formu: başlık, vade kutusu, alacaklı / belge / açıklama kutuları,
/// borçlu firma / banka / tutar kutuları ve döviz + evrak çip satırları. Biçim, doğrulama ve kaydetme
/// <see cref="PatronOdemeFormViewModel"/>'dan gelir.
/// </summary>
public sealed partial class PatronOdemeFormPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronOdemeFormPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
        // ViewModel OnNavigatedTo'da, navigasyon parametresiyle kurulur.
    }

    /// <summary>
    /// Null until OnNavigatedTo assigns it; handlers assume navigation has happened.
    /// </summary>
    public PatronOdemeFormViewModel ViewModel { get; private set; } = null!;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Patron panosu uygun değilse sayfa açılmaz (ör. doğrudan gezinme).
        if (RolGuard.PatronPanoYoksaYonlendir()) return;

        // Navigasyon parametresi varsa öneri demeti olarak ViewModel'e geçer.
        ViewModel = new PatronOdemeFormViewModel(
            App.Services.GetRequiredService<IOdemePlaniRepository>(),
            e?.Parameter as Core.Models.PatronOdemeOnerileri);
        // The compiled bindings were evaluated when the page loaded, before ViewModel was
        // assigned, and the property raises no change notice, so Update must run after every new
        // ViewModel.
        Bindings.Update();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // ViewModel stays null when the role guard returned early, hence the null-conditional
        // call.
        ViewModel?.Dispose();
    }

    private void Geri_Click(object sender, RoutedEventArgs e)
        => _gezinme.GoBack();

    /// <summary>Vade takvimi — seçilen gün, bağ yerine düz bir olayla ViewModel'e atanır.</summary>
    private void Vade_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // A cleared date arrives as null and is ignored, so the ViewModel keeps the previous Vade;
        // the binding is OneWay, so only this handler writes it back.
        if (args.NewDate is { } tarih)
        {
            ViewModel.Vade = tarih;
        }
    }

    /// <summary>Evrak <see cref="MineDor.Desktop.Controls.CipSeridi"/>'nden gelen seçim.</summary>
    private void Evrak_Secildi(object sender, string anahtar) => ViewModel.EvrakSec(anahtar);

    /// <summary>Döviz <see cref="MineDor.Desktop.Controls.CipSeridi"/>'nden gelen seçim.</summary>
    private void Doviz_Secildi(object sender, string anahtar) => ViewModel.DovizSec(anahtar);

    /// <summary>Banka alanının çipleri — metni doldurur.</summary>
    private void BankaOnerisi_Click(object sender, RoutedEventArgs e)
    {
        // The chip template binds Content to the suggestion string, so this copies that text into
        // the field.
        if ((sender as Button)?.Content is string metin) ViewModel.Banka = metin;
    }

    /// <summary>Borçlu firma çipleri.</summary>
    private void FirmaOnerisi_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as Button)?.Content is string metin) ViewModel.BorcluFirma = metin;
    }

    private async void Kaydet_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (await ViewModel.KaydetAsync())
            {
                // Başarı: patron panosuna dönülür.
                _gezinme.GoBack();
                return;
            }

            // A false result with no Hata shows nothing and leaves the form open.
            if (ViewModel.Hata is { } neden)
            {
                var diyalog = new ContentDialog
                {
                    XamlRoot = XamlRoot,
                    Title = "Kaydedilemedi",
                    Content = new TextBlock { Text = neden, TextWrapping = TextWrapping.Wrap },
                    CloseButtonText = "Tamam",
                };
                MineDor.Desktop.Controls.DiyalogStili.ButonDili(
                    diyalog,
                    MineDor.Desktop.Controls.DiyalogRol.Onay,
                    MineDor.Desktop.Controls.DiyalogRol.Notr,
                    MineDor.Desktop.Controls.DiyalogRol.Vazgec);
                await diyalog.ShowAsync();
                // Runs only after the dialog closes, so the error stays set while it is shown.
                ViewModel.HatayiKapat();
            }
        }
        catch (Exception)
        {
        }
    }
}
