#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace MineDor.Desktop.Views
{
    public sealed partial class TahsilatMakbuzPage : global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class TahsilatMakbuzPage_obj9_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.TahsilatMakbuzPage.ITahsilatMakbuzPage_Bindings
        {
            /// <summary>
            /// Connect()
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 9:
                    this.obj9 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target));
                    break;
                case 10:
                    this.obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 11:
                    this.obj11 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 12:
                    this.obj12 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 13:
                    this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 14:
                    this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 15:
                    this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                    break;
                case 16:
                    this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                    break;
                case 17:
                    this.obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 18:
                    this.obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 19:
                    this.obj19 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 20:
                    this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 21:
                    this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 22:
                    this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                default:
                    break;
                }
            }
            
            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            
            /// <summary>
            /// DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// ProcessBindings(item, itemIndex, phase, nextPhase) 
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            /// <summary>
            /// ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Border element9 = this.obj9.Target as global::Microsoft.UI.Xaml.Controls.Border;
                        if (element9 != null)
                        {
                            element9.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Core.Models.TahsilatMakbuzOzet>(item), 1 << (int)phase);
            }
            
            /// <summary>
            /// Recycle()
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            
            /// <summary>
            /// Initialize()
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update()
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// StopTracking()
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            
            /// <summary>
            /// DisconnectUnloadedObject(int connectionId)
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            
            /// <summary>
            /// SetDataRoot(object newDataRoot)
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Core.Models.TahsilatMakbuzOzet>(newDataRoot);
                    return true;
                }
                return false;
            }

            private bool TryGet_MikrodaYok(out bool val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (bool)obj.MikrodaYok;
                    return true;
                }
                val = (bool) default;
                return false;
            }
            private bool TryGet_(out global::MineDor.Core.Models.TahsilatMakbuzOzet val)
            {
                val = this.dataRoot;
                return true;
            }
            private bool TryGet_Iptal(out bool val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (bool)obj.Iptal;
                    return true;
                }
                val = (bool) default;
                return false;
            }
            private bool TryGet_TeslimRozetiGoster(out bool val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (bool)obj.TeslimRozetiGoster;
                    return true;
                }
                val = (bool) default;
                return false;
            }
            private bool TryGet_TeslimAlanSatiri(out string val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (string)obj.TeslimAlanSatiri;
                    return true;
                }
                val = (string) default;
                return false;
            }
            private bool TryGet_Vade(out string val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (string)obj.Vade;
                    return true;
                }
                val = (string) default;
                return false;
            }
            private bool TryGet_GrMu(out bool val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (bool)obj.GrMu;
                    return true;
                }
                val = (bool) default;
                return false;
            }
            private bool TryGet_TipEtiket(out string val)
            {
                global::MineDor.Core.Models.TahsilatMakbuzOzet obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (string)obj.TipEtiket;
                    return true;
                }
                val = (string) default;
                return false;
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_53857546(int phase)
            {
                bool val;
                if (!TryGet_MikrodaYok(out val))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Media.Brush obj = XamlHelpers.MakbuzTutarBrush(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj10, obj, null);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2307648088(int phase)
            {
                bool val;
                if (!TryGet_Iptal(out val))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility obj = XamlHelpers.BoolToVisibility(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj11, obj);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_53857546(int phase)
            {
                bool val;
                if (!TryGet_MikrodaYok(out val))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility obj = XamlHelpers.BoolToVisibility(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj12, obj);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567(int phase)
            {
                bool val;
                if (!TryGet_TeslimRozetiGoster(out val))
                {
                    return;
                }
                bool val_2;
                if (!TryGet_MikrodaYok(out val_2))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility obj = XamlHelpers.BoolAndNotToVisibility(val, val_2);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj13, obj);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_893308008(int phase)
            {
                string val;
                if (!TryGet_TeslimAlanSatiri(out val))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility obj = XamlHelpers.StringToVisibility(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj14, obj);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2328220220(int phase)
            {
                string val;
                if (!TryGet_Vade(out val))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility obj = XamlHelpers.StringToVisibility(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj19, obj);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4035724537(int phase)
            {
                bool val;
                if (!TryGet_GrMu(out val))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility obj = XamlHelpers.BoolToVisibility(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj21, obj);
                }
            }
            private void Invoke_MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867(int phase)
            {
                string val;
                if (!TryGet_TipEtiket(out val))
                {
                    return;
                }
                string obj = XamlHelpers.IlkHarf(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj22, obj, null);
                }
            }

            private delegate void InvokeFunctionDelegate(int phase);

            private void CompleteUpdate(int phase)
            {
                var pendingFunctionBindings = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var functionInfo in pendingFunctionBindings.Values)
                {
                    functionInfo(phase);
                }
            }

            private void Update_(global::MineDor.Core.Models.TahsilatMakbuzOzet obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_FormatlanmisTutar((obj.FormatlanmisTutar), phase);
                        Update_MikrodaYok((obj.MikrodaYok), phase);
                        Update_Iptal((obj.Iptal), phase);
                        Update_TeslimRozetiGoster((obj.TeslimRozetiGoster), phase);
                        Update_TeslimAlanSatiri((obj.TeslimAlanSatiri), phase);
                        Update_OlusturmaT((obj.OlusturmaT), phase);
                        Update_OlusturanAdi((obj.OlusturanAdi), phase);
                        Update_TipMetni((obj.TipMetni), phase);
                        Update_SeriSira((obj.SeriSira), phase);
                        Update_Vade((obj.Vade), phase);
                        Update_GosterilenAd((obj.GosterilenAd), phase);
                        Update_GrMu((obj.GrMu), phase);
                        Update_TipEtiket((obj.TipEtiket), phase);
                    }
                }
                Update_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_53857546(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2307648088(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_53857546(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_893308008(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2328220220(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4035724537(phase);
                Update_MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867(phase);
                CompleteUpdate(phase);
            }
            private void Update_FormatlanmisTutar(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj10, obj, null);
                }
            }
            private void Update_MikrodaYok(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_53857546(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_53857546(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_53857546(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_53857546"] = Invoke_MineDor_Desktop_XamlHelpers_M_MakbuzTutarBrush_53857546;
                }
            }
            private void Update_Iptal(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2307648088(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2307648088(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2307648088"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2307648088;
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_53857546(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_53857546"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_53857546;
                }
            }
            private void Update_TeslimRozetiGoster(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_1987077567;
                }
            }
            private void Update_TeslimAlanSatiri(global::System.String obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_893308008(phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj14, obj, null);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_893308008(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_893308008"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_893308008;
                }
            }
            private void Update_OlusturmaT(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(obj15, obj, null);
                }
            }
            private void Update_OlusturanAdi(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(obj16, obj, null);
                }
            }
            private void Update_TipMetni(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj17, obj, null);
                }
            }
            private void Update_SeriSira(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj18, obj, null);
                }
            }
            private void Update_Vade(global::System.String obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2328220220(phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj19, obj, null);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2328220220(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_2328220220"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2328220220;
                }
            }
            private void Update_GosterilenAd(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj20, obj, null);
                }
            }
            private void Update_GrMu(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4035724537(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4035724537(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4035724537"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4035724537;
                }
            }
            private void Update_TipEtiket(global::System.String obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867(phase);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867"] = Invoke_MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class TahsilatMakbuzPage_obj9_BindingsTracking
            {
                global::System.WeakReference<MineDor.Desktop.Views.TahsilatMakbuzPage.TahsilatMakbuzPage_obj9_Bindings> weakRefToBindingObj;
                
                public TahsilatMakbuzPage_obj9_BindingsTracking(MineDor.Desktop.Views.TahsilatMakbuzPage.TahsilatMakbuzPage_obj9_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MineDor.Desktop.Views.TahsilatMakbuzPage.TahsilatMakbuzPage_obj9_Bindings>(obj);
                }
                
                public MineDor.Desktop.Views.TahsilatMakbuzPage.TahsilatMakbuzPage_obj9_Bindings TryGetBindingObject()
                {
                    MineDor.Desktop.Views.TahsilatMakbuzPage.TahsilatMakbuzPage_obj9_Bindings bindingObject = null;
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
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class TahsilatMakbuzPage_obj24_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.TahsilatMakbuzPage.ITahsilatMakbuzPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.KesKalem dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler;
            private global::System.WeakReference obj24;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj25;
            private global::Microsoft.UI.Xaml.Controls.Button obj26;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj27;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj28;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj29;
            
            private TahsilatMakbuzPage_obj24_BindingsTracking bindingsTracking;
            
            
            public TahsilatMakbuzPage_obj24_Bindings()
            {
                this.bindingsTracking = new TahsilatMakbuzPage_obj24_BindingsTracking(this);
            }
            
            /// <summary>
            /// Connect()
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 24:
                    this.obj24 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                case 25:
                    this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 26:
                    this.obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 27:
                    this.obj27 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 28:
                    this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 29:
                    this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                default:
                    break;
                }
            }
            
            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            
            /// <summary>
            /// DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// ProcessBindings(item, itemIndex, phase, nextPhase) 
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate()
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            /// <summary>
            /// ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Grid element24 = this.obj24.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element24 != null)
                        {
                            element24.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.KesKalem>(item), 1 << (int)phase);
            }
            
            /// <summary>
            /// Recycle()
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            
            /// <summary>
            /// Initialize()
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update()
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// <summary>
            /// StopTracking()
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            
            /// <summary>
            /// DisconnectUnloadedObject(int connectionId)
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            
            /// <summary>
            /// SetDataRoot(object newDataRoot)
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.KesKalem>(newDataRoot);
                    return true;
                }
                return false;
            }

            private bool TryGet_TipEtiket(out string val)
            {
                global::MineDor.Desktop.ViewModels.KesKalem obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (string)obj.TipEtiket;
                    return true;
                }
                val = (string) default;
                return false;
            }
            private bool TryGet_(out global::MineDor.Desktop.ViewModels.KesKalem val)
            {
                val = this.dataRoot;
                return true;
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_IlkHarf_1859648867(int phase)
            {
                string val;
                if (!TryGet_TipEtiket(out val))
                {
                    return;
                }
                string obj = XamlHelpers.IlkHarf(val);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    TahsilatMakbuzPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj29, obj, null);
                }
            }

            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
        }
    }
}
