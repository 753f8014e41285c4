#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// CariDetayPage
    /// </summary>
    public sealed partial class CariDetayPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CariDetayPage_obj28_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICariDetayPage_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);
            
            private bool TryGet_Hareket_FiyatFarkiMi( out bool val)
            {
                global::MineDor.Core.Models.CariHareket nonNullableValRoot;
                if ( TryGet_Hareket(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.FiyatFarkiMi;
                    return true;
                }
                else
                {
                    val = false;
                    return false;
                }
            }

            private bool TryGet_Hareket( out global::MineDor.Core.Models.CariHareket val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel nonNullableValRoot;
                if ( TryGet_(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.Hareket;
                    return true;
                }
                else
                {
                    val = null;
                    return false;
                }
            }

            private bool TryGet_( out global::MineDor.Desktop.ViewModels.HareketRowViewModel val)
            {
                val = dataRoot;
                return true;
            }

            private bool TryGet_Hareket_Taslak( out bool val)
            {
                global::MineDor.Core.Models.CariHareket nonNullableValRoot;
                if ( TryGet_Hareket(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.Taslak;
                    return true;
                }
                else
                {
                    val = false;
                    return false;
                }
            }

            private bool TryGet_GelenTaslakMi( out bool val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel nonNullableValRoot;
                if ( TryGet_(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.GelenTaslakMi;
                    return true;
                }
                else
                {
                    val = false;
                    return false;
                }
            }

            private bool TryGet_Hareket_BekleyenIrsaliyeMi( out bool val)
            {
                global::MineDor.Core.Models.CariHareket nonNullableValRoot;
                if ( TryGet_Hareket(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.BekleyenIrsaliyeMi;
                    return true;
                }
                else
                {
                    val = false;
                    return false;
                }
            }

            private bool TryGet_Hareket_BekleyenIadeMi( out bool val)
            {
                global::MineDor.Core.Models.CariHareket nonNullableValRoot;
                if ( TryGet_Hareket(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.BekleyenIadeMi;
                    return true;
                }
                else
                {
                    val = false;
                    return false;
                }
            }

            private bool TryGet_DevirGeriVar( out bool val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel nonNullableValRoot;
                if ( TryGet_(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.DevirGeriVar;
                    return true;
                }
                else
                {
                    val = false;
                    return false;
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1574263791(int phase)
            {
                bool exprVal;
                if ( ! TryGet_Hareket_FiyatFarkiMi(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.BoolToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj29, resultVal);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2581190199(int phase)
            {
                bool exprVal;
                if ( ! TryGet_Hareket_Taslak(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.BoolToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj30, resultVal);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_336932533(int phase)
            {
                bool exprVal;
                if ( ! TryGet_GelenTaslakMi(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.BoolToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj31, resultVal);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3754128490(int phase)
            {
                bool exprVal;
                if ( ! TryGet_Hareket_BekleyenIrsaliyeMi(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.BoolToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj32, resultVal);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4493041(int phase)
            {
                bool exprVal;
                if ( ! TryGet_Hareket_BekleyenIadeMi(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.BoolToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj33, resultVal);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1648327232(int phase)
            {
                bool exprVal;
                if ( ! TryGet_DevirGeriVar(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.BoolToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj34, resultVal);
                }
            }

            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> invokeFunctions = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach( InvokeFunctionDelegate invokeFunction in invokeFunctions.Values)
                {
                    invokeFunction(phase);
                }
            }
            private void Update_( global::MineDor.Desktop.ViewModels.HareketRowViewModel obj, int phase)
            {
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_Hareket( obj.Hareket, phase);
                    Update_GelenTaslakMi( obj.GelenTaslakMi, phase);
                    Update_DevirGeriKomut( obj.DevirGeriKomut, phase);
                    Update_DevirGeriVar( obj.DevirGeriVar, phase);
                    Update_DevirGeriIpucu( obj.DevirGeriIpucu, phase);
                    Update_DevirGeriEtiket( obj.DevirGeriEtiket, phase);
                }
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1574263791(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2581190199(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_336932533(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3754128490(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4493041(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1648327232(phase);
                CompleteUpdate(phase);
            }
            private void Update_Hareket( global::MineDor.Core.Models.CariHareket obj, int phase)
            {
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_Hareket_FiyatFarkiMi( obj.FiyatFarkiMi, phase);
                    Update_Hareket_Taslak( obj.Taslak, phase);
                    Update_Hareket_BekleyenIrsaliyeMi( obj.BekleyenIrsaliyeMi, phase);
                    Update_Hareket_BekleyenIadeMi( obj.BekleyenIadeMi, phase);
                }
            }
            private void Update_Hareket_FiyatFarkiMi( bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1574263791(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1574263791(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1574263791"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1574263791);
                }
            }
            private void Update_Hareket_Taslak( bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2581190199(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2581190199(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2581190199"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2581190199);
                }
            }
            private void Update_GelenTaslakMi( bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_336932533(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_336932533(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_336932533"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_336932533);
                }
            }
            private void Update_Hareket_BekleyenIrsaliyeMi( bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3754128490(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3754128490(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3754128490"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3754128490);
                }
            }
            private void Update_Hareket_BekleyenIadeMi( bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4493041(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4493041(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4493041"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4493041);
                }
            }
            private void Update_DevirGeriKomut( global::System.Windows.Input.ICommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj34, obj, null);
                }
            }
            private void Update_DevirGeriVar( bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1648327232(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1648327232(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1648327232"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1648327232);
                }
            }
            private void Update_DevirGeriIpucu( string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj34, obj, null);
                }
            }
            private void Update_DevirGeriEtiket( string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj35, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CariDetayPage_obj28_BindingsTracking
            {
                private global::System.WeakReference<CariDetayPage_obj28_Bindings> weakRefToBindingObj;
                public CariDetayPage_obj28_BindingsTracking(global::MineDor.Desktop.Views.CariDetayPage.CariDetayPage_obj28_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CariDetayPage_obj28_Bindings>(obj);
                }
                public CariDetayPage_obj28_Bindings TryGetBindingObject()
                {
                    global::MineDor.Desktop.Views.CariDetayPage.CariDetayPage_obj28_Bindings bindingObject = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                public void ReleaseAllListeners()
                {
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private class CariDetayPage_obj44_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICariDetayPage_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);
            
            private global::MineDor.Core.Models.CariHareket dataRoot;
            private bool initialized = false;
            
            private const int NOT_PHASED = (int)(1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            
            private bool removedDataContextHandler = false;
            
            private global::System.WeakReference obj44;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj45;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj46;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj47;
            
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = 
                new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            private CariDetayPage_obj44_BindingsTracking bindingsTracking;
            
            public CariDetayPage_obj44_Bindings()
            {
                this.bindingsTracking = new CariDetayPage_obj44_BindingsTracking(this);
            }
            
            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 44:
                        global::Microsoft.UI.Xaml.Controls.Grid element44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        obj44 = new global::System.WeakReference(element44);
                        break;
                    case 45:
                        obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 46:
                        obj46 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 47:
                        obj47 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            // IDataTemplateExtension
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            // IDataTemplateComponent
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Grid rootElement = this.obj44.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (rootElement != null)
                        {
                            rootElement.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                this.Update_(global::WinRT.CastExtensions.As<global::MineDor.Core.Models.CariHareket>(item), 1 << phase);
            }

            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }

            // ICariDetayPage_Bindings
            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Core.Models.CariHareket>(newDataRoot);
                    return true;
                }
                return false;
            }

            private bool TryGet_Cast_Root_To_CariHareket( out global::MineDor.Core.Models.CariHareket val)
            {
                global::MineDor.Core.Models.CariHareket nonNullableValRoot;
                if ( TryGet_(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = (global::MineDor.Core.Models.CariHareket)nonNullableValRoot;
                    return true;
                }
                else
                {
                    val = null;
                    return false;
                }
            }

            private bool TryGet_( out global::MineDor.Core.Models.CariHareket val)
            {
                val = dataRoot;
                return true;
            }

            private bool TryGet_DetayAltSatir( out string val)
            {
                global::MineDor.Core.Models.CariHareket nonNullableValRoot;
                if ( TryGet_(out nonNullableValRoot) && nonNullableValRoot != null )
                {
                    val = nonNullableValRoot.DetayAltSatir;
                    return true;
                }
                else
                {
                    val = null;
                    return false;
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_HareketDetayEtiket_1890913920(int phase)
            {
                global::MineDor.Core.Models.CariHareket exprVal;
                if ( ! TryGet_Cast_Root_To_CariHareket(out exprVal) )
                {
                    return;
                }
                string resultVal = global::MineDor.Desktop.Views.XamlHelpers.HareketDetayEtiket(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj45, resultVal, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920(int phase)
            {
                global::MineDor.Core.Models.CariHareket exprVal;
                if ( ! TryGet_Cast_Root_To_CariHareket(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Media.Brush resultVal = global::MineDor.Desktop.Views.XamlHelpers.HareketDetayBrush(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj45, resultVal, null);
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj47, resultVal, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_818095905(int phase)
            {
                string exprVal;
                if ( ! TryGet_DetayAltSatir(out exprVal) )
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility resultVal = global::MineDor.Desktop.Views.XamlHelpers.StringToVisibility(exprVal);
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj46, resultVal);
                }
            }

            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> invokeFunctions = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach( InvokeFunctionDelegate invokeFunction in invokeFunctions.Values)
                {
                    invokeFunction(phase);
                }
            }
            private void Update_( global::MineDor.Core.Models.CariHareket obj, int phase)
            {
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    Update_Cast_Root_To_CariHareket( obj, phase);
                    Update_DetayAltSatir( obj.DetayAltSatir, phase);
                    Update_FormatlanmisTutar( obj.FormatlanmisTutar, phase);
                }
                Update_MineDor_Desktop_XamlHelpers_M_HareketDetayEtiket_1890913920(phase);
                Update_MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_818095905(phase);
                CompleteUpdate(phase);
            }
            private void Update_Cast_Root_To_CariHareket( global::MineDor.Core.Models.CariHareket obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_HareketDetayEtiket_1890913920(phase);
                    Update_MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920(phase);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_HareketDetayEtiket_1890913920(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_HareketDetayEtiket_1890913920"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_HareketDetayEtiket_1890913920);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920);
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_HareketDetayBrush_1890913920);
                }
            }
            private void Update_DetayAltSatir( string obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_818095905(phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj46, obj, null);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_818095905(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_818095905"] = 
                        new InvokeFunctionDelegate(Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_818095905);
                }
            }
            private void Update_FormatlanmisTutar( string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::MineDor.Desktop.Views.CariDetayPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj47, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CariDetayPage_obj44_BindingsTracking
            {
                private global::System.WeakReference<CariDetayPage_obj44_Bindings> weakRefToBindingObj;
                public CariDetayPage_obj44_BindingsTracking(global::MineDor.Desktop.Views.CariDetayPage.CariDetayPage_obj44_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<CariDetayPage_obj44_Bindings>(obj);
                }
                public CariDetayPage_obj44_Bindings TryGetBindingObject()
                {
                    global::MineDor.Desktop.Views.CariDetayPage.CariDetayPage_obj44_Bindings bindingObject = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                public void ReleaseAllListeners()
                {
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class CariDetayPage_obj37_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICariDetayPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.HareketRowViewModel dataRoot;
            private bool initialized = false;
            
            private const int NOT_PHASED = (int)(1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            
            private bool removedDataContextHandler = false;
            
            private global::System.WeakReference obj37;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj38;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj39;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj40;
            private global::Microsoft.UI.Xaml.Controls.Button obj41;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
            
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = 
                new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            private CariDetayPage_obj37_BindingsTracking bindingsTracking;
            
            public CariDetayPage_obj37_Bindings()
            {
                this.bindingsTracking = new CariDetayPage_obj37_BindingsTracking(this);
            }
            
            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 37:
                        global::Microsoft.UI.Xaml.Controls.Border element37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        obj37 = new global::System.WeakReference(element37);
                        break;
                    case 38:
                        obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 39:
                        obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 40:
                        obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 41:
                        obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 42:
                        obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
