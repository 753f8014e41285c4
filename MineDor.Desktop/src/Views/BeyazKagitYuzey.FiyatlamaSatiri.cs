/*
 * Builds one pricing row of the BeyazKagitYuzey control in code, with no XAML template.
 * FiyatlamaSatiriOlustur creates the controls and groups them into five stacked columns. Those
 * columns sit inside a horizontal panel wrapped by a Border, and every control property is tied to
 * one FiyatlamaSatirGirdi through Bagla. Bagla sets the row object as the explicit binding Source,
 * so no binding here depends on a DataContext. IslevDonusturucu reduces a bound value to a bool
 * and hands it to a delegate, which is how the row's bool properties become visibility, brush or
 * padding values. Values flow back into the row only through the TwoWay text boxes and the list
 * selector's SelectionChanged handler.
 */
using System;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;
using Windows.Foundation;
using Windows.Graphics;
using Windows.System;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>
    /// Builds one quote-sheet row entirely in code and binds every part to the given row object;
    /// the returned Border is the row's root, and nothing here keeps a reference to the controls,
    /// so bindings alone keep them current; only the list selector passes a pick on by its handler.
    /// </summary>
    private static FrameworkElement FiyatlamaSatiriOlustur(FiyatlamaSatirGirdi satir)
    {
        // gorunur and gizli pass the same bool through the plain and the inverse XamlHelpers
        // method. Binding listeSecici through one and listeAdi through the other, both on
        // ListeSeciciGoster, makes the selector and the plain label swap places when that flag
        // changes. Both converters are created once per row and reused by every visibility binding
        // below.
        var gorunur = new IslevDonusturucu(v => MineDor.Desktop.XamlHelpers.BoolToVisibility(v));
        var gizli = new IslevDonusturucu(v => MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(v));

        // Price list selection
        var listeSecici = new ComboBox { MinWidth = 140 };
        Bagla(listeSecici, ComboBox.PlaceholderTextProperty, satir, nameof(FiyatlamaSatirGirdi.ListeAdiText), BindingMode.OneWay);
        // Because this binding is OneWay, replacing SecilebilirListeler on the row refreshes the
        // dropdown. The handler below only acts on items that are StokFiyatListe.
        Bagla(listeSecici, ItemsControl.ItemsSourceProperty, satir, nameof(FiyatlamaSatirGirdi.SecilebilirListeler), BindingMode.OneWay);
        Bagla(listeSecici, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.ListeSeciciGoster), BindingMode.OneWay, gorunur);
        // The row has no selected-list property: a pick writes that list's price to the row and
        // the selection is cleared at once, so the placeholder shows the list the new price matches.
        listeSecici.SelectionChanged += (_, _) =>
        {
            // Setting SelectedIndex to -1 below raises SelectionChanged again with a null
            // SelectedItem, and this pattern test returns early on that second call. It also
            // returns early for any item that is not a StokFiyatListe.
            if (listeSecici.SelectedItem is not StokFiyatListe secildi) return;
            satir.ListeFiyatUygula(secildi);
            // Clearing the selection after applying the price also means picking the same list
            // twice in a row still counts as a change, so the handler runs again.
            listeSecici.SelectedIndex = -1;
        };

        var listeAdi = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
        Bagla(listeAdi, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.ListeAdiText), BindingMode.OneWay);
        // The tooltip carries the same text as the label, so a name cut short by CharacterEllipsis
        // can still be read in full.
        Bagla(listeAdi, ToolTipService.ToolTipProperty, satir, nameof(FiyatlamaSatirGirdi.ListeAdiText), BindingMode.OneWay);
        Bagla(listeAdi, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.ListeSeciciGoster), BindingMode.OneWay, gizli);

        var eskiListeAdi = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
        Bagla(eskiListeAdi, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.EskiListeAdiText), BindingMode.OneWay);
        Bagla(eskiListeAdi, ToolTipService.ToolTipProperty, satir, nameof(FiyatlamaSatirGirdi.EskiListeAdiText), BindingMode.OneWay);
        Bagla(eskiListeAdi, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.EskiListeAdiGoster), BindingMode.OneWay, gorunur);

        var listeAlani = new StackPanel();
        listeAlani.Children.Add(listeSecici);
        listeAlani.Children.Add(listeAdi);
        listeAlani.Children.Add(eskiListeAdi);

        // Discounts
        var iskonto1 = new TextBox { MinWidth = 48 };
        // No UpdateSourceTrigger is set, so TextBox.Text writes back to the row when the box loses
        // focus, not on each keystroke.
        Bagla(iskonto1, TextBox.TextProperty, satir, nameof(FiyatlamaSatirGirdi.Iskonto1Text), BindingMode.TwoWay);
        // Each editable box gets its own flag on the attached DegisenDegerProperty, bound OneWay,
        // so the row decides which box is marked as changed.
        Bagla(iskonto1, KagitFircalari.DegisenDegerProperty, satir, nameof(FiyatlamaSatirGirdi.Isk1Yeni), BindingMode.OneWay);

        var iskonto2 = new TextBox { MinWidth = 48 };
        Bagla(iskonto2, TextBox.TextProperty, satir, nameof(FiyatlamaSatirGirdi.Iskonto2Text), BindingMode.TwoWay);
        Bagla(iskonto2, KagitFircalari.DegisenDegerProperty, satir, nameof(FiyatlamaSatirGirdi.Isk2Yeni), BindingMode.OneWay);
        // Only the second and third discount boxes have a visibility binding; iskonto1 is shown in
        // every row.
        Bagla(iskonto2, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.Iskonto2Goster), BindingMode.OneWay, gorunur);

        var iskonto3 = new TextBox { MinWidth = 48 };
        Bagla(iskonto3, TextBox.TextProperty, satir, nameof(FiyatlamaSatirGirdi.Iskonto3Text), BindingMode.TwoWay);
        Bagla(iskonto3, KagitFircalari.DegisenDegerProperty, satir, nameof(FiyatlamaSatirGirdi.Isk3Yeni), BindingMode.OneWay);
        Bagla(iskonto3, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.Iskonto3Goster), BindingMode.OneWay, gorunur);

        var iskontolar = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        iskontolar.Children.Add(iskonto1);
        iskontolar.Children.Add(iskonto2);
        iskontolar.Children.Add(iskonto3);

        var eskiIskZinciri = new TextBlock();
        Bagla(eskiIskZinciri, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.EskiIskZinciriText), BindingMode.OneWay);
        Bagla(eskiIskZinciri, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.EskiIskZinciriGoster), BindingMode.OneWay, gorunur);

        var iskontoAlani = new StackPanel();
        iskontoAlani.Children.Add(iskontolar);
        iskontoAlani.Children.Add(eskiIskZinciri);

        // Unit price
        var eskiFiyat = new TextBlock();
        Bagla(eskiFiyat, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.EskiFiyatText), BindingMode.OneWay);
        Bagla(eskiFiyat, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.EskiFiyatGoster), BindingMode.OneWay, gorunur);

        var birimFiyat = new TextBox { MinWidth = 80 };
        Bagla(birimFiyat, TextBox.TextProperty, satir, nameof(FiyatlamaSatirGirdi.BirimFiyatText), BindingMode.TwoWay);
        // The price box is marked through the same attached property as the discount boxes, driven
        // here by FiyatDegismis.
        Bagla(birimFiyat, KagitFircalari.DegisenDegerProperty, satir, nameof(FiyatlamaSatirGirdi.FiyatDegismis), BindingMode.OneWay);

        var fiyatSifirUyari = new FontIcon { Glyph = "\uE7BA", FontSize = 14 };
        // Only this icon follows FiyatSifir; the price box beside it stays visible either way.
        Bagla(fiyatSifirUyari, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.FiyatSifir), BindingMode.OneWay, gorunur);

        var fiyatSatiri = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        fiyatSatiri.Children.Add(birimFiyat);
        fiyatSatiri.Children.Add(fiyatSifirUyari);

        var fiyatAlani = new StackPanel();
        fiyatAlani.Children.Add(eskiFiyat);
        fiyatAlani.Children.Add(fiyatSatiri);

        // Quantity
        var miktar = new TextBlock();
        // OneTime reads MiktarText once, when the row is built, so a later change to it is not
        // shown. The foreground below is OneWay and keeps tracking MiktarDegismis.
        Bagla(miktar, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.MiktarText), BindingMode.OneTime);
        Bagla(miktar, TextBlock.ForegroundProperty, satir, nameof(FiyatlamaSatirGirdi.MiktarDegismis), BindingMode.OneWay,
            new IslevDonusturucu(v => KagitFircalari.Miktar(v)));

        var eskiMiktar = new TextBlock();
        Bagla(eskiMiktar, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.EskiMiktarText), BindingMode.OneWay);
        Bagla(eskiMiktar, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.EskiMiktarGoster), BindingMode.OneWay, gorunur);

        var miktarAlani = new StackPanel();
        miktarAlani.Children.Add(miktar);
        miktarAlani.Children.Add(eskiMiktar);

        // Item name and cost note
        var stokIsim = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
        // StokIsim is also read once. Only its brush, chosen from TeklifAdayiVar, updates
        // afterwards.
        Bagla(stokIsim, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.StokIsim), BindingMode.OneTime);
        Bagla(stokIsim, TextBlock.ForegroundProperty, satir, nameof(FiyatlamaSatirGirdi.TeklifAdayiVar), BindingMode.OneWay,
            new IslevDonusturucu(v => KagitFircalari.TeklifYokYazi(v)));

        var maliyetNotu = new TextBlock();
        Bagla(maliyetNotu, TextBlock.TextProperty, satir, nameof(FiyatlamaSatirGirdi.MaliyetNotuText), BindingMode.OneWay);
        Bagla(maliyetNotu, TextBlock.ForegroundProperty, satir, nameof(FiyatlamaSatirGirdi.YuksekKar), BindingMode.OneWay,
            new IslevDonusturucu(v => KagitFircalari.KarZarar(v)));
        // The note has three separate bindings: its text, its brush from YuksekKar, and its
        // visibility from MaliyetNotuGoster each follow their own property.
        Bagla(maliyetNotu, UIElement.VisibilityProperty, satir, nameof(FiyatlamaSatirGirdi.MaliyetNotuGoster), BindingMode.OneWay, gorunur);

        var stokAlani = new StackPanel();
        stokAlani.Children.Add(stokIsim);
        stokAlani.Children.Add(maliyetNotu);

        // The children are added in this order, so the columns read left to right as list,
        // discounts, price, quantity and item.
        var satirPaneli = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        satirPaneli.Children.Add(listeAlani);
        satirPaneli.Children.Add(iskontoAlani);
        satirPaneli.Children.Add(fiyatAlani);
        satirPaneli.Children.Add(miktarAlani);
        satirPaneli.Children.Add(stokAlani);

        var kok = new Border { Child = satirPaneli };
        // Padding and background both follow TeklifAdayiVar through two separate converters, so
        // one flag changes the whole row's frame.
        Bagla(kok, Border.PaddingProperty, satir, nameof(FiyatlamaSatirGirdi.TeklifAdayiVar), BindingMode.OneWay,
            new IslevDonusturucu(v => KagitFircalari.TeklifYokBosluk(v)));
        Bagla(kok, Border.BackgroundProperty, satir, nameof(FiyatlamaSatirGirdi.TeklifAdayiVar), BindingMode.OneWay,
            new IslevDonusturucu(v => KagitFircalari.TeklifYokZemin(v)));
        return kok;
    }

    /// <summary>
    /// Each call builds a fresh Binding whose Source is the row and whose path is the given
    /// property name. If donusturucu is left as null, values pass through unconverted, as for the
    /// text and ItemsSource bindings.
    /// </summary>
    private static void Bagla(DependencyObject hedef, DependencyProperty ozellik, FiyatlamaSatirGirdi satir, string yol, BindingMode mod, IValueConverter donusturucu = null)
    {
        BindingOperations.SetBinding(hedef, ozellik, new Binding
        {
            Source = satir,
            Path = new PropertyPath(yol),
            Mode = mod,
            Converter = donusturucu,
        });
    }

    /// <summary>
    /// Adapts a Func&lt;bool, object&gt; to IValueConverter, so each binding above can supply its
    /// mapping as a lambda.
    /// </summary>
    private sealed class IslevDonusturucu : IValueConverter
    {
        private readonly Func<bool, object> _islev;

        public IslevDonusturucu(Func<bool, object> islev)
        {
            _islev = islev;
        }

        /// <summary>
        /// A null or non-bool value is treated as false; for example, a null source value calls
        /// _islev(false).
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
            => _islev(value is bool deger && deger);

        /// <summary>
        /// Every binding that uses this converter is OneWay, so these bindings never call
        /// ConvertBack.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
            => throw new NotSupportedException();
    }
}
