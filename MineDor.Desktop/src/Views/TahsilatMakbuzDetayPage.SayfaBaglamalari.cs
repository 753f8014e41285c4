/*
 * Keeps the receipt detail page's controls in step with its view model. Each Invoke method reads
 * one value through a chain of TryGet helpers, passes it to a XamlHelpers conversion, and writes
 * the result onto one or more objNN elements through XamlBindingSetters. The chain starts at
 * dataRoot (the page itself) and goes to its ViewModel; receipt fields go one step further, to
 * ViewModel.Detay. A failed link makes the Invoke method return without touching the UI, so the
 * element keeps whatever it last showed, and a write happens only when the phase argument shares a
 * bit with FazMaskesi. Some elements are driven by two values: obj27, obj33 and obj34 take
 * Visibility from one property and IsEnabled from IslemYapiliyor.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Views
{
    public sealed partial class TahsilatMakbuzDetayPage : Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        #region Bindings (generator tarafından üretilmiştir)

        private partial class TahsilatMakbuzDetayPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ITahsilatMakbuzDetayPage_Bindings
        {
            /// <summary>
            /// Every Invoke method below tests its phase argument against this mask of bits 0, 30
            /// and 31. Because 1 &lt;&lt; 31 is the sign bit of an int, the constant works out to
            /// 0xC0000001, which is -1073741823 as a signed int. Example: phase 1 gives 1 &amp;
            /// mask = 1, so the setter runs. Phase 2 gives 0, so the converted value is computed
            /// and then dropped. Adding a bit here widens the set of phases that write to the UI
            /// for every binding at once.
            /// </summary>
            private const int FazMaskesi = (1 << 0) | (1 << 30) | (1 << 31);

            /// <summary>
            /// Neither src nor data is read here; all setup is left to Initialize, so anything the
            /// bindings need must already be reachable through dataRoot when this is called.
            /// </summary>
            public void Loading(FrameworkElement src, object data)
            {
                Initialize();
            }

            /// <summary>
            /// TryGet_ViewModel_IsLoading: Property ViewModel.IsLoading
            /// </summary>
            private bool TryGet_ViewModel_IsLoading(out bool val)
            {
                // Succeeds only when both the page and its ViewModel are non-null. The value feeds
                // the BoolToVisibility call that sets obj20, the one element bound to IsLoading.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.IsLoading; return true; }
                // The out value is set to default (false) only because an out parameter must be
                // assigned; the Invoke methods return on false without reading it.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel: Property ViewModel
            /// </summary>
            private bool TryGet_ViewModel(out MineDor.Desktop.ViewModels.TahsilatMakbuzDetayViewModel val)
            {
                // Every ViewModel-level getter goes through this link. It succeeds whenever the
                // page is non-null, even if ViewModel itself is null. That is why each caller
                // checks v1 is not null again before reading a property from it.
                if (TryGet_(out var v1) && v1 is not null) { val = v1.ViewModel; return true; }
                // Reached only when dataRoot is null. Returning false here blocks every binding in
                // this class from writing, because every chain runs through this method.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_: Page (fallback dataRoot)
            /// </summary>
            private bool TryGet_(out MineDor.Desktop.Views.TahsilatMakbuzDetayPage val)
            {
                // This link always reports success and returns dataRoot. The ! operator does no
                // run-time check, so a null dataRoot passes through and is stopped by the v1 is
                // not null test in TryGet_ViewModel.
                val = dataRoot!; return true;
            }

            /// <summary>
            /// TryGet_ViewModel_ErrorMessage: Property ViewModel.ErrorMessage
            /// </summary>
            private bool TryGet_ViewModel_ErrorMessage(out string val)
            {
                // Success does not mean ErrorMessage has text. A null or empty string still counts
                // as found and goes on to StringToVisibility for obj21.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.ErrorMessage; return true; }
                // Fails only when the ViewModel is missing, not when the message is null.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_BilgiMesaji: Property ViewModel.BilgiMesaji
            /// </summary>
            private bool TryGet_ViewModel_BilgiMesaji(out string val)
            {
                // BilgiMesaji is handled the same way as ErrorMessage: any string, null included,
                // is passed on to StringToVisibility, which sets obj22.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.BilgiMesaji; return true; }
                // On false, obj22 keeps its current Visibility.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay: Property ViewModel.Detay
            /// </summary>
            private bool TryGet_ViewModel_Detay(out MineDor.Core.Models.TahsilatMakbuzDetay val)
            {
                // Returns the Detay object even when it is null, so success only means a ViewModel
                // exists. The NotNullToVisibility binding depends on this to update obj23, obj24,
                // obj29 and obj30 when Detay is cleared. The Detay.* getters below check for null
                // themselves.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.Detay; return true; }
                // With no ViewModel, the four Detay-dependent containers and every Detay field row
                // stay as they were.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_BaglantiSartiKartGoster: Property ViewModel.BaglantiSartiKartGoster
            /// </summary>
            private bool TryGet_ViewModel_BaglantiSartiKartGoster(out bool val)
            {
                // BaglantiSartiKartGoster is the source for obj25's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.BaglantiSartiKartGoster; return true; }
                // The false default is never used as a value; on false, obj25 is not touched at
                // all.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_EnstrumanListeVar: Property ViewModel.EnstrumanListeVar
            /// </summary>
            private bool TryGet_ViewModel_EnstrumanListeVar(out bool val)
            {
                // EnstrumanListeVar is read only for obj26's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.EnstrumanListeVar; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_KalemEkleGoster: Property ViewModel.KalemEkleGoster
            /// </summary>
            private bool TryGet_ViewModel_KalemEkleGoster(out bool val)
            {
                // KalemEkleGoster controls only obj27's Visibility. The same element's IsEnabled
                // comes from IslemYapiliyor through a separate Invoke method, so the two can
                // change independently.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.KalemEkleGoster; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_IslemYapiliyor: Property ViewModel.IslemYapiliyor
            /// </summary>
            private bool TryGet_ViewModel_IslemYapiliyor(out bool val)
            {
                // IslemYapiliyor is read once per update, but its negation fans out to IsEnabled
                // on three elements: obj27, obj33 and obj34.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.IslemYapiliyor; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_TekCekSenetVar: Property ViewModel.TekCekSenetVar
            /// </summary>
            private bool TryGet_ViewModel_TekCekSenetVar(out bool val)
            {
                // TekCekSenetVar drives obj28's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.TekCekSenetVar; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_PdfYukleniyor: Property ViewModel.PdfYukleniyor
            /// </summary>
            private bool TryGet_ViewModel_PdfYukleniyor(out bool val)
            {
                // PdfYukleniyor has two consumers. One negates it into obj31's IsEnabled; the
                // other converts it into obj38's Visibility. A change refreshes both only if both
                // Invoke methods are called.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.PdfYukleniyor; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_AksiyonBolumGoster: Property ViewModel.AksiyonBolumGoster
            /// </summary>
            private bool TryGet_ViewModel_AksiyonBolumGoster(out bool val)
            {
                // AksiyonBolumGoster is the source for obj32's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.AksiyonBolumGoster; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_TeslimButonGoster: Property ViewModel.TeslimButonGoster
            /// </summary>
            private bool TryGet_ViewModel_TeslimButonGoster(out bool val)
            {
                // TeslimButonGoster sets obj33's Visibility. obj33's enabled state is bound
                // separately, to IslemYapiliyor.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.TeslimButonGoster; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_IptalButonGoster: Property ViewModel.IptalButonGoster
            /// </summary>
            private bool TryGet_ViewModel_IptalButonGoster(out bool val)
            {
                // IptalButonGoster sets obj34's Visibility. Its IsEnabled also comes from
                // IslemYapiliyor.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.IptalButonGoster; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_SilmeEngelGerekceGoster: Property ViewModel.SilmeEngelGerekceGoster
            /// </summary>
            private bool TryGet_ViewModel_SilmeEngelGerekceGoster(out bool val)
            {
                // SilmeEngelGerekceGoster is read for obj35's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.SilmeEngelGerekceGoster; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_Aciklama: Property ViewModel.Detay.Aciklama
            /// </summary>
            private bool TryGet_ViewModel_Detay_Aciklama(out string val)
            {
                // Unlike the ViewModel-level getters, the Detay field getters fail when Detay is
                // null. In that case obj39 is left unchanged, instead of being recomputed from a
                // missing Aciklama.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.Aciklama; return true; }
                // The null default stands for "nothing to read" and is discarded by the caller.
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_ChaTrefno: Property ViewModel.Detay.ChaTrefno
            /// </summary>
            private bool TryGet_ViewModel_Detay_ChaTrefno(out string val)
            {
                // ChaTrefno follows the same Detay rule: a null Detay fails, while a null
                // ChaTrefno on a present Detay still succeeds and reaches obj40's converter.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.ChaTrefno; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_Vade: Property ViewModel.Detay.Vade
            /// </summary>
            private bool TryGet_ViewModel_Detay_Vade(out string val)
            {
                // Vade is read as a string and is used only to decide obj46's Visibility.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.Vade; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_CekSenetNo: Property ViewModel.Detay.CekSenetNo
            /// </summary>
            private bool TryGet_ViewModel_Detay_CekSenetNo(out string val)
            {
                // CekSenetNo feeds obj47 and follows the same null rule as the other Detay
                // strings.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.CekSenetNo; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_Banka: Property ViewModel.Detay.Banka
            /// </summary>
            private bool TryGet_ViewModel_Detay_Banka(out string val)
            {
                // Banka controls obj48's Visibility.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.Banka; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_Sube: Property ViewModel.Detay.Sube
            /// </summary>
            private bool TryGet_ViewModel_Detay_Sube(out string val)
            {
                // Sube controls obj49's Visibility.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.Sube; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_Borclu: Property ViewModel.Detay.Borclu
            /// </summary>
            private bool TryGet_ViewModel_Detay_Borclu(out string val)
            {
                // Borclu controls obj50's Visibility.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.Borclu; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_Kesideyeri: Property ViewModel.Detay.Kesideyeri
            /// </summary>
            private bool TryGet_ViewModel_Detay_Kesideyeri(out string val)
            {
                // Kesideyeri is the last Detay string field bound in this class and controls
                // obj51's Visibility.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.Kesideyeri; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_BaglantiSartiVar: Property ViewModel.BaglantiSartiVar
            /// </summary>
            private bool TryGet_ViewModel_BaglantiSartiVar(out bool val)
            {
                // BaglantiSartiVar is a ViewModel-level flag, so it is read even when Detay is
                // null. It drives obj59.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.BaglantiSartiVar; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_BaglantiSartiAltSatirVar: Property ViewModel.BaglantiSartiAltSatirVar
            /// </summary>
            private bool TryGet_ViewModel_BaglantiSartiAltSatirVar(out bool val)
            {
                // BaglantiSartiAltSatirVar drives obj60's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.BaglantiSartiAltSatirVar; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_BaglantiSartiYok: Property ViewModel.BaglantiSartiYok
            /// </summary>
            private bool TryGet_ViewModel_BaglantiSartiYok(out bool val)
            {
                // BaglantiSartiYok is a separate property, read on its own for obj61. Nothing here
                // derives it from BaglantiSartiVar.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.BaglantiSartiYok; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_BaglantiSartiDuzenlenebilir: Property ViewModel.BaglantiSartiDuzenlenebilir
            /// </summary>
            private bool TryGet_ViewModel_BaglantiSartiDuzenlenebilir(out bool val)
            {
                // BaglantiSartiDuzenlenebilir drives obj62's Visibility.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.BaglantiSartiDuzenlenebilir; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_GrMu: Property ViewModel.Detay.GrMu
            /// </summary>
            private bool TryGet_ViewModel_Detay_GrMu(out bool val)
            {
                // GrMu is a bool on Detay. When Detay is null, this getter fails and obj64 keeps
                // its Visibility, rather than receiving a value converted from the false default.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.GrMu; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_SrmrkKodu: Property ViewModel.Detay.SrmrkKodu
            /// </summary>
            private bool TryGet_ViewModel_Detay_SrmrkKodu(out string val)
            {
                // SrmrkKodu is the Detay string that controls obj65.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.SrmrkKodu; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Detay_SaticiKodu: Property ViewModel.Detay.SaticiKodu
            /// </summary>
            private bool TryGet_ViewModel_Detay_SaticiKodu(out string val)
            {
                // SaticiKodu is the Detay string that controls obj66.
                if (TryGet_ViewModel_Detay(out var v1) && v1 is not null) { val = v1.SaticiKodu; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_TutarSoluk: Property ViewModel.TutarSoluk
            /// </summary>
            private bool TryGet_ViewModel_TutarSoluk(out bool val)
            {
                // TutarSoluk is the only value in this class that is turned into a brush rather
                // than into a Visibility or an IsEnabled flag.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.TutarSoluk; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_MikrodaYokMesaji: Property ViewModel.MikrodaYokMesaji
            /// </summary>
            private bool TryGet_ViewModel_MikrodaYokMesaji(out string val)
            {
                // MikrodaYokMesaji controls obj73's Visibility. As with the other message strings,
                // a null message on a present ViewModel still counts as found.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.MikrodaYokMesaji; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_TeslimRozetiGoster: Property ViewModel.TeslimRozetiGoster
            /// </summary>
            private bool TryGet_ViewModel_TeslimRozetiGoster(out bool val)
            {
                // TeslimRozetiGoster follows the ViewModel-level rule: it fails only when the page
                // or the ViewModel is null.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.TeslimRozetiGoster; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_Iptal: Property ViewModel.Iptal
            /// </summary>
            private bool TryGet_ViewModel_Iptal(out bool val)
            {
                // Iptal is read with the same ViewModel-level null rule as the other flags.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.Iptal; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// TryGet_ViewModel_MikrodaYok: Property ViewModel.MikrodaYok
            /// </summary>
            private bool TryGet_ViewModel_MikrodaYok(out bool val)
            {
                // MikrodaYok is the last getter and follows the same pattern: it fails only when
                // the ViewModel is unreachable.
                if (TryGet_ViewModel(out var v1) && v1 is not null) { val = v1.MikrodaYok; return true; }
                val = default!; return false;
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.IsLoading)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169(int phase)
            {
                // With no ViewModel, the method exits before conversion and obj20 keeps its
                // previous Visibility; no fallback value is applied.
                if (!TryGet_ViewModel_IsLoading(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                // The conversion above always runs once the value is found; only the write is
                // gated. A phase with bit 30 set passes just as bit 0 does.
                if ((phase & FazMaskesi) != 0)
                {
                    // obj20 is the only element bound to IsLoading.
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj20, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.ErrorMessage)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052(int phase)
            {
                // Any ErrorMessage string, null included, reaches StringToVisibility; only a
                // missing ViewModel skips the update of obj21.
                if (!TryGet_ViewModel_ErrorMessage(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj21, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_617203741: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.BilgiMesaji)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_617203741(int phase)
            {
                // BilgiMesaji goes through the same path as ErrorMessage, ending at obj22.
                if (!TryGet_ViewModel_BilgiMesaji(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj22, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_3733118988: MineDor.Desktop.XamlHelpers.NotNullToVisibility(ViewModel.Detay)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_3733118988(int phase)
            {
                // Here Detay itself, null or not, goes to NotNullToVisibility; only a missing
                // ViewModel stops the update.
                if (!TryGet_ViewModel_Detay(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.NotNullToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    // The four writes share one nv0, so obj23, obj24, obj29 and obj30 always end
                    // up with the same Visibility after this runs.
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj23, nv0);
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj24, nv0);
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj29, nv0);
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj30, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3218442420: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.BaglantiSartiKartGoster)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3218442420(int phase)
            {
                // BaglantiSartiKartGoster is converted for obj25; on failure obj25 keeps its last
                // state.
                if (!TryGet_ViewModel_BaglantiSartiKartGoster(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj25, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1354915380: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.EnstrumanListeVar)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1354915380(int phase)
            {
                // EnstrumanListeVar is converted for obj26.
                if (!TryGet_ViewModel_EnstrumanListeVar(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj26, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1285692952: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.KalemEkleGoster)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1285692952(int phase)
            {
                // This method sets only Visibility on obj27; obj27's enabled state is written by
                // the IslemYapiliyor method below.
                if (!TryGet_ViewModel_KalemEkleGoster(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj27, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_Not_1943863203: MineDor.Desktop.XamlHelpers.Not(ViewModel.IslemYapiliyor)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_Not_1943863203(int phase)
            {
                // The value is negated before it is written, so IsEnabled on these controls is the
                // opposite of IslemYapiliyor.
                if (!TryGet_ViewModel_IslemYapiliyor(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.Not(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    // All three IsEnabled writes use the same nv0. obj27, obj33 and obj34 also
                    // have their own Visibility bindings, so whether they are shown and whether
                    // they are enabled are set independently.
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj27, nv0);
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj33, nv0);
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj34, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1884760164: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.TekCekSenetVar)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1884760164(int phase)
            {
                // TekCekSenetVar becomes obj28's Visibility.
                if (!TryGet_ViewModel_TekCekSenetVar(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj28, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_Not_1939368416: MineDor.Desktop.XamlHelpers.Not(ViewModel.PdfYukleniyor)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_Not_1939368416(int phase)
            {
                // First of the two PdfYukleniyor bindings: the value is negated into obj31's
                // IsEnabled.
                if (!TryGet_ViewModel_PdfYukleniyor(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.Not(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj31, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_506954570: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.AksiyonBolumGoster)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_506954570(int phase)
            {
                // AksiyonBolumGoster becomes obj32's Visibility.
                if (!TryGet_ViewModel_AksiyonBolumGoster(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj32, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2960378737: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.TeslimButonGoster)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2960378737(int phase)
            {
                // Sets obj33's Visibility only; obj33's IsEnabled is written by the IslemYapiliyor
                // method.
                if (!TryGet_ViewModel_TeslimButonGoster(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj33, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1752231503: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.IptalButonGoster)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1752231503(int phase)
            {
                // Sets obj34's Visibility from IptalButonGoster; its IsEnabled is also written by
                // the IslemYapiliyor method.
                if (!TryGet_ViewModel_IptalButonGoster(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj34, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_585902718: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.SilmeEngelGerekceGoster)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_585902718(int phase)
            {
                // SilmeEngelGerekceGoster becomes obj35's Visibility.
                if (!TryGet_ViewModel_SilmeEngelGerekceGoster(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj35, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1939368416: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.PdfYukleniyor)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1939368416(int phase)
            {
                // Second PdfYukleniyor binding. The same property read for obj31's IsEnabled is
                // converted here, without negation, for obj38.
                if (!TryGet_ViewModel_PdfYukleniyor(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj38, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3771319684: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.Aciklama)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3771319684(int phase)
            {
                // Reads through Detay. A null Detay returns here, leaving obj39 unchanged, while
                // the NotNullToVisibility binding hides or shows the containers separately.
                if (!TryGet_ViewModel_Detay_Aciklama(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj39, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4265388141: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.ChaTrefno)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4265388141(int phase)
            {
                // ChaTrefno becomes obj40's Visibility, with the same Detay early return.
                if (!TryGet_ViewModel_Detay_ChaTrefno(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj40, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2166530493: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.Vade)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2166530493(int phase)
            {
                // Vade becomes obj46's Visibility.
                if (!TryGet_ViewModel_Detay_Vade(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj46, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1767566826: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.CekSenetNo)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1767566826(int phase)
            {
                // CekSenetNo becomes obj47's Visibility.
                if (!TryGet_ViewModel_Detay_CekSenetNo(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj47, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_242915634: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.Banka)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_242915634(int phase)
            {
                // Banka becomes obj48's Visibility.
                if (!TryGet_ViewModel_Detay_Banka(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj48, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3282017252: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.Sube)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3282017252(int phase)
            {
                // Sube becomes obj49's Visibility.
                if (!TryGet_ViewModel_Detay_Sube(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj49, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2595507042: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.Borclu)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2595507042(int phase)
            {
                // Borclu becomes obj50's Visibility.
                if (!TryGet_ViewModel_Detay_Borclu(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj50, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1397688733: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.Kesideyeri)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1397688733(int phase)
            {
                // Kesideyeri becomes obj51's Visibility; this is the last Detay string row bound
                // here.
                if (!TryGet_ViewModel_Detay_Kesideyeri(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj51, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4040652627: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.BaglantiSartiVar)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4040652627(int phase)
            {
                // BaglantiSartiVar is read at ViewModel level, so obj59 updates even when Detay is
                // null.
                if (!TryGet_ViewModel_BaglantiSartiVar(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj59, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2163498203: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.BaglantiSartiAltSatirVar)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2163498203(int phase)
            {
                // BaglantiSartiAltSatirVar becomes obj60's Visibility.
                if (!TryGet_ViewModel_BaglantiSartiAltSatirVar(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj60, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3045866899: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.BaglantiSartiYok)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3045866899(int phase)
            {
                // BaglantiSartiYok is bound to obj61 by itself, so obj59 and obj61 follow whatever
                // the view model reports for each.
                if (!TryGet_ViewModel_BaglantiSartiYok(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj61, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4012429962: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.BaglantiSartiDuzenlenebilir)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4012429962(int phase)
            {
                // BaglantiSartiDuzenlenebilir becomes obj62's Visibility.
                if (!TryGet_ViewModel_BaglantiSartiDuzenlenebilir(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj62, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_741351242: MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.Detay.GrMu)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_741351242(int phase)
            {
                // GrMu goes through the Detay chain, so with Detay null, obj64 keeps its previous
                // Visibility.
                if (!TryGet_ViewModel_Detay_GrMu(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj64, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3897790551: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.SrmrkKodu)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3897790551(int phase)
            {
                // SrmrkKodu becomes obj65's Visibility.
                if (!TryGet_ViewModel_Detay_SrmrkKodu(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj65, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_277449367: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.Detay.SaticiKodu)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_277449367(int phase)
            {
                // SaticiKodu becomes obj66's Visibility.
                if (!TryGet_ViewModel_Detay_SaticiKodu(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj66, nv0);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_1324866049: MineDor.Desktop.XamlHelpers.MakbuzTutarBrush(ViewModel.TutarSoluk)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_1324866049(int phase)
            {
                // TutarSoluk is passed to MakbuzTutarBrush, and the resulting brush becomes
                // obj72's TextBlock Foreground instead of a Visibility.
                if (!TryGet_ViewModel_TutarSoluk(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.MakbuzTutarBrush(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    // This is the only Foreground write in this class; its setter takes a third
                    // argument, which is passed as null.
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj72, nv0, null);
                }
            }

            /// <summary>
            /// Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1349426246: MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.MikrodaYokMesaji)
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1349426246(int phase)
            {
                // Last binding: MikrodaYokMesaji becomes obj73's Visibility. As with the other
                // message strings, only a missing ViewModel skips the update.
                if (!TryGet_ViewModel_MikrodaYokMesaji(out var v1)) { return; }
                var nv0 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(v1);
                if ((phase & FazMaskesi) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj73, nv0);
                }
            }
        }

        #endregion
    }
}
