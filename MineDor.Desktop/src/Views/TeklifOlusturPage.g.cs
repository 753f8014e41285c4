#pragma warning disable 0436
#pragma warning disable 0105
using System;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Automation.Peers;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Controls.Primitives;
using global::Microsoft.UI.Xaml.Data;
using global::Microsoft.UI.Xaml.Input;
using global::Microsoft.UI.Xaml.Markup;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Navigation;
using global::MineDor.Core.Models;
using global::MineDor.Desktop.Helpers;
using global::MineDor.Desktop.ViewModels;



namespace MineDor.Desktop.Views
{
    /// <summary>
    /// TeklifOlusturPage
    /// </summary>
    public sealed partial class TeklifOlusturPage : global::Microsoft.UI.Xaml.Controls.Page,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class TeklifOlusturPage_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ITeklifOlusturPage_Bindings
        {
            private void Update_(global::MineDor.Desktop.Views.TeklifOlusturPage obj, int phase)
            {
                if((obj != null) && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_ViewModel(obj.ViewModel, phase);
                }
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3184682098(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3039480283(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1613690685(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2344316857(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2378836036(phase);
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_182332881(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_619247150(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2618015325(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1188653430(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3855073429(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_406008906(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3831277148(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2767921301(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3851898403(phase);
                Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3851898403(phase);
                Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3851898403(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1983807193(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3733276659(phase);
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3733276659(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2692205184(phase);
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3063987975(phase);
                CompleteUpdate(phase);
            }

            // Update methods for each path node used in binding steps.
            private void Update_ViewModel(global::MineDor.Desktop.ViewModels.TeklifOlusturViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel(obj);
                if(obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_MesajVar(obj.MesajVar, phase);
                        Update_ViewModel_Mesaj(obj.Mesaj, phase);
                        Update_ViewModel_CariSecildi(obj.CariSecildi, phase);
                        Update_ViewModel_CariOneriKutusuAcik(obj.CariOneriKutusuAcik, phase);
                        Update_ViewModel_IskontoVar(obj.IskontoVar, phase);
                        Update_ViewModel_GenelToplamText(obj.GenelToplamText, phase);
                        Update_ViewModel_KdvToplamText(obj.KdvToplamText, phase);
                        Update_ViewModel_IskontoToplamText(obj.IskontoToplamText, phase);
                        Update_ViewModel_AraToplamText(obj.AraToplamText, phase);
                        Update_ViewModel_CariOneriBekleniyor(obj.CariOneriBekleniyor, phase);
                        Update_ViewModel_CariSonucYok(obj.CariSonucYok, phase);
                        Update_ViewModel_CariSonuclar(obj.CariSonuclar, phase);
                        Update_ViewModel_StokEkleIpucu(obj.StokEkleIpucu, phase);
                        Update_ViewModel_StokQuery(obj.StokQuery, phase);
                        Update_ViewModel_StokSonuclar(obj.StokSonuclar, phase);
                        Update_ViewModel_SadeceStoktakiler(obj.SadeceStoktakiler, phase);
                        Update_ViewModel_StoklarYenileniyor(obj.StoklarYenileniyor, phase);
                        Update_ViewModel_Satirlar(obj.Satirlar, phase);
                        Update_ViewModel_SatirVar(obj.SatirVar, phase);
                        Update_ViewModel_SeciliCariGr(obj.SeciliCariGr, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_CariTemizleCommand(obj.CariTemizleCommand, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Baglanti(obj.Baglanti, phase);
                        Update_ViewModel_SeciliCariPlasiyerMetni(obj.SeciliCariPlasiyerMetni, phase);
                        Update_ViewModel_SeciliCariPlasiyerVar(obj.SeciliCariPlasiyerVar, phase);
                        Update_ViewModel_SeciliCariAyracVar(obj.SeciliCariAyracVar, phase);
                        Update_ViewModel_SeciliCariBakiyeMetni(obj.SeciliCariBakiyeMetni, phase);
                        Update_ViewModel_SeciliCariBakiyeDurumu(obj.SeciliCariBakiyeDurumu, phase);
                        Update_ViewModel_SeciliCariBakiyeVar(obj.SeciliCariBakiyeVar, phase);
                        Update_ViewModel_SeciliCariAd(obj.SeciliCariAd, phase);
                        Update_ViewModel_CariOnceUyarisi(obj.CariOnceUyarisi, phase);
                        Update_ViewModel_CariQuery(obj.CariQuery, phase);
                        Update_ViewModel_CariAraniyor(obj.CariAraniyor, phase);
                        Update_ViewModel_OdemeSekli(obj.OdemeSekli, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_OdemeSekliOnerileri(obj.OdemeSekliOnerileri, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_EvrakNotu(obj.EvrakNotu, phase);
                        Update_ViewModel_KollektorVar(obj.KollektorVar, phase);
                        Update_ViewModel_KollektorIpucu(obj.KollektorIpucu, phase);
                        Update_ViewModel_TopluIskontoVar(obj.TopluIskontoVar, phase);
                        Update_ViewModel_TopluIskontoIpucu(obj.TopluIskontoIpucu, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_KaydetCommand(obj.KaydetCommand, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Kaydediliyor(obj.Kaydediliyor, phase);
                        Update_ViewModel_EkranBaslik(obj.EkranBaslik, phase);
                        Update_ViewModel_EvrakNoVar(obj.EvrakNoVar, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_TeklifiSilCommand(obj.TeklifiSilCommand, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_DuzenlemeModu(obj.DuzenlemeModu, phase);
                        Update_ViewModel_DuzenlenenEvrakNo(obj.DuzenlenenEvrakNo, phase);
                    }
                }
            }
            private void Update_ViewModel_MesajVar(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(obj28, obj);
                }
            }
            private void Update_ViewModel_Mesaj(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(obj28, obj, null);
                }
            }
            private void Update_ViewModel_CariSecildi(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037(phase);

                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj43, obj);

                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj45, obj);

                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj47, obj);

                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj122, obj);

                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj123, obj);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037"] = Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037;
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037"] = Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037;
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037"] = Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2257823037;
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037;
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2257823037;
                }
            }
            private void Update_ViewModel_CariOneriKutusuAcik(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3184682098(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3184682098(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3184682098"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3184682098;
                }
            }
            private void Update_ViewModel_IskontoVar(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3039480283(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3039480283(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3039480283"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3039480283;
                }
            }
            private void Update_ViewModel_GenelToplamText(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj33, obj, null);
                }
            }
            private void Update_ViewModel_KdvToplamText(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj34, obj, null);
                }
            }
            private void Update_ViewModel_IskontoToplamText(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj35, obj, null);
                }
            }
            private void Update_ViewModel_AraToplamText(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj36, obj, null);
                }
            }
            private void Update_ViewModel_CariOneriBekleniyor(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1613690685(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1613690685(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1613690685"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1613690685;
                }
            }
            private void Update_ViewModel_CariSonucYok(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2344316857(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2344316857(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2344316857"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2344316857;
                }
            }
            private void Update_ViewModel_CariSonuclar(BulkObservableCollection<global::MineDor.Core.Models.PosCariArama> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_CariSonuclar(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj39, obj, null);
                }
            }
            private void Update_ViewModel_StokEkleIpucu(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_PlaceholderText(obj43, obj, null);
                }
            }
            private void Update_ViewModel_StokQuery(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj43, obj, null);
                }
            }
            private void Update_ViewModel_StokSonuclar(BulkObservableCollection<global::MineDor.Core.Models.Stok> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_StokSonuclar(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj44, obj, null);
                }
            }
            private void Update_ViewModel_SadeceStoktakiler(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj45, new bool?(obj), null);
                }
            }
            private void Update_ViewModel_StoklarYenileniyor(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2378836036(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2378836036(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2378836036"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2378836036;
                }
            }
            private void Update_ViewModel_Satirlar(global::MineDor.Desktop.ViewModels.TeklifSatirGirdiCollection obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_Satirlar(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj47, obj, null);
                }
            }
            private void Update_ViewModel_SatirVar(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_182332881(phase);

                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj131, obj);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_182332881(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_182332881"] = Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_182332881;
                }
            }
            private void Update_ViewModel_SeciliCariGr(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_619247150(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_619247150(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_619247150"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_619247150;
                }
            }
            private void Update_ViewModel_CariTemizleCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj107, obj, null);
                }
            }
            private void Update_ViewModel_Baglanti(global::MineDor.Desktop.ViewModels.BaglantiNotuGorunum obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_Baglanti(obj);
                if(obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Baglanti_Var(obj.Var, phase);
                        Update_ViewModel_Baglanti_TogleMetni(obj.TogleMetni, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Baglanti_GenisletCommand(obj.GenisletCommand, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ViewModel_Baglanti_Kisaltildi(obj.Kisaltildi, phase);
                        Update_ViewModel_Baglanti_Metin(obj.Metin, phase);
                    }
                }
            }
            private void Update_ViewModel_Baglanti_Var(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2618015325(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2618015325(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2618015325"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2618015325;
                }
            }
            private void Update_ViewModel_Baglanti_TogleMetni(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj110, obj, null);
                }
            }
            private void Update_ViewModel_Baglanti_GenisletCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj110, obj, null);
                }
            }
            private void Update_ViewModel_Baglanti_Kisaltildi(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1188653430(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1188653430(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1188653430"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1188653430;
                }
            }
            private void Update_ViewModel_Baglanti_Metin(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj111, obj, null);
                }
            }
            private void Update_ViewModel_SeciliCariPlasiyerMetni(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj112, obj, null);
                }
            }
            private void Update_ViewModel_SeciliCariPlasiyerVar(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3855073429(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3855073429(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3855073429"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3855073429;
                }
            }
            private void Update_ViewModel_SeciliCariAyracVar(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_406008906(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_406008906(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_406008906"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_406008906;
                }
            }
            private void Update_ViewModel_SeciliCariBakiyeMetni(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj114, obj, null);
                }
            }
            private void Update_ViewModel_SeciliCariBakiyeDurumu(global::MineDor.Core.Models.BakiyeDurumu obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3831277148(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3831277148(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3831277148"] = Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3831277148;
                }
            }
            private void Update_ViewModel_SeciliCariBakiyeVar(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2767921301(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2767921301(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2767921301"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2767921301;
                }
            }
            private void Update_ViewModel_SeciliCariAd(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj115, obj, null);
                }
            }
            private void Update_ViewModel_CariOnceUyarisi(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3851898403(phase);
                Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3851898403(phase);
                Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3851898403(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3851898403(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3851898403"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3851898403;
                }
            }
            private void Update_ViewModel_CariQuery(global::System.String obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj118, obj, null);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3851898403(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3851898403"] = Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3851898403;
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3851898403(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3851898403"] = Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3851898403;
                }
            }
            private void Update_ViewModel_CariAraniyor(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1983807193(phase);

                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj120, obj);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1983807193(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1983807193"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1983807193;
                }
            }
        };
    }
}
