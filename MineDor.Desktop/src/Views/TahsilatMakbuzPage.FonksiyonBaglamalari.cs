using System;
using Microsoft.UI.Xaml.Data;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class TahsilatMakbuzPage : Microsoft.UI.Xaml.Controls.Page, Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
    [System.Diagnostics.DebuggerNonUserCode]
    private partial class TahsilatMakbuzPage_obj1_Bindings : Microsoft.UI.Xaml.Markup.IComponentConnector, TahsilatMakbuzPage.ITahsilatMakbuzPage_Bindings
    {
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3727124527(int phase)
        {
            if (!TryGet_Teslim_BosMu(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj47, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736317945(int phase)
        {
            if (!TryGet_Teslim_IsLoading(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj48, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3238705815(int phase)
        {
            if (!TryGet_Teslim_SonSayfa(out var result)) { return; }
            var output = XamlHelpers.InverseBoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj49, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_304605520(int phase)
        {
            if (!TryGet_Teslim_SayfaYukleniyor(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj50, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3466836789(int phase)
        {
            if (!TryGet_Teslim_ToplamMetni(out var result)) { return; }
            var output = XamlHelpers.StringToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj51, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_671766494(int phase)
        {
            if (!TryGet_Teslim_PlasiyerDokumGoster(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj58, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NetNakitBrush_235507613(int phase)
        {
            if (!TryGet_Teslim_Kasam_NetNakit(out var result)) { return; }
            var output = XamlHelpers.NetNakitBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj66, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2658122708(int phase)
        {
            if (!TryGet_Kes_CariSecildi(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj68, output);
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj94, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1938887657(int phase)
        {
            if (!TryGet_Kes_OneriDolduruldu(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj69, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_1700097453(int phase)
        {
            if (!TryGet_Kes_TutarHatali(out var result)) { return; }
            var output = XamlHelpers.HataKenarBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(obj70, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1672135800(int phase)
        {
            if (!TryGet_Kes_NakitDegil(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj71, output);
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj73, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_611517295(int phase)
        {
            if (!TryGet_Kes_CekMi(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj72, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2652752254(int phase)
        {
            if (!TryGet_Kes_DogrulamaHatasi(out var result)) { return; }
            var output = XamlHelpers.StringToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj74, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1910413462(int phase)
        {
            if (!TryGet_Kes_TemizleButonGoster(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj75, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_OdemeAlBrush_3211739819(int phase)
        {
            if (!TryGet_Kes_FormGecerli(out var result)) { return; }
            var output = XamlHelpers.OdemeAlBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Background(obj76, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_Not_2787183595(int phase)
        {
            if (!TryGet_Kes_Kesiliyor(out var result)) { return; }
            var output = XamlHelpers.Not(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj76, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3623354512(int phase)
        {
            if (!TryGet_Kes_TemizleVurgula(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj78, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3623354512(int phase)
        {
            if (!TryGet_Kes_TemizleVurgula(out var result)) { return; }
            var output = XamlHelpers.InverseBoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj79, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_OneriDugmeFircasi_1938887657(int phase)
        {
            if (!TryGet_Kes_OneriDolduruldu(out var result)) { return; }
            var output = XamlHelpers.OneriDugmeFircasi(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Background(obj82, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2807390794(int phase)
        {
            if (!TryGet_Kes_KalemlerVar(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj83, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_988591646(int phase)
        {
            if (!TryGet_Kes_CekNoUyari(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj90, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_503459378(int phase)
        {
            if (!TryGet_Kes_BankaHatali(out var result)) { return; }
            var output = XamlHelpers.HataKenarBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(obj92, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_CountToVisibility_3304870116(int phase)
        {
            if (!TryGet_Kes_BankaOnerileri_Count(out var result)) { return; }
            var output = XamlHelpers.CountToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj93, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_7440604(int phase)
        {
            if (!TryGet_Kes_BorcluHatali(out var result)) { return; }
            var output = XamlHelpers.HataKenarBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(obj95, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1735897958(int phase)
        {
            if (!TryGet_Kes_BorcluUcuncuMu(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj95, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_1735897958(int phase)
        {
            if (!TryGet_Kes_BorcluUcuncuMu(out var result)) { return; }
            var output = XamlHelpers.InverseBoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj96, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_788779222(int phase)
        {
            if (!TryGet_Kes_VadeGecmisUyari(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj100, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_4152030236(int phase)
        {
            if (!TryGet_Kes_VadeKenarHatali(out var result)) { return; }
            var output = XamlHelpers.HataKenarBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(obj101, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_160886019(int phase)
        {
            if (!TryGet_Kes_VadeGecerli(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj105, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_3359969650(int phase)
        {
            if (!TryGet_Kes_CariHatali(out var result)) { return; }
            var output = XamlHelpers.HataKenarBrush(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(obj110, output, null);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_CountToVisibility_1576119608(int phase)
        {
            if (!TryGet_Kes_CariOnerileri_Count(out var result)) { return; }
            var output = XamlHelpers.CountToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj111, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1607831451(int phase)
        {
            if (!TryGet_Kes_CariBulunamadi(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj112, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_502436952(int phase)
        {
            if (!TryGet_BildirimYetkisi(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj118, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1827334072(int phase)
        {
            if (!TryGet_Bildirim_ZilRozetGorunur(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj119, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3762543236(int phase)
        {
            if (!TryGet_Bildirim_KayitYok(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj123, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293092264(int phase)
        {
            if (!TryGet_Bildirim_BayatUyari(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj124, output);
            }
        }
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4087087781(int phase)
        {
            if (!TryGet_Bildirim_HataGorunur(out var result)) { return; }
            var output = XamlHelpers.BoolToVisibility(result);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj125, output);
            }
        }
        private void CompleteUpdate(int phase)
        {
            var pending = PendingFunctionBindings;
            PendingFunctionBindings = [];
            foreach (var item in pending.Values)
            {
                item(phase);
            }
        }

        private void Update_(MineDor.Desktop.Views.TahsilatMakbuzPage obj, int phase)
        {
            if (obj != null)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Teslim(obj.Teslim, phase);
                    Update_Kes(obj.Kes, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_BildirimYetkisi(obj.BildirimYetkisi, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Bildirim(obj.Bildirim, phase);
                }
            }
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4125087001(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1492337786(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_227304452(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3266056380(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3372391234(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3727124527(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736317945(phase);
            Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3238705815(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_304605520(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3466836789(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_671766494(phase);
            Update_MineDor_Desktop_XamlHelpers_M_NetNakitBrush_235507613(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2658122708(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1938887657(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_1700097453(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1672135800(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_611517295(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2652752254(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1910413462(phase);
            Update_MineDor_Desktop_XamlHelpers_M_OdemeAlBrush_3211739819(phase);
            Update_MineDor_Desktop_XamlHelpers_M_Not_2787183595(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3623354512(phase);
            Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3623354512(phase);
            Update_MineDor_Desktop_XamlHelpers_M_OneriDugmeFircasi_1938887657(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2807390794(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_988591646(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_503459378(phase);
            Update_MineDor_Desktop_XamlHelpers_M_CountToVisibility_3304870116(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_7440604(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1735897958(phase);
            Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_1735897958(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_788779222(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_4152030236(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_160886019(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataKenarBrush_3359969650(phase);
            Update_MineDor_Desktop_XamlHelpers_M_CountToVisibility_1576119608(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1607831451(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_502436952(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1827334072(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3762543236(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293092264(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4087087781(phase);
            CompleteUpdate(phase);
        }
        private void Update_Teslim(global::MineDor.Desktop.ViewModels.TeslimTakibiViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_Teslim(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Teslim_KasamVar(obj.KasamVar, phase);
                    Update_Teslim_KasaHata(obj.KasaHata, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_Teslim_KasaYukleCommand(obj.KasaYukleCommand, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Teslim_KasaHataVar(obj.KasaHataVar, phase);
                    Update_Teslim_KasaBekliyor(obj.KasaBekliyor, phase);
                    Update_Teslim_ErrorMessage(obj.ErrorMessage, phase);
                    Update_Teslim_YenilemeHatasi(obj.YenilemeHatasi, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_Teslim_YenileCommand(obj.YenileCommand, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Teslim_BayatUyari(obj.BayatUyari, phase);
                    Update_Teslim_Kayitlar(obj.Kayitlar, phase);
                    Update_Teslim_BosMu(obj.BosMu, phase);
                    Update_Teslim_IsLoading(obj.IsLoading, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_Teslim_DahaFazlaCommand(obj.DahaFazlaCommand, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_Teslim_SonSayfa(obj.SonSayfa, phase);
                    Update_Teslim_SayfaYukleniyor(obj.SayfaYukleniyor, phase);
                    Update_Teslim_ToplamMetni(obj.ToplamMetni, phase);
                    Update_Teslim_TeslimBekleyen(obj.TeslimBekleyen, phase);
                    Update_Teslim_TeslimEdildi(obj.TeslimEdildi, phase);
                    Update_Teslim_TipNakit(obj.TipNakit, phase);
                    Update_Teslim_TipCek(obj.TipCek, phase);
                    Update_Teslim_TipSenet(obj.TipSenet, phase);
                    Update_Teslim_PlasiyerDokumGoster(obj.PlasiyerDokumGoster, phase);
                    Update_Teslim_Plasiyerler(obj.Plasiyerler, phase);
                    Update_Teslim_Kasam(obj.Kasam, phase);
                }
            }
        }
        private void Update_Teslim_KasamVar(global::System.Boolean obj, int phase)
        {
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4125087001(phase);
        }
        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4125087001(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4125087001"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4125087001;
            }
        }
        private void Update_Teslim_KasaHata(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_MineDor_Desktop_Controls_HataSeridi_Mesaj(obj41, obj, null);
            }
        }
        private void Update_Teslim_KasaYukleCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_MineDor_Desktop_Controls_HataSeridi_TekrarCommand(obj41, obj, null);
            }
        }
        private void Update_Teslim_KasaHataVar(global::System.Boolean obj, int phase)
        {
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1492337786(phase);
        }
        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1492337786(int phase)
        {
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1492337786"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1492337786;
            }
        }
        private void Update_Teslim_KasaBekliyor(global::System.Boolean obj, int phase)
        {
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_227304452(phase);
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj42, obj);
            }
        }
    }
}
