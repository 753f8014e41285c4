using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Api.Client.Dtos;

namespace MineDor.Desktop.Views
{
    public sealed partial class MusteriHesapPage : Page, MineDor.Desktop.Services.IGeriIsteyenSayfa
    {
        // Row for one tax number: the button carries the number in its Tag.
        private static Grid VergiNoSatiriOlustur(PortalHesapVergiNoDto hesap)
        {
            var vergiNoYazi = new TextBlock();
            var ozetYazi = new TextBlock();

            var icerik = new StackPanel();
            icerik.Children.Add(vergiNoYazi);
            icerik.Children.Add(ozetYazi);

            var dugme = new Button { Content = icerik };

            var satir = new Grid { DataContext = hesap };
            satir.Children.Add(dugme);

            if (hesap != null)
            {
                dugme.Tag = hesap.VergiNo;
                vergiNoYazi.Text = hesap.VergiNo ?? string.Empty;
                ozetYazi.Text = hesap.Ozet ?? string.Empty;
            }

            return satir;
        }

        // Row for one centre: the warning text and the badge are shown only for problem centres,
        // and the badge colours follow its severity.
        private static Grid GrMerkezSatiriOlustur(PortalHesapGrMerkezDto merkez)
        {
            var baslikYazi = new TextBlock();
            var sorunYazi = new TextBlock();
            var aciklamaYazi = new TextBlock();
            var rozetYazi = new TextBlock();
            var rozet = new Border { Child = rozetYazi };

            var icerik = new StackPanel();
            icerik.Children.Add(baslikYazi);
            icerik.Children.Add(sorunYazi);
            icerik.Children.Add(aciklamaYazi);
            icerik.Children.Add(rozet);

            var dugme = new Button { Content = icerik };

            var satir = new Grid { DataContext = merkez };
            satir.Children.Add(dugme);

            if (merkez != null)
            {
                baslikYazi.Text = merkez.SrmrkKodu ?? string.Empty;
                sorunYazi.Text = merkez.AciklamaMetni;
                aciklamaYazi.Text = merkez.KovaKimligi ?? string.Empty;
                rozetYazi.Text = merkez.RozetMetni;
                Visibility sorunGorunurlugu = XamlHelpers.BoolToVisibility(merkez.Sorunlu);
                sorunYazi.Visibility = sorunGorunurlugu;
                rozet.Visibility = sorunGorunurlugu;
                rozet.Background = XamlHelpers.NabizKritikArka(merkez.RozetKritik);
                rozetYazi.Foreground = XamlHelpers.NabizKritikYazi(merkez.RozetKritik);
            }

            return satir;
        }
    }
}
