#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_VadeDetayPageWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    public sealed partial class TahsilatMakbuzDetayPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class TahsilatMakbuzDetayPage_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ITahsilatMakbuzDetayPage_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3256527967(int phase)
            {
                string p0;
                if (!TryGet_Kalem_Kesideyeri(out p0)) 
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility p1 = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj10, p1);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3402685252(int phase)
            {
                bool p0;
                if (!TryGet_SilGoster(out p0)) 
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility p1 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj11, p1);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3527183278(int phase)
            {
                bool p0;
                if (!TryGet_DuzeltGoster(out p0)) 
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility p1 = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj12, p1);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> delegates = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate d in delegates.Values)
                {
                    d(phase);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_(global::MineDor.Desktop.ViewModels.MakbuzKalemGoruntu obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        this.Update_Kalem(obj.Kalem, phase);
                        this.Update_SilGoster(obj.SilGoster, phase);
                        this.Update_DuzeltGoster(obj.DuzeltGoster, phase);
                    }
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj11, obj, null);
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj12, obj, null);
                }
                this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4147748607(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3832013498(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1841156486(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_968268388(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2829926166(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3256527967(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3402685252(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3527183278(phase);
                CompleteUpdate(phase);
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem(global::MineDor.Core.Models.TahsilatMakbuzKalem obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        this.Update_Kalem_KartBaslik(obj.KartBaslik, phase);
                        this.Update_Kalem_Vade(obj.Vade, phase);
                        this.Update_Kalem_CekSenetNo(obj.CekSenetNo, phase);
                        this.Update_Kalem_Banka(obj.Banka, phase);
                        this.Update_Kalem_Sube(obj.Sube, phase);
                        this.Update_Kalem_Borclu(obj.Borclu, phase);
                        this.Update_Kalem_Kesideyeri(obj.Kesideyeri, phase);
                        this.Update_Kalem_BankaEtiket(obj.BankaEtiket, phase);
                    }
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_KartBaslik(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj4, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_Vade(string obj, int phase)
            {
                if (obj != null)
                {
                    this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4147748607(phase);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj19, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4147748607(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_4147748607"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4147748607;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_CekSenetNo(string obj, int phase)
            {
                if (obj != null)
                {
                    this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3832013498(phase);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj18, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3832013498(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_3832013498"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3832013498;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_Banka(string obj, int phase)
            {
                if (obj != null)
                {
                    this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1841156486(phase);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj17, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1841156486(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_1841156486"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1841156486;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_Sube(string obj, int phase)
            {
                if (obj != null)
                {
                    this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_968268388(phase);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj15, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_968268388(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_968268388"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_968268388;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_Borclu(string obj, int phase)
            {
                if (obj != null)
                {
                    this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2829926166(phase);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj14, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2829926166(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_2829926166"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2829926166;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_Kesideyeri(string obj, int phase)
            {
                if (obj != null)
                {
                    this.Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3256527967(phase);
                }
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj13, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3256527967(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_3256527967"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3256527967;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_SilGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3402685252(phase);
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3402685252(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3402685252"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3402685252;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_DuzeltGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3527183278(phase);
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3527183278(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3527183278"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3527183278;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private void Update_Kalem_BankaEtiket(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj16, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class TahsilatMakbuzDetayPage_obj3_BindingsTracking
            {
                private global::System.WeakReference<TahsilatMakbuzDetayPage_obj3_Bindings> weakRefToBindingObj; 

                public TahsilatMakbuzDetayPage_obj3_BindingsTracking(TahsilatMakbuzDetayPage_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<TahsilatMakbuzDetayPage_obj3_Bindings>(obj);
                }

                public TahsilatMakbuzDetayPage_obj3_Bindings TryGetBindingObject()
                {
                    TahsilatMakbuzDetayPage_obj3_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }

                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                }
            }
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private partial class TahsilatMakbuzDetayPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ITahsilatMakbuzDetayPage_Bindings
        {
            private TahsilatMakbuzDetayPage dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj20;
            private global::Microsoft.UI.Xaml.Controls.Border obj21;
            private global::Microsoft.UI.Xaml.Controls.Border obj22;
            private global::Microsoft.UI.Xaml.Controls.Border obj23;
            private global::Microsoft.UI.Xaml.Controls.Border obj24;
            private global::Microsoft.UI.Xaml.Controls.Border obj25;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj26;
            private global::Microsoft.UI.Xaml.Controls.Button obj27;
            private global::Microsoft.UI.Xaml.Controls.Border obj28;
            private global::Microsoft.UI.Xaml.Controls.Border obj29;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj30;
            private global::Microsoft.UI.Xaml.Controls.Button obj31;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj32;
            private global::Microsoft.UI.Xaml.Controls.Button obj33;
            private global::Microsoft.UI.Xaml.Controls.Button obj34;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj35;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj36;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj37;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj38;
            private global::Microsoft.UI.Xaml.Controls.Grid obj39;
            private global::Microsoft.UI.Xaml.Controls.Grid obj40;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj41;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj43;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj44;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj45;
            private global::Microsoft.UI.Xaml.Controls.Grid obj46;
            private global::Microsoft.UI.Xaml.Controls.Grid obj47;
            private global::Microsoft.UI.Xaml.Controls.Grid obj48;
            private global::Microsoft.UI.Xaml.Controls.Grid obj49;
            private global::Microsoft.UI.Xaml.Controls.Grid obj50;
            private global::Microsoft.UI.Xaml.Controls.Grid obj51;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj52;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj53;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj54;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj55;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj56;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj57;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj58;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj59;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj60;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj61;
            private global::Microsoft.UI.Xaml.Controls.Button obj62;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj63;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj64;
            private global::Microsoft.UI.Xaml.Controls.Grid obj65;
            private global::Microsoft.UI.Xaml.Controls.Grid obj66;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj67;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj68;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj69;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj70;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj71;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj72;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj73;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj74;
            private global::Microsoft.UI.Xaml.Documents.Run obj75;
            private global::Microsoft.UI.Xaml.Documents.Run obj76;
            private global::Microsoft.UI.Xaml.Controls.Border obj77;
            private global::Microsoft.UI.Xaml.Controls.Border obj78;
            private global::Microsoft.UI.Xaml.Controls.Border obj79;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj80;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj81;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj82;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj83;
            private TahsilatMakbuzDetayPage_obj1_BindingsTracking bindingsTracking;

            private class TahsilatMakbuzDetayPage_obj1_BindingsTracking
            {
                private global::System.WeakReference<TahsilatMakbuzDetayPage_obj1_Bindings> weakRefToBindingObj;

                public TahsilatMakbuzDetayPage_obj1_BindingsTracking(TahsilatMakbuzDetayPage_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<TahsilatMakbuzDetayPage_obj1_Bindings>(obj);
                }

                public TahsilatMakbuzDetayPage_obj1_Bindings TryGetBindingObject()
                {
                    TahsilatMakbuzDetayPage_obj1_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            bindingObject = null;
                            ReleaseAllListeners();
                        }
                    }

                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    
                }
            }

            private delegate void InvokeFunctionDelegate(int phase);
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public TahsilatMakbuzDetayPage_obj1_Bindings()
            {
                bindingsTracking = new TahsilatMakbuzDetayPage_obj1_BindingsTracking(this);
            }

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    default:
                        break;
                    case 20:
                        this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 21:
                        this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 22:
                        this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 23:
                        this.obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 24:
                        this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 25:
                        this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 26:
                        this.obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 27:
                        this.obj27 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 28:
                        this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 29:
                        this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 30:
                        this.obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 31:
                        this.obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 32:
                        this.obj32 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 33:
                        this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 34:
                        this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 35:
                        this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 36:
                        this.obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 37:
                        this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 38:
                        this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 39:
                        this.obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 40:
                        this.obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 41:
                        this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 42:
                        this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 43:
                        this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 44:
                        this.obj44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 45:
                        this.obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 46:
                        this.obj46 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 47:
                        this.obj47 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 48:
                        this.obj48 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 49:
                        this.obj49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 50:
                        this.obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 51:
                        this.obj51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 52:
                        this.obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 53:
                        this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 54:
                        this.obj54 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 55:
                        this.obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 56:
                        this.obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 57:
                        this.obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 58:
                        this.obj58 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 59:
                        this.obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 60:
                        this.obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 61:
                        this.obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 62:
                        this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 63:
                        this.obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 64:
                        this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 65:
                        this.obj65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 66:
                        this.obj66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 67:
                        this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 68:
                        this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 69:
                        this.obj69 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 70:
                        this.obj70 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 71:
                        this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 72:
                        this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 73:
                        this.obj73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 74:
                        this.obj74 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 75:
                        this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 76:
                        this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 77:
                        this.obj77 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 78:
                        this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 79:
                        this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 80:
                        this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 81:
                        this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 82:
                        this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 83:
                        this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage>(newDataRoot);
                    return true;
                }
                return false;
            }

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }
        }
    }
}

#pragma warning restore 1591
