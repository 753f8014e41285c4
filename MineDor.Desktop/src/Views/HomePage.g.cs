#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// HomePage
    /// </summary>
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_VadeDetayPageWinRTTypeDetails))]
    public sealed partial class HomePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// HomePage_obj49_Bindings
        /// </summary>
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class HomePage_obj49_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.HomePage.IHomePage_Bindings
        {
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private delegate void InvokeFunctionDelegate(int phase);

            private void Update_ErisimAdi(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0 && (obj49.Target as global::Microsoft.UI.Xaml.Controls.Button) != null)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name((obj49.Target as global::Microsoft.UI.Xaml.Controls.Button), (string) obj, null);
                }
            }

            private void Update_Baslik(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((obj50 as global::Microsoft.UI.Xaml.Controls.TextBlock), (string) obj, null);
                }
            }

            private void Update_Deger(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((obj51 as global::Microsoft.UI.Xaml.Controls.TextBlock), (string) obj, null);
                }
            }

            private void Update_DegerFircasi(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground((obj51 as global::Microsoft.UI.Xaml.Controls.TextBlock), (global::Microsoft.UI.Xaml.Media.Brush) obj, null);
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground((obj52 as global::Microsoft.UI.Xaml.Controls.FontIcon), (global::Microsoft.UI.Xaml.Media.Brush) obj, null);
                }
            }

            private void Update_DurumGlifi(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph((obj52 as global::Microsoft.UI.Xaml.Controls.FontIcon), (string) obj, null);
                }
            }

            private void Update_DurumGlifiGorunur(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_830226430( phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_830226430(int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_830226430"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_830226430;
                }
            }

            private void Update_AltMetin(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((obj53 as global::Microsoft.UI.Xaml.Controls.TextBlock), (string) obj, null);
                }
            }

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class HomePage_obj49_BindingsTracking
            {
                private global::System.WeakReference<HomePage_obj49_Bindings> weakRefToBindingObj; 

                public HomePage_obj49_BindingsTracking(HomePage_obj49_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<HomePage_obj49_Bindings>(obj);
                }

                public HomePage_obj49_Bindings TryGetBindingObject()
                {
                    HomePage_obj49_Bindings bindingObject = null;
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if(bindingObject == null)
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

        };

        /// <summary>
        /// HomePage_obj72_Bindings
        /// </summary>
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class HomePage_obj72_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.HomePage.IHomePage_Bindings
        {
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private delegate void InvokeFunctionDelegate(int phase);
            private global::MineDor.Desktop.Services.KagitBittiGoruntu dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::System.WeakReference obj72; 

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj73;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj74;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj75;
            private HomePage_obj72_BindingsTracking bindingsTracking;
            private System.Collections.Generic.Dictionary<string, HomePage_obj72_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, HomePage_obj72_Bindings.InvokeFunctionDelegate>();


            /// <summary>
            /// HomePage_obj72_Bindings 
            /// </summary>
            public HomePage_obj72_Bindings()
            {
                bindingsTracking = new HomePage_obj72_BindingsTracking(this);
            }

            /// <summary>
            /// Connect
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 72:
                        {
                            this.obj72 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Border)target); 
                        }
                        break;
                    case 73:
                        {
                            this.obj73 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;

                        }
                        break;
                    case 74:
                        {
                            this.obj74 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;

                        }
                        break;
                    case 75:
                        {
                            this.obj75 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;

                        }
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
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId    ,object target    )
            {
                return null; 
            }
           

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue) )
                {
                    Update();
                }
            }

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

            /// <summary>
            /// ProcessBindings
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        if(!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            if(obj72.Target as global::Microsoft.UI.Xaml.Controls.Border is global::Microsoft.UI.Xaml.Controls.Border element0)
                            {
                                element0.DataContextChanged -= DataContextChangedHandler;
                            }
                        }

                        initialized = true;
                        break;
                }
                Update_((global::MineDor.Desktop.Services.KagitBittiGoruntu) item, 1 << phase);
            }

            /// <summary>
            /// Recycle()
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// StopTracking
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// DisconnectUnloadedObject
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if(newDataRoot != null)
                {
                    dataRoot = (global::MineDor.Desktop.Services.KagitBittiGoruntu)newDataRoot;
                    return true;
                }
                return false;
            }

            private bool TryGet_Yeni(out bool val)
            {
                if(this.TryGet_(out global::MineDor.Desktop.Services.KagitBittiGoruntu nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.Yeni;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_(out global::MineDor.Desktop.Services.KagitBittiGoruntu val)
            {
                val = dataRoot;
                return true;
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_YeniVurguBrush_3376708543(int phase)
            {
                if(!TryGet_Yeni(out bool Yeni))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Media.Brush xaml_typename = global::MineDor.Desktop.XamlHelpers.YeniVurguBrush( Yeni);
                if((phase & (1 << 31 | 1 << 0)) != 0 && (obj72.Target as global::Microsoft.UI.Xaml.Controls.Border) != null)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background((obj72.Target as global::Microsoft.UI.Xaml.Controls.Border), (global::Microsoft.UI.Xaml.Media.Brush) xaml_typename, null);
                }
            }

            private void CompleteUpdate(int phase)
            {
                var pendingUpdate = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, HomePage_obj72_Bindings.InvokeFunctionDelegate>();
                foreach(var pendingFunction in pendingUpdate.Values)
                {
                    pendingFunction(phase);
                }
            }

            private void Update_(global::MineDor.Desktop.Services.KagitBittiGoruntu obj, int phase)
            {
                if(obj != null)
                {
                    if((phase & (1 << 31 | 1 << 0)) != 0)
                    {
                        Update_Yeni(obj.Yeni, phase);
                        Update_Kayit(obj.Kayit, phase);
                    }
                }
                Update_MineDor_Desktop_XamlHelpers_M_YeniVurguBrush_3376708543( phase);
                CompleteUpdate(phase);
            }

            private void Update_Yeni(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_YeniVurguBrush_3376708543( phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_YeniVurguBrush_3376708543(int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_YeniVurguBrush_3376708543"] = Invoke_MineDor_Desktop_XamlHelpers_M_YeniVurguBrush_3376708543;
                }
            }

            private void Update_Kayit(global::MineDor.Core.Models.KagitBittiBildirim obj, int phase)
            {
                if(obj != null)
                {
                    if((phase & (1 << 31 | 1 << 0)) != 0)
                    {
                        Update_Kayit_OzetMetni(obj.OzetMetni, phase);
                        Update_Kayit_GosterilenAd(obj.GosterilenAd, phase);
                        Update_Kayit_ZamanGosterimi(obj.ZamanGosterimi, phase);
                    }
                }
            }

            private void Update_Kayit_OzetMetni(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj73, (string) obj, null);
                }
            }

            private void Update_Kayit_GosterilenAd(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj74, (string) obj, null);
                }
            }

            private void Update_Kayit_ZamanGosterimi(string obj, int phase)
            {
                if((phase & (1 << 31 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj75, (string) obj, null);
                }
            }

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class HomePage_obj72_BindingsTracking
            {
                private global::System.WeakReference<HomePage_obj72_Bindings> weakRefToBindingObj; 

                public HomePage_obj72_BindingsTracking(HomePage_obj72_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<HomePage_obj72_Bindings>(obj);
                }

                public HomePage_obj72_Bindings TryGetBindingObject()
                {
                    HomePage_obj72_Bindings bindingObject = null;
                    if(weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if(bindingObject == null)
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

        };

        /// <summary>
        /// HomePage_obj1_Bindings
        /// </summary>
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        private partial class HomePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.HomePage.IHomePage_Bindings
        {
            private global::MineDor.Desktop.Views.HomePage dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.GridView obj25;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj28;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj29;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.GridView obj30;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.GridView obj31;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj32;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Border obj33;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Grid obj34;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.GridView obj35;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::MineDor.Desktop.Controls.Sparkline obj38;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj39;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::MineDor.Desktop.Controls.Sparkline obj40;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj41;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::MineDor.Desktop.Controls.Sparkline obj42;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj43;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Grid obj45;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj46;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Grid obj47;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj54;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Button obj61;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Border obj64;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj65;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::MineDor.Desktop.Controls.BayatVeriSeridi obj67;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj68;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj69;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.ListView obj70;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj76;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj77;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj78;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj79;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.Button obj80;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj81;
            private HomePage_obj1_BindingsTracking bindingsTracking;
            private System.Collections.Generic.Dictionary<string, HomePage_obj1_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, HomePage_obj1_Bindings.InvokeFunctionDelegate>();


            /// <summary>
            /// HomePage_obj1_Bindings 
            /// </summary>
            public HomePage_obj1_Bindings()
            {
                bindingsTracking = new HomePage_obj1_BindingsTracking(this);
            }

            /// <summary>
            /// Connect
            /// </summary>
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 25:
                        this.obj25 = (global::Microsoft.UI.Xaml.Controls.GridView)target;
                        break;
                    case 28:
                        this.obj28 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 29:
                        this.obj29 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 30:
                        this.obj30 = (global::Microsoft.UI.Xaml.Controls.GridView)target;
                        break;
                    case 31:
                        this.obj31 = (global::Microsoft.UI.Xaml.Controls.GridView)target;
                        break;
                    case 32:
                        this.obj32 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                        break;
                    case 33:
                        this.obj33 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                        break;
                    case 34:
                        this.obj34 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                        break;
                    case 35:
                        this.obj35 = (global::Microsoft.UI.Xaml.Controls.GridView)target;
                        break;
                    case 38:
                        this.obj38 = (global::MineDor.Desktop.Controls.Sparkline)target;
                        break;
                    case 39:
                        this.obj39 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 40:
                        this.obj40 = (global::MineDor.Desktop.Controls.Sparkline)target;
                        break;
                    case 41:
                        this.obj41 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 42:
                        this.obj42 = (global::MineDor.Desktop.Controls.Sparkline)target;
                        break;
                    case 43:
                        this.obj43 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 45:
                        this.obj45 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                        break;
                    case 46:
                        this.obj46 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                        break;
                    case 47:
                        this.obj47 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                        break;
                    case 54:
                        this.obj54 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 61:
                        this.obj61 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                        break;
                    case 64:
                        this.obj64 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                        break;
                    case 65:
                        this.obj65 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 67:
                        this.obj67 = (global::MineDor.Desktop.Controls.BayatVeriSeridi)target;
                        break;
                    case 68:
                        this.obj68 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 69:
                        this.obj69 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 70:
                        this.obj70 = (global::Microsoft.UI.Xaml.Controls.ListView)target;
                        break;
                    case 76:
                        this.obj76 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 77:
                        this.obj77 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 78:
                        this.obj78 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 79:
                        this.obj79 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 80:
                        this.obj80 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                        break;
                    case 81:
                        this.obj81 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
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
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId    ,object target    )
            {
                return null; 
            }
           

            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// StopTracking
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// DisconnectUnloadedObject
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if(newDataRoot != null)
                {
                    dataRoot = (global::MineDor.Desktop.Views.HomePage)newDataRoot;
                    return true;
                }
                return false;
            }

            public void Activated(global::System.Object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }

            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }

            private bool TryGet_ViewModel_PatronOzetiGorunur(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.PatronOzetiGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel val)
            {
                if(TryGet_(out global::MineDor.Desktop.Views.HomePage nonnull) && nonnull != null)
                {
                    val = nonnull.ViewModel;
                    return true;
                }
                else
                {
                    val = default(global::MineDor.Desktop.ViewModels.HomeViewModel);
                    return false;
                }
            }

            private bool TryGet_(out global::MineDor.Desktop.Views.HomePage val)
            {
                val = dataRoot;
                return true;
            }

            private bool TryGet_ViewModel_CariFiltreAktif(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.CariFiltreAktif;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel_OzetKartlariGorunur(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.OzetKartlariGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel_PatronBaslikGorunur(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.PatronBaslikGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel_PatronOzetiIskelet(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.PatronOzetiIskelet;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel_PatronDamgaGorunur(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.PatronDamgaGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Izleyici_ZilGorunur(out bool val)
            {
                if(TryGet_Izleyici(out global::MineDor.Desktop.Services.KagitBittiIzleyici nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.ZilGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Izleyici(out global::MineDor.Desktop.Services.KagitBittiIzleyici val)
            {
                if(TryGet_(out global::MineDor.Desktop.Views.HomePage nonnull) && nonnull != null)
                {
                    val = nonnull.Izleyici;
                    return true;
                }
                else
                {
                    val = default(global::MineDor.Desktop.Services.KagitBittiIzleyici);
                    return false;
                }
            }

            private bool TryGet_Izleyici_ZilRozetGorunur(out bool val)
            {
                if(TryGet_Izleyici(out global::MineDor.Desktop.Services.KagitBittiIzleyici nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.ZilRozetGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Izleyici_BayatUyari(out bool val)
            {
                if(TryGet_Izleyici(out global::MineDor.Desktop.Services.KagitBittiIzleyici nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.BayatUyari;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Izleyici_HataGorunur(out bool val)
            {
                if(TryGet_Izleyici(out global::MineDor.Desktop.Services.KagitBittiIzleyici nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.HataGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Izleyici_KayitYok(out bool val)
            {
                if(TryGet_Izleyici(out global::MineDor.Desktop.Services.KagitBittiIzleyici nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.KayitYok;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel_YerelDeneGorunur(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.YerelDeneGorunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ViewModel_YerelDeneMesgul(out bool val)
            {
                if(TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.HomeViewModel nonnull) && nonnull != null)
                {
                    val = (bool)nonnull.YerelDeneMesgul;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2336449784(int phase)
            {
                if(!TryGet_ViewModel_PatronOzetiGorunur(out bool ViewModelPatronOzetiGorunur))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility xaml_typename = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( ViewModelPatronOzetiGorunur);
                if((phase & (1 << 31 | 1 << 30 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.UIElement) obj32, (global::Microsoft.UI.Xaml.Visibility) xaml_typename);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolAndToVisibility_2890011652(int phase)
            {
                if(!TryGet_ViewModel_CariFiltreAktif(out bool ViewModelCariFiltreAktif))
                {
                    return;
                }
                if(!TryGet_ViewModel_OzetKartlariGorunur(out bool ViewModelOzetKartlariGorunur))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility xaml_typename = global::MineDor.Desktop.XamlHelpers.BoolAndToVisibility( ViewModelCariFiltreAktif,  ViewModelOzetKartlariGorunur);
                if((phase & (1 << 31 | 1 << 30 | 1 << 0)) != 0)
                {
                    global::MineDor.Desktop.Views.HomePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.UIElement) obj33, (global::Microsoft.UI.Xaml.Visibility) xaml_typename);
                }
            }
        };
    }
}


#pragma warning restore 1591
