/*
 * Builds the code-only templates for the pulse page: an expandable device section and an API crash
 * record card. Each method first assembles the complete control tree, then returns that empty
 * shell when its view model is null. Otherwise it fills the controls from the view model. If the
 * view model implements INotifyPropertyChanged, it subscribes to that event to keep them current.
 * The device section also writes the expander's open state back to the view model, giving two-way
 * expansion.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class NabizPage : Page
{
    /// <summary>Cihaz bölümü şablonu: başlık, sayaç, durum metinleri, kullanıcı listesi ve yeniden yükleme.</summary>
    private static Expander CihazBolumuOlustur(NabizCihazBolumu bolum)
    {
        var yukleniyorHalkasi = new ProgressRing();
        var baslikMetni = new TextBlock();
        var sayacMetni = new TextBlock();

        var baslikSatiri = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        baslikSatiri.Children.Add(yukleniyorHalkasi);
        baslikSatiri.Children.Add(baslikMetni);
        baslikSatiri.Children.Add(sayacMetni);

        var hataMetni = new TextBlock { TextWrapping = TextWrapping.Wrap };
        var yukleButonu = new Button();
        var hataAlani = new Grid();
        // The star column lets the wrapped error text take the remaining width, and the auto
        // column sizes the reload button to its content.
        hataAlani.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        hataAlani.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(yukleButonu, 1);
        hataAlani.Children.Add(hataMetni);
        hataAlani.Children.Add(yukleButonu);

        var yukleniyorMetni = new TextBlock();
        var bosMetni = new TextBlock();
        var kullaniciListesi = new ItemsControl();

        var icerik = new StackPanel { Spacing = 8 };
        icerik.Children.Add(hataAlani);
        icerik.Children.Add(yukleniyorMetni);
        icerik.Children.Add(bosMetni);
        icerik.Children.Add(kullaniciListesi);

        var expander = new Expander { Header = baslikSatiri, Content = icerik };
        // A null section still yields a working but empty expander, so callers need no null check
        // of their own.
        if (bolum is null)
            return expander;

        AutomationProperties.SetName(expander, bolum.Baslik ?? string.Empty);
        baslikMetni.Text = bolum.Baslik ?? string.Empty;
        kullaniciListesi.ItemsSource = bolum.Kullanicilar;
        yukleButonu.Command = bolum.YukleCommand;

        // This refreshes every visual from the section at once. It compares before setting
        // IsExpanded so that the expansion callback below does not fire when the value is already
        // equal.
        void Yenile()
        {
            if (expander.IsExpanded != bolum.Acik)
                expander.IsExpanded = bolum.Acik;
            yukleniyorHalkasi.IsActive = bolum.Yukleniyor;
            yukleniyorHalkasi.Visibility = XamlHelpers.BoolToVisibility(bolum.Yukleniyor);
            sayacMetni.Text = bolum.SayacText ?? string.Empty;
            sayacMetni.Visibility = XamlHelpers.BoolToVisibility(bolum.SayacVar);
            hataAlani.Visibility = XamlHelpers.BoolToVisibility(bolum.HataVar);
            hataMetni.Text = bolum.Hata ?? string.Empty;
            yukleniyorMetni.Visibility = XamlHelpers.BoolToVisibility(bolum.YukleniyorMetniGoster);
            bosMetni.Visibility = XamlHelpers.BoolToVisibility(bolum.BosGoster);
        }

        // This first call syncs the controls before subscribing, so they are correct even if the
        // section never raises a change event.
        Yenile();
        if (bolum is INotifyPropertyChanged bildirici)
            bildirici.PropertyChanged += (_, _) => Yenile();

        // This writes user toggles back to Acik. Example: the user expands the section, so Acik
        // becomes true. If that raises a change, Yenile sees IsExpanded already equal to Acik and
        // writes nothing, which ends the loop.
        expander.RegisterPropertyChangedCallback(Expander.IsExpandedProperty, (_, _) =>
        {
            if (bolum.Acik != expander.IsExpanded)
                bolum.Acik = expander.IsExpanded;
        });

        return expander;
    }

    /// <summary>API çökme kaydı şablonu: üst satır, sebep, sürüm ve açılıp kapanan ayrıntı.</summary>
    private static FrameworkElement CokmeKaydiOlustur(NabizApiCokmeKaydiGoruntu goruntu)
    {
        var acKapaButonu = new Button();
        var ayrintiMetni = new TextBlock { TextWrapping = TextWrapping.Wrap };
        var ustSatirMetni = new TextBlock();
        var sebepMetni = new TextBlock { TextWrapping = TextWrapping.Wrap };
        var surumMetni = new TextBlock();

        var panel = new StackPanel { Spacing = 4 };
        panel.Children.Add(ustSatirMetni);
        panel.Children.Add(sebepMetni);
        panel.Children.Add(surumMetni);
        panel.Children.Add(acKapaButonu);
        panel.Children.Add(ayrintiMetni);

        if (goruntu is null)
            return panel;

        acKapaButonu.Command = goruntu.AcKapaCommand;

        var kayit = goruntu.Kayit;
        // With a null record, all texts stay empty, but the details visibility below still follows
        // Acik.
        if (kayit != null)
        {
            ayrintiMetni.Text = kayit.Ayrinti ?? string.Empty;
            acKapaButonu.Visibility = XamlHelpers.BoolToVisibility(kayit.AyrintiVar);
            ustSatirMetni.Text = kayit.UstSatir ?? string.Empty;
            acKapaButonu.Content = XamlHelpers.NabizCokmeKaydiYazi(kayit.MakineMi);
            sebepMetni.Text = kayit.Sebep ?? string.Empty;
            surumMetni.Text = kayit.SurumMetni ?? string.Empty;
            surumMetni.Visibility = XamlHelpers.BoolToVisibility(kayit.SurumVar);
        }

        ayrintiMetni.Visibility = XamlHelpers.BoolToVisibility(goruntu.Acik);
        if (goruntu is INotifyPropertyChanged bildirici)
        {
            bildirici.PropertyChanged += (_, e) =>
            {
                // A null or empty property name means all properties changed. Only the detail
                // visibility is recomputed, and only for that case or for Acik.
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "Acik")
                    ayrintiMetni.Visibility = XamlHelpers.BoolToVisibility(goruntu.Acik);
            };
        }

        return panel;
    }
}
