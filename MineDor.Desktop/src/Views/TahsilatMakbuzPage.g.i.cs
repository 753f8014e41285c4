using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using MineDor.Desktop.Controls;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// TahsilatMakbuzPage
    /// </summary>
    public sealed partial class TahsilatMakbuzPage
    {
        private TextBox tutarKutusu;
        private TextBox subeKutusu;
        private TextBox cekSenetNoKutusu;
        private TextBlock cekNoUyariMetni;
        private AutoSuggestBox bankaKutusu;
        private ListView bankaOneriListesi;
        private TextBox borcluAdiKutusu;
        private TextBlock efektifBorcluSatiri;
        private Run efektifBorcluMetni;
        private RadioButton borcluKendiSecenegi;
        private RadioButton borcluUcuncuSecenegi;
        private TextBlock vadeGecmisUyariMetni;
        private TextBox vadeKutusu;
        private TextBlock vadeYilMetni;
        private TextBlock vadeOzetMetni;
        private TextBlock oneriSeritMetni;
        private TextBlock cariAramaOzetMetni;
        private AutoSuggestBox cariAramaKutusu;
        private ListView cariOneriListesi;
        private TextBlock cariBulunamadiMetni;
        private RadioButton nakitSecenegi;
        private RadioButton senetSecenegi;
        private Button bildirimDugmesi;
        private Border zilRozeti;
        private TextBlock zilRozetMetni;
        private ListView bildirimListesi;
        private TextBlock bildirimYokMetni;
        private BayatVeriSeridi bayatVeriSeridi;
        private TextBlock bildirimHataMetni;

        private void BaglamalariKur()
        {
            tutarKutusu = new TextBox();
            tutarKutusu.SetBinding(TextBox.TextProperty, Bagla("Kes.Tutar", BindingMode.TwoWay));

            subeKutusu = new TextBox();
            subeKutusu.SetBinding(TextBox.TextProperty, Bagla("Kes.Sube", BindingMode.TwoWay));

            cekSenetNoKutusu = new TextBox();
            cekSenetNoKutusu.SetBinding(TextBox.TextProperty, Bagla("Kes.CekSenetNo", BindingMode.TwoWay));

            cekNoUyariMetni = new TextBlock();
            cekNoUyariMetni.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.CekNoUyari", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            bankaKutusu = new AutoSuggestBox();
            bankaKutusu.SetBinding(AutoSuggestBox.TextProperty, Bagla("Kes.Banka", BindingMode.TwoWay));
            bankaKutusu.SetBinding(Control.BorderBrushProperty, Bagla("Kes.BankaHatali", BindingMode.OneWay, v => XamlHelpers.HataKenarBrush(Dogru(v))));

            bankaOneriListesi = new ListView();
            bankaOneriListesi.SetBinding(ItemsControl.ItemsSourceProperty, Bagla("Kes.BankaOnerileri"));
            bankaOneriListesi.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.BankaOnerileri.Count", BindingMode.OneWay, v => XamlHelpers.CountToVisibility(Sayi(v))));

            borcluAdiKutusu = new TextBox();
            borcluAdiKutusu.SetBinding(TextBox.TextProperty, Bagla("Kes.BorcluAdi", BindingMode.TwoWay));
            borcluAdiKutusu.SetBinding(Control.BorderBrushProperty, Bagla("Kes.BorcluHatali", BindingMode.OneWay, v => XamlHelpers.HataKenarBrush(Dogru(v))));
            borcluAdiKutusu.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.BorcluUcuncuMu", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            efektifBorcluMetni = new Run();
            BindingOperations.SetBinding(efektifBorcluMetni, Run.TextProperty, Bagla("Kes.EfektifBorclu"));
            efektifBorcluSatiri = new TextBlock();
            efektifBorcluSatiri.Inlines.Add(efektifBorcluMetni);
            efektifBorcluSatiri.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.BorcluUcuncuMu", BindingMode.OneWay, v => XamlHelpers.InverseBoolToVisibility(Dogru(v))));

            borcluKendiSecenegi = new RadioButton();
            borcluKendiSecenegi.SetBinding(ToggleButton.IsCheckedProperty, Bagla("Kes.BorcluKendiMi"));

            borcluUcuncuSecenegi = new RadioButton();
            borcluUcuncuSecenegi.SetBinding(ToggleButton.IsCheckedProperty, Bagla("Kes.BorcluUcuncuMu"));

            vadeGecmisUyariMetni = new TextBlock();
            vadeGecmisUyariMetni.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.VadeGecmisUyari", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            vadeKutusu = new TextBox();
            vadeKutusu.SetBinding(TextBox.TextProperty, Bagla("Kes.VadeGgaa", BindingMode.TwoWay));
            vadeKutusu.SetBinding(Control.BorderBrushProperty, Bagla("Kes.VadeKenarHatali", BindingMode.OneWay, v => XamlHelpers.HataKenarBrush(Dogru(v))));

            vadeYilMetni = new TextBlock();
            vadeYilMetni.SetBinding(TextBlock.TextProperty, Bagla("Kes.VadeYil", BindingMode.OneWay, v => v?.ToString()));

            vadeOzetMetni = new TextBlock();
            vadeOzetMetni.SetBinding(TextBlock.TextProperty, Bagla("Kes.VadeOzet"));
            vadeOzetMetni.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.VadeGecerli", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            oneriSeritMetni = new TextBlock();
            oneriSeritMetni.SetBinding(TextBlock.TextProperty, Bagla("Kes.OneriSeritMetni"));

            cariAramaOzetMetni = new TextBlock();
            cariAramaOzetMetni.SetBinding(TextBlock.TextProperty, Bagla("Kes.CariAramaMetni"));

            cariAramaKutusu = new AutoSuggestBox();
            cariAramaKutusu.SetBinding(AutoSuggestBox.TextProperty, Bagla("Kes.CariAramaMetni", BindingMode.TwoWay));
            cariAramaKutusu.SetBinding(Control.BorderBrushProperty, Bagla("Kes.CariHatali", BindingMode.OneWay, v => XamlHelpers.HataKenarBrush(Dogru(v))));

            cariOneriListesi = new ListView();
            cariOneriListesi.SetBinding(ItemsControl.ItemsSourceProperty, Bagla("Kes.CariOnerileri"));
            cariOneriListesi.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.CariOnerileri.Count", BindingMode.OneWay, v => XamlHelpers.CountToVisibility(Sayi(v))));

            cariBulunamadiMetni = new TextBlock();
            cariBulunamadiMetni.SetBinding(TextBlock.TextProperty, Bagla("Kes.CariBulunamadiMetni"));
            cariBulunamadiMetni.SetBinding(UIElement.VisibilityProperty, Bagla("Kes.CariBulunamadi", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            nakitSecenegi = new RadioButton();
            nakitSecenegi.SetBinding(ToggleButton.IsCheckedProperty, Bagla("Kes.NakitMi"));

            senetSecenegi = new RadioButton();
            senetSecenegi.SetBinding(ToggleButton.IsCheckedProperty, Bagla("Kes.SenetMi"));

            bildirimDugmesi = new Button();
            bildirimDugmesi.SetBinding(UIElement.VisibilityProperty, Bagla("BildirimYetkisi", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            zilRozetMetni = new TextBlock();
            zilRozetMetni.SetBinding(TextBlock.TextProperty, Bagla("Bildirim.ZilRozetMetin"));
            zilRozeti = new Border { Child = zilRozetMetni };
            zilRozeti.SetBinding(UIElement.VisibilityProperty, Bagla("Bildirim.ZilRozetGorunur", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            bildirimListesi = new ListView();
            bildirimListesi.SetBinding(ItemsControl.ItemsSourceProperty, Bagla("Bildirim.Kayitlar"));

            bildirimYokMetni = new TextBlock();
            bildirimYokMetni.SetBinding(UIElement.VisibilityProperty, Bagla("Bildirim.KayitYok", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            bayatVeriSeridi = new BayatVeriSeridi();
            bayatVeriSeridi.SetBinding(BayatVeriSeridi.MesajProperty, Bagla("Bildirim.Hata"));
            bayatVeriSeridi.SetBinding(UIElement.VisibilityProperty, Bagla("Bildirim.BayatUyari", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));

            bildirimHataMetni = new TextBlock();
            bildirimHataMetni.SetBinding(TextBlock.TextProperty, Bagla("Bildirim.Hata"));
            bildirimHataMetni.SetBinding(UIElement.VisibilityProperty, Bagla("Bildirim.HataGorunur", BindingMode.OneWay, v => XamlHelpers.BoolToVisibility(Dogru(v))));
        }

        private Binding Bagla(string yol, BindingMode mod = BindingMode.OneWay, Func<object, object> islev = null)
        {
            var baglama = new Binding
            {
                Source = this,
                Path = new PropertyPath(yol),
                Mode = mod
            };
            if (islev != null)
            {
                baglama.Converter = new IslevDonusturucu(islev);
            }
            return baglama;
        }

        private static bool Dogru(object deger)
        {
            return deger is bool b && b;
        }

        private static int Sayi(object deger)
        {
            return deger is int n ? n : 0;
        }

        private sealed class IslevDonusturucu : IValueConverter
        {
            private readonly Func<object, object> islev;

            public IslevDonusturucu(Func<object, object> islev)
            {
                this.islev = islev;
            }

            public object Convert(object value, Type targetType, object parameter, string language)
            {
                return islev(value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
