#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable 1591
namespace MineDor.Desktop.Views
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_UzunMetinWinRTTypeDetails))]
    public sealed partial class BeyazKagitYuzey : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        private partial class BeyazKagitYuzey_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.BeyazKagitYuzey.IBeyazKagitYuzey_Bindings
        {
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717);
                }
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717);
                }
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4013377717);
                }
            }
            private void Update_Vm_BilgiMesaji(global::System.String obj, global::System.Int32 phase)
            {

                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_MesajToVisibility_2999758208(phase);
                }
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj67, obj, null);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_MesajToVisibility_2999758208(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_MesajToVisibility_2999758208"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_MesajToVisibility_2999758208);
                }
            }
            private void Update_Vm_BelgeAraclariGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1083005248(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1083005248(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1083005248"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1083005248);
                }
            }
            private void Update_Vm_DurumBasarili(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_RozetZemin_3366182709(phase);
                Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Rozet_3366182709(phase);
            }
            private void Update_Vm_RozetNotr(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_RozetZemin_3366182709(phase);
                Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Rozet_3366182709(phase);
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_RozetZemin_3366182709(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_RozetZemin_3366182709"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_RozetZemin_3366182709);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCipCizgi_371857150(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCipCizgi_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCipCizgi_371857150);
                }
            }
            private void Update_Vm_GibNumaraBekleniyorIpucu(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj38, obj, null);
                }
            }
            private void Update_Vm_GibNumaraBekleniyor(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1244465538(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1244465538(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1244465538"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1244465538);
                }
            }
            private void Update_Vm_OnaylaAciklama(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj39, obj, null);
                }
            }
            private void Update_Vm_OnaylaGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_968454170(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_968454170(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_968454170"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_968454170);
                }
            }
            private void Update_Vm_NumaraOnayIpucu(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj40, obj, null);
                }
            }
            private void Update_Vm_NumaraOnayGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3412256613(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3412256613(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3412256613"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3412256613);
                }
            }
            private void Update_Vm_GibGonderIpucu(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj41, obj, null);
                }
            }
            private void Update_Vm_GibGonderGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3979742505(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3979742505(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3979742505"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3979742505);
                }
            }
            private void Update_Vm_GibGonderButonMetni(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj42, obj, null);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj43, obj, null);
                }
            }
            private void Update_Vm_GibGonderEtkin(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj42, obj);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_IsHitTestVisible(obj42, obj);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj43, obj);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_IsHitTestVisible(obj43, obj);
                }
            }
            private void Update_Vm_GibGonderKirmiziGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1903537824(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1903537824(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1903537824"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1903537824);
                }
            }
            private void Update_Vm_GibGonderMaviGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3393932140(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3393932140(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3393932140"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3393932140);
                }
            }
            private void Update_Vm_OnaylaButonMetni(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj44, obj, null);
                }
            }
            private void Update_Vm_OnaylaEtkin(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj44, obj);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_IsHitTestVisible(obj44, obj);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCip_371857150(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCip_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCip_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCip_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_NotrCip_371857150);
                }
            }
            private void Update_Vm_RozetEtiket(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj47, obj, null);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj166, obj, null);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Rozet_3366182709(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Rozet_3366182709"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Rozet_3366182709);
                }
            }
            private void Update_Vm_AksiyonYokMetni(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj48, obj, null);
                }
            }
            private void Update_Vm_AksiyonYokGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2728009241(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2728009241(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2728009241"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2728009241);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_BasariZemin_371857150(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_BasariZemin_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_BasariZemin_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_BasariZemin_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_BasariZemin_371857150);
                }
            }
            private void Update_Vm_MikroyaYazildiUyarisi(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3137035656(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3137035656(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3137035656"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3137035656);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_ElleZemin_371857150(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_ElleZemin_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_ElleZemin_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_ElleZemin_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_ElleZemin_371857150);
                }
            }
            private void Update_Vm_YazilmamisUyariGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1799301332(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1799301332(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1799301332"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1799301332);
                }
            }
            private void Update_Vm_GibSonucBasariGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_793844180(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_793844180(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_793844180"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_793844180);
                }
            }
            private void Update_Vm_GibSonucUyariGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2847399984(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2847399984(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2847399984"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2847399984);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Uyari_371857150);
                }
            }
            private void Update_Vm_GibSonucMesaji(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj54, obj, null);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj55, obj, null);
                }
            }
            private void Update_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Basari_371857150(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Basari_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Basari_371857150);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Basari_371857150"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_Basari_371857150);
                }
            }
            private void Update_Vm_YazilmamisUyariMetni(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj57, obj, null);
                }
            }
            private void Update_Vm_GeriAlinabilir(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj59, obj);
                }
            }
            private void Update_Vm_KaydetOnaylaGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342);
                }
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342);
                }
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342);
                }
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_938485342);
                }
            }
            private void Update_Vm_KollektorVar(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj60, obj);
                }
            }
            private void Update_Vm_KollektorIpucu(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj60, obj, null);
                }
            }
            private void Update_Vm_TopluIskontoVar(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj61, obj);
                }
            }
            private void Update_Vm_TopluIskontoIpucu(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj61, obj, null);
                }
            }
            private void Update_Vm_MaliyetUstuVar(global::System.Boolean obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj62, obj);
                }
            }
            private void Update_Vm_MaliyetUstuIpucu(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj62, obj, null);
                }
            }
            private void Update_Vm_PdfYukleniyor(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3368222051(phase);

                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj65, obj);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3368222051(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3368222051"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3368222051);
                }
            }
            private void Update_Vm_Kaydediliyor(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2964177050(phase);

                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj66, obj);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2964177050(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2964177050"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2964177050);
                }
            }
            private void Update_Vm_DegisiklikBasligi(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj69, obj, null);
                }
            }
            private void Update_Vm_DegisiklikYokGoster(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1884568245(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1884568245(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1884568245"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1884568245);
                }
            }
            private void Update_Vm_DuzenleyenVar(global::System.Boolean obj, global::System.Int32 phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2179242482(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2179242482(global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2179242482"] = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj1_Bindings.InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2179242482);
                }
            }
            private void Update_Vm_DuzenleyenSatirlari(global::System.Collections.Generic.IReadOnlyList<global::System.String> obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj73, obj, null);
                }
            }
            private void Update_Vm_EvrakAciklama(global::System.String obj, global::System.Int32 phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj89, obj, null);
                }
            }
        }
    }
}

#pragma warning restore CS0169
#pragma warning restore CS0414
#pragma warning restore 1591
