/*
 * Builds the visuals for installment options and previously charged cards in code. For each
 * installment list container being filled, the handler creates a Button holding a Border and
 * StackPanel, fills the row's texts once from its TaksitSatiriVM, and subscribes to the row's
 * PropertyChanged so the selected look follows Secili. Clicks on these buttons are routed to
 * Taksit_Click. The card box is a Border that carries the card as its DataContext around a set of
 * empty controls.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.ComponentModel;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class SanalPosEkranPage : Page
{
    // ==================== TAKSİT SATIRI ŞABLONU ====================

    /// <summary>
    /// Bir taksit seçeneği için tıklanabilir satırı oluşturur.
    /// Seçili durumu değiştikçe zemin, kenar, radyo ve işaret güncellenir.
    /// </summary>
    private static Button TaksitSatiriOlustur(TaksitSatiriVM satir)
    {
        var zemin = new Border();
        var secim = new RadioButton();
        var toplam = new TextBlock();
        var isaret = new FontIcon();
        var komisyonDahil = new TextBlock();
        var baslik = new TextBlock();
        var aylik = new TextBlock();

        var icerik = new StackPanel();
        icerik.Children.Add(secim);
        icerik.Children.Add(toplam);
        icerik.Children.Add(isaret);
        icerik.Children.Add(komisyonDahil);
        icerik.Children.Add(baslik);
        icerik.Children.Add(aylik);
        zemin.Child = icerik;

        var buton = new Button
        {
            Content = zemin,
            Tag = satir
        };

        // When the item is not a TaksitSatiriVM, the cast yields null and the row still gets an
        // empty button whose Tag is null, so the container always receives content.
        if (satir == null)
            return buton;

        // Tek seferlik metinler
        MetinAta(toplam, satir.ToplamText);
        MetinAta(komisyonDahil, satir.KomisyonDahilText);
        baslik.Text = satir.Baslik ?? string.Empty;
        MetinAta(aylik, satir.AylikText);

        // Seçili durumuna bağlı görünüm
        SeciliUygula(satir.Secili, zemin, secim, isaret);

        ((INotifyPropertyChanged)satir).PropertyChanged += (s, e) =>
        {
            // A null or empty PropertyName means every property may have changed, so the selected
            // look is reapplied then as well as on a Secili change.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "Secili")
                SeciliUygula(satir.Secili, zemin, secim, isaret);
        };

        return buton;
    }

    private static void MetinAta(TextBlock hedef, string metin)
    {
        hedef.Text = metin ?? string.Empty;
        // A null text only clears the TextBlock and leaves its Visibility as it was; any other
        // text sets Visibility through StringToVisibility.
        if (metin != null)
            hedef.Visibility = XamlHelpers.StringToVisibility(metin);
    }

    private static void SeciliUygula(bool secili, Border zemin, RadioButton secim, FontIcon isaret)
    {
        zemin.Background = XamlHelpers.TaksitZemin(secili);
        zemin.BorderBrush = XamlHelpers.TaksitKenar(secili);
        zemin.BorderThickness = XamlHelpers.TaksitKenarKalinlik(secili);
        isaret.Visibility = XamlHelpers.BoolToVisibility(secili);
        // The radio's check state is set from the view model here, so it always matches Secili
        // after each change.
        secim.IsChecked = secili;
    }

    /// <summary>Taksit listesinin her satırı TaksitSatiriOlustur ile kurulur; tık Taksit_Click'e gider.</summary>
    private void TaksitSatirlari_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Containers going into the recycle queue are skipped, and every other change builds a
        // fresh button that replaces the container's content.
        if (args.InRecycleQueue) return;
        var buton = TaksitSatiriOlustur(args.Item as TaksitSatiriVM);
        buton.Click += Taksit_Click;
        args.ItemContainer.Content = buton;
        args.Handled = true;
    }

    // ==================== GEÇİLEN KART ŞABLONU ====================

    /// <summary>
    /// Satışta daha önce çekim yapılan bir kartın kutusunu oluşturur.
    /// </summary>
    private static Border GecilenKartOlustur(GecilenKart kart)
    {
        var rozet = new Border { Child = new TextBlock() };

        var icerik = new StackPanel();
        icerik.Children.Add(new Button());
        icerik.Children.Add(new Button());
        icerik.Children.Add(new TextBlock());
        icerik.Children.Add(new TextBlock());
        icerik.Children.Add(new TextBlock());
        icerik.Children.Add(rozet);
        icerik.Children.Add(new TextBlock());
        icerik.Children.Add(new TextBlock());
        icerik.Children.Add(new TextBlock());
        icerik.Children.Add(new Border());

        // The card is attached only as DataContext, and none of the child controls are given
        // values here.
        return new Border
        {
            DataContext = kart,
            Child = icerik
        };
    }
}
