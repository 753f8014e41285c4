/*
 * Builds the page's controls in code and ties each one to a property under the page's ViewModel
 * through Binding objects made by Bagla. The search boxes bind two-way so typing updates the view
 * model, and the rest only display view-model state. ListeBolumuOlustur stacks the list section's
 * controls into one panel. FonksiyonDonusturucu wraps a lambda as a display-only converter that
 * turns the loading and empty flags into enabled state and visibility.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views
{
    public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
    {
        private TextBox AramaKutusuOlustur()
        {
            var kutu = new TextBox();
            // TwoWay lets typed text flow back into ViewModel.Arama, not just display it.
            kutu.SetBinding(TextBox.TextProperty, Bagla("Arama", BindingMode.TwoWay));
            return kutu;
        }

        private TextBox SrmrkAramaKutusuOlustur()
        {
            var kutu = new TextBox();
            kutu.SetBinding(TextBox.TextProperty, Bagla("SrmrkArama", BindingMode.TwoWay));
            return kutu;
        }

        private ListView OnerilerListesiOlustur()
        {
            var liste = new ListView();
            liste.SetBinding(ItemsControl.ItemsSourceProperty, Bagla("Oneriler"));
            return liste;
        }

        private StackPanel ListeBolumuOlustur()
        {
            var aramaKutusu = new AutoSuggestBox();
            aramaKutusu.SetBinding(AutoSuggestBox.TextProperty, Bagla("ListeArama", BindingMode.TwoWay));
            // Disabled while ListeYukleniyor is true; a null or non-bool value counts as false, so
            // the box stays enabled.
            aramaKutusu.SetBinding(Control.IsEnabledProperty,
                Bagla("ListeYukleniyor", BindingMode.OneWay,
                    new FonksiyonDonusturucu(deger => XamlHelpers.Not(deger is bool b && b))));

            var hataBari = new InfoBar();
            hataBari.SetBinding(InfoBar.IsOpenProperty, Bagla("ListeHataVar"));
            hataBari.SetBinding(InfoBar.MessageProperty, Bagla("ListeHatasi"));

            var baslik = new TextBlock();
            baslik.SetBinding(TextBlock.TextProperty, Bagla("ListeBaslik"));

            var bosMetin = new TextBlock();
            bosMetin.SetBinding(TextBlock.TextProperty, Bagla("ListeBosMetni"));
            // Only a boxed true shows the empty-list text; null or any other value yields the
            // hidden state.
            bosMetin.SetBinding(UIElement.VisibilityProperty,
                Bagla("ListeBosGoster", BindingMode.OneWay,
                    new FonksiyonDonusturucu(deger => XamlHelpers.BoolToVisibility(deger is bool b && b))));

            var hesaplar = new ItemsControl();
            hesaplar.SetBinding(ItemsControl.ItemsSourceProperty, Bagla("Hesaplar"));

            // The default vertical orientation stacks the children top to bottom in this order.
            return new StackPanel
            {
                Children = { aramaKutusu, hataBari, baslik, bosMetin, hesaplar }
            };
        }

        /// <summary>
        /// Every path is prefixed with "ViewModel." and resolved against the page itself, so
        /// "Arama" binds to this.ViewModel.Arama.
        /// </summary>
        private Binding Bagla(string yol, BindingMode mod = BindingMode.OneWay, IValueConverter donusturucu = null)
        {
            return new Binding
            {
                Source = this,
                Path = new PropertyPath("ViewModel." + yol),
                Mode = mod,
                Converter = donusturucu
            };
        }

        private sealed class FonksiyonDonusturucu : IValueConverter
        {
            private readonly Func<object, object> _fonksiyon;

            public FonksiyonDonusturucu(Func<object, object> fonksiyon)
            {
                _fonksiyon = fonksiyon;
            }

            public object Convert(object value, Type targetType, object parameter, string language)
            {
                return _fonksiyon(value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // Returning UnsetValue means a two-way binding pushes nothing back, so this
                // converter only serves one-way use.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
