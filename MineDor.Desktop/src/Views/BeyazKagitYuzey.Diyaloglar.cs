using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using MineDor.Core.Fiyatlama;
using MineDor.Core.Util;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>Diyaloglardaki not satırlarının ve düğmelerin yatay boşluğu.</summary>
    private const double NotBosluk = 10;

    /// <summary>Maliyet + % diyaloğunun durumu: girilen yüzde ve önizleme.</summary>
    private sealed class MaliyetUstuDiyalogu
    {
        public IReadOnlyList<MaliyetUstuSatiri> satirlar = null!;
        public TextBox yuzdeKutusu = null!;
        public StackPanel onizleme = null!;

        /// <summary>Girilen yüzde; boş ya da okunamayan metin sıfırdır.</summary>
        internal decimal Yuzde() => TutarGirdi.Ayristir(yuzdeKutusu.Text) ?? 0m;

        internal void YuzdeKutusu_TextChanged(object sender, TextChangedEventArgs e) => Onizle();

        internal void Onizle()
        {
            decimal? yuzde = string.IsNullOrWhiteSpace(yuzdeKutusu.Text) ? null : Yuzde();
            onizleme.Children.Clear();
            foreach (var k in satirlar)
                onizleme.Children.Add(MaliyetUstuOnizlemeSatiri(k, yuzde));
        }

        /// <summary>Diyalog açılınca yüzde kutusuna odaklanılır.</summary>
        internal void Pencere_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
            => yuzdeKutusu.Focus(FocusState.Programmatic);
    }
}
