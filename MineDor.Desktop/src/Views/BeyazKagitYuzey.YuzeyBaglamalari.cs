/*
 * Holds references to the surface's controls and copies visibility, brush and item-source values
 * onto them from the surface's view model in one pass. The references are set once through init
 * accessors. Guncelle then reads yuzey.Vm and yuzey.KunyeTarih and writes each control directly,
 * so the controls only change when it is called again.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Beyaz Kağıt yüzeyi: belge satırlarını, toplamları, bakiyeleri, cari notlarını ve iade
/// referansını <see cref="Vm"/> ve <see cref="KunyeTarih"/> üzerinden gösterir.
/// </summary>
public sealed partial class BeyazKagitYuzey : UserControl
{
    /// <summary>
    /// Yüzeydeki öğelerin görünüm modeline bağlı görünürlük, renk ve kaynak değerleri.
    /// </summary>
    private sealed class YuzeyBaglamalari
    {
        /// <summary>
        /// All references are init-only and Guncelle uses each one without a null check, so every
        /// one must be assigned when the object is created.
        /// </summary>
        public ProgressRing IlkYuklemeHalkasi { get; init; }
        public ItemsControl SatirListesi { get; init; }
        public ItemsControl OzetSatirListesi { get; init; }
        public Border DuzenleyenBandi { get; init; }
        public Grid TevkifatEtiketIzgarasi { get; init; }
        public Grid TevkifatDegerIzgarasi { get; init; }
        public TextBlock SonrakiBakiyeMetni { get; init; }
        public TextBlock OncekiBakiyeMetni { get; init; }
        public TextBlock OrjGenelToplamEtiketi { get; init; }
        public TextBlock OrjGenelToplamMetni { get; init; }
        public TextBlock KaynakIrsaliyeMetni { get; init; }
        public Border CariNotBandi { get; init; }
        public TextBlock PlasiyerMetni { get; init; }
        public TextBlock KunyeTarihMetni { get; init; }
        public Border IadeFaturasiRozeti { get; init; }
        public HyperlinkButton BaglantiSartiEkleDugmesi { get; init; }
        public HyperlinkButton IadeReferansDugmesi { get; init; }
        public TextBlock IadeReferansSaltMetni { get; init; }
        public FontIcon IadeReferansEksikSimgesi { get; init; }
        public Border GrRozeti { get; init; }

        public void Guncelle(BeyazKagitYuzey yuzey)
        {
            // A null surface leaves every control unchanged.
            if (yuzey == null)
            {
                return;
            }

            FiyatlandirmaViewModel vm = yuzey.Vm;
            // With no view model, the view-model-driven controls keep whatever they last showed,
            // and only the imprint date text below is updated.
            if (vm != null)
            {
                IlkYuklemeHalkasi.IsActive = vm.IlkYuklemeGoster;
                // Both lists get the same collection, so the detail list and the summary list show
                // the same rows.
                SatirListesi.ItemsSource = vm.Satirlar;
                OzetSatirListesi.ItemsSource = vm.Satirlar;

                DuzenleyenBandi.Visibility = XamlHelpers.BoolToVisibility(vm.DuzenleyenVar);

                // The label grid and the value grid share one computed visibility, so they appear
                // or hide together.
                Visibility tevkifat = XamlHelpers.BoolToVisibility(vm.TevkifatGoster);
                TevkifatEtiketIzgarasi.Visibility = tevkifat;
                TevkifatDegerIzgarasi.Visibility = tevkifat;

                // Each balance text gets its brush from KagitFircalari.Bakiye, which is given that
                // balance's own value.
                SonrakiBakiyeMetni.Foreground = KagitFircalari.Bakiye(vm.SonrakiBakiye);
                OncekiBakiyeMetni.Foreground = KagitFircalari.Bakiye(vm.OncekiBakiye);

                Visibility orjGenelToplam = XamlHelpers.BoolToVisibility(vm.OrjGenelToplamGoster);
                OrjGenelToplamEtiketi.Visibility = orjGenelToplam;
                OrjGenelToplamMetni.Visibility = orjGenelToplam;

                // These texts use string-based visibility, so they depend on the text itself
                // rather than on a flag.
                KaynakIrsaliyeMetni.Visibility = XamlHelpers.StringToVisibility(vm.KaynakIrsaliyeText);
                CariNotBandi.Visibility = XamlHelpers.BoolToVisibility(vm.CariNotVar);
                PlasiyerMetni.Visibility = XamlHelpers.StringToVisibility(vm.KartPlasiyer);
                IadeFaturasiRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.IadeFaturasi);
                BaglantiSartiEkleDugmesi.Visibility = XamlHelpers.BoolToVisibility(vm.BaglantiSartiEkleGorunur);
                // The editable button, the read-only text and the missing icon for the return
                // reference each follow a separate flag.
                IadeReferansDugmesi.Visibility = XamlHelpers.BoolToVisibility(vm.IadeReferansDuzenlenebilir);
                IadeReferansSaltMetni.Visibility = XamlHelpers.BoolToVisibility(vm.IadeReferansSalt);
                IadeReferansEksikSimgesi.Visibility = XamlHelpers.BoolToVisibility(vm.IadeReferansEksik);
                GrRozeti.Visibility = XamlHelpers.BoolToVisibility(vm.GrRozetiVar);
            }

            // This runs outside the view-model check because the date comes from the surface
            // itself.
            KunyeTarihMetni.Visibility = XamlHelpers.StringToVisibility(yuzey.KunyeTarih);
        }
    }
}
