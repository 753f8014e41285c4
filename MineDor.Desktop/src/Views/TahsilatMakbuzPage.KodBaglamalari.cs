using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using MineDor.Desktop.Controls;

namespace MineDor.Desktop.Views;

/// <summary>
/// Tahsilat makbuzu sayfası: kesilen makbuzların listesi (filtre, toplam, sayfalama),
/// kasa özeti (senet, çek, net nakit) ve makbuz kesme formu.
/// </summary>
public sealed partial class TahsilatMakbuzPage : Page
{
    /// <summary>
    /// Every path starts from the page itself, so each one resolves through a Teslim or Kes
    /// property on this page. A misspelled path raises no exception; the target just stays empty.
    /// </summary>
    private void BaglamalariKur()
    {
        // Teslim listesi
        Bagla(HataMetniBlok, TextBlock.TextProperty, "Teslim.ErrorMessage");
        Bagla(BayatSerit, BayatVeriSeridi.MesajProperty, "Teslim.YenilemeHatasi");
        Bagla(BayatSerit, BayatVeriSeridi.TekrarCommandProperty, "Teslim.YenileCommand");
        Bagla(KayitListesi, ItemsControl.ItemsSourceProperty, "Teslim.Kayitlar");
        Bagla(YukleniyorHalkasi, ProgressRing.IsActiveProperty, "Teslim.IsLoading");
        Bagla(DahaFazlaButonu, ButtonBase.CommandProperty, "Teslim.DahaFazlaCommand");
        Bagla(SayfaYukleniyorHalkasi, ProgressRing.IsActiveProperty, "Teslim.SayfaYukleniyor");
        Bagla(ToplamMetniBlok, TextBlock.TextProperty, "Teslim.ToplamMetni");
        Bagla(TeslimBekleyenFiltre, ToggleButton.IsCheckedProperty, "Teslim.TeslimBekleyen");
        Bagla(TeslimEdildiFiltre, ToggleButton.IsCheckedProperty, "Teslim.TeslimEdildi");
        Bagla(NakitFiltre, ToggleButton.IsCheckedProperty, "Teslim.TipNakit");
        Bagla(CekFiltre, ToggleButton.IsCheckedProperty, "Teslim.TipCek");
        Bagla(SenetFiltre, ToggleButton.IsCheckedProperty, "Teslim.TipSenet");
        Bagla(PlasiyerListesi, ItemsControl.ItemsSourceProperty, "Teslim.Plasiyerler");

        // Kasa özeti
        Bagla(SenetTutarMetni, TextBlock.TextProperty, "Teslim.Kasam.FormatlanmisSenet");
        // Run.Text is no dependency property in WinUI, so the two count runs (SenetAdetRun,
        // CekAdetRun) take their text by x:Bind in the XAML.
        Bagla(CekTutarMetni, TextBlock.TextProperty, "Teslim.Kasam.FormatlanmisCek");
        Bagla(NetNakitMetni, TextBlock.TextProperty, "Teslim.Kasam.FormatlanmisNetNakit");
        Bagla(NetNakitAciklamaMetni, TextBlock.TextProperty, "Teslim.Kasam.NetNakitAciklama");

        // Makbuz kesme formu
        Bagla(TutarKutusu, TextBox.HeaderProperty, "Kes.TutarBaslik");
        // The amount is TwoWay so typed text reaches Kes.Tutar; every other binding is OneWay, so
        // the toggle states never write back to Kes or Teslim through these bindings.
        Bagla(TutarKutusu, TextBox.TextProperty, "Kes.Tutar", BindingMode.TwoWay);
        Bagla(CekTipDugmesi, ToggleButton.IsCheckedProperty, "Kes.CekMi");
        Bagla(DogrulamaHatasiMetni, TextBlock.TextProperty, "Kes.DogrulamaHatasi");
        Bagla(MakbuzKesButonu, ButtonBase.CommandProperty, "Kes.MakbuzKesCommand");
        Bagla(KesButonMetniBlok, TextBlock.TextProperty, "Kes.KesButonMetni");
        Bagla(KalemListesi, ItemsControl.ItemsSourceProperty, "Kes.Kalemler");
        Bagla(KalemSayisiBlok, TextBlock.TextProperty, "Kes.KalemSayisiMetni");
        Bagla(KalemlerToplamBlok, TextBlock.TextProperty, "Kes.FormatlanmisKalemlerToplam");
        Bagla(KalemEkleButonMetniBlok, TextBlock.TextProperty, "Kes.KalemEkleButonMetni");
    }

    /// <summary>
    /// The binding source is this page rather than DataContext, so changing DataContext does not
    /// affect any of these bindings.
    /// </summary>
    private void Bagla(DependencyObject hedef, DependencyProperty ozellik, string yol, BindingMode mod = BindingMode.OneWay)
    {
        BindingOperations.SetBinding(hedef, ozellik, new Binding
        {
            Source = this,
            Path = new PropertyPath(yol),
            Mode = mod,
        });
    }
}
