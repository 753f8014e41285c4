#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// TeklifOlusturPage
    /// </summary>
    public sealed partial class TeklifOlusturPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class TeklifOlusturPage_obj17_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.TeklifOlusturPage.ITeklifOlusturPage_Bindings
        {
            private void Update_(global::MineDor.Core.Models.Stok obj, int phase)
            {
                if (obj != null && (phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    Update_Isim(obj.Isim, phase);
                    Update_Kod(obj.Kod, phase);
                    Update_FormatlanmisMiktar(obj.FormatlanmisMiktar, phase);
                    Update_EldekiMiktar(obj.EldekiMiktar, phase);
                }
                Update_MineDor_Desktop_XamlHelpers_M_MiktarBrush_1617739898(phase);
                this.CompleteUpdate(phase);
            }
            // Update methods for each path node used in binding steps.
            private void Update_Isim(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj18, obj, null);
                }
            }
            private void Update_Kod(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj19, obj, null);
                }
            }
            private void Update_FormatlanmisMiktar(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj20, obj, null);
                }
            }
            private void Update_EldekiMiktar(global::System.Decimal obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_MiktarBrush_1617739898(phase);
            }

            // Update methods for each function bound.
            private void Update_MineDor_Desktop_XamlHelpers_M_MiktarBrush_1617739898(int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_MiktarBrush_1617739898"] = Invoke_MineDor_Desktop_XamlHelpers_M_MiktarBrush_1617739898;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class TeklifOlusturPage_obj17_BindingsTracking
            {
                private global::System.WeakReference<TeklifOlusturPage_obj17_Bindings> weakRefToBindingObj; 

                public TeklifOlusturPage_obj17_BindingsTracking(TeklifOlusturPage_obj17_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<TeklifOlusturPage_obj17_Bindings>(obj);
                }

                public TeklifOlusturPage_obj17_Bindings TryGetBindingObject()
                {
                    TeklifOlusturPage_obj17_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                public void ReleaseAllListeners()
                {
                }

            }

            private delegate void InvokeFunctionDelegate(int phase);
        };
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private class TeklifOlusturPage_obj62_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.TeklifOlusturPage.ITeklifOlusturPage_Bindings
        {
            public TeklifOlusturPage_obj62_Bindings()
            {
            }

            // Secondary connection method, If there exist more than one binding connection class.
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 62:
                        obj62 = new global::System.WeakReference((global::System.Object)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target));
                        break;
                    case 63:
                        this.obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 64:
                        this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 65:
                        this.obj65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 66:
                        this.obj66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 67:
                        this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }

            // IComponentConnector

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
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

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0: // DEFAULT
                        nextPhase = -1;
                        SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.Button element62 = obj62.Target as global::Microsoft.UI.Xaml.Controls.Button;
                            if (element62 != null)
                            {
                                element62.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                    default:
                        break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.OncekiFiyatDto>(item), 1 << phase);
            }
            public void Recycle()
            {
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
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.OncekiFiyatDto>(newDataRoot);
                    return true;
                }
                return false;
            }

            private global::MineDor.Api.Client.Dtos.OncekiFiyatDto dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj62;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj63;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj64;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj65;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj66;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj67;

            // Update methods for each path node used in binding steps.
            private void Update_(global::MineDor.Api.Client.Dtos.OncekiFiyatDto obj, int phase)
            {
                if (obj != null && (phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_TarihGosterim(obj.TarihGosterim, phase);
                    Update_BirimFiyatText(obj.BirimFiyatText, phase);
                    Update_IskontoText(obj.IskontoText, phase);
                    Update_NetBirimFiyatText(obj.NetBirimFiyatText, phase);
                    Update_AltBilgi(obj.AltBilgi, phase);
                }
            }
            private void Update_TarihGosterim(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj63, obj, null);
                }
            }
            private void Update_BirimFiyatText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj64, obj, null);
                }
            }
            private void Update_IskontoText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj65, obj, null);
                }
            }
            private void Update_NetBirimFiyatText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj66, obj, null);
                }
            }
            private void Update_AltBilgi(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj67, obj, null);
                }
            }
        };
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private class TeklifOlusturPage_obj98_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.TeklifOlusturPage.ITeklifOlusturPage_Bindings
        {
            public TeklifOlusturPage_obj98_Bindings()
            {
            }

            // Secondary connection method, If there exist more than one binding connection class.
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 98:
                        obj98 = new global::System.WeakReference((global::System.Object)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 99:
                        this.obj99 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 100:
                        this.obj100 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 101:
                        this.obj101 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }

            // IComponentConnector

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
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

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0: // DEFAULT
                        nextPhase = -1;
                        SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.Grid element98 = obj98.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (element98 != null)
                            {
                                element98.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                    default:
                        break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Core.Models.StokFiyatListe>(item), 1 << phase);
            }
            public void Recycle()
            {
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
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Core.Models.StokFiyatListe>(newDataRoot);
                    return true;
                }
                return false;
            }

            private global::MineDor.Core.Models.StokFiyatListe dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj98;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj99;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj100;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj101;

            // Update methods for each path node used in binding steps.
            private void Update_(global::MineDor.Core.Models.StokFiyatListe obj, int phase)
            {
                if (obj != null && (phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_GosterimAdi(obj.GosterimAdi, phase);
                    Update_GosterimFiyat(obj.GosterimFiyat, phase);
                    Update_GosterimIskonto(obj.GosterimIskonto, phase);
                }
            }
            private void Update_GosterimAdi(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj99, obj, null);
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj99, (global::System.Object)obj, null);
                }
            }
            private void Update_GosterimFiyat(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj100, obj, null);
                }
            }
            private void Update_GosterimIskonto(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj101, obj, null);
                    MineDor.Desktop.Views.TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj101, (global::System.Object)obj, null);
                }
            }
        };
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class TeklifOlusturPage_obj52_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.TeklifOlusturPage.ITeklifOlusturPage_Bindings
        {
            public TeklifOlusturPage_obj52_Bindings()
            {
                bindingsTracking = new TeklifOlusturPage_obj52_BindingsTracking(this);
            }

            // Secondary connection method, If there exist more than one binding connection class.
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 52:
                        obj52 = new global::System.WeakReference((global::System.Object)global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 53:
                        this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 54:
                        this.obj54 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 56:
                        this.obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        break;
                    case 57:
                        this.obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 58:
                        this.obj58 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 59:
                        this.obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 60:
                        this.obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 68:
                        this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 69:
                        this.obj69 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 70:
                        this.obj70 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 71:
                        this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 72:
                        this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 73:
                        this.obj73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 74:
                        this.obj74 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 75:
                        this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                        break;
                    case 76:
                        this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 77:
                        this.obj77 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 78:
                        this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 79:
                        this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 80:
                        this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 81:
                        this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_81(this.obj81);
                        break;
                    case 82:
                        this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 83:
                        this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                        break;
                    case 84:
                        this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 85:
                        this.obj85 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_85(this.obj85);
                        break;
                    case 86:
                        this.obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_86(this.obj86);
                        break;
                    case 87:
                        this.obj87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_87(this.obj87);
                        break;
                    case 88:
                        this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        this.bindingsTracking.RegisterTwoWayListener_88(this.obj88);
                        break;
                    case 89:
                        this.obj89 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 90:
                        this.obj90 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 91:
                        this.obj91 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 92:
                        this.obj92 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 93:
                        this.obj93 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 102:
                        this.obj102 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 103:
                        this.obj103 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 104:
                        this.obj104 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 105:
                        this.obj105 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }

            // IComponentConnector

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            // IDataTemplateComponent

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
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

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0: // DEFAULT
                        nextPhase = -1;
                        SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.Grid element52 = obj52.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (element52 != null)
                            {
                                element52.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                    default:
                        break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.TeklifSatirGirdi>(item), 1 << phase);
            }
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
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
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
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
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.TeklifSatirGirdi>(newDataRoot);
                    return true;
                }
                return false;
            }

            private global::MineDor.Desktop.ViewModels.TeklifSatirGirdi dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj52;
            private global::Microsoft.UI.Xaml.Controls.Border obj53;
            private global::Microsoft.UI.Xaml.Controls.Border obj54;
            private global::Microsoft.UI.Xaml.Controls.Grid obj56;
            private global::Microsoft.UI.Xaml.Controls.Border obj57;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj58;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj59;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj60;
            private global::Microsoft.UI.Xaml.Controls.Button obj68;
            private global::Microsoft.UI.Xaml.Documents.Run obj69;
            private global::Microsoft.UI.Xaml.Documents.Run obj70;
            private global::Microsoft.UI.Xaml.Documents.Run obj71;
            private global::Microsoft.UI.Xaml.Documents.Run obj72;
            private global::Microsoft.UI.Xaml.Documents.Run obj73;
            private global::Microsoft.UI.Xaml.Documents.Run obj74;
            private global::Microsoft.UI.Xaml.Documents.Run obj75;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
            private global::Microsoft.UI.Xaml.Controls.Button obj77;
            private global::Microsoft.UI.Xaml.Controls.Button obj78;
            private global::Microsoft.UI.Xaml.Controls.Button obj79;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj80;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj81;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj82;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj83;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj84;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj85;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj86;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj87;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj88;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj89;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj90;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj91;
            private global::Microsoft.UI.Xaml.Controls.Button obj92;
            private global::Microsoft.UI.Xaml.Controls.Button obj93;
            private global::Microsoft.UI.Xaml.Controls.Button obj102;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj103;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj105;

            private TeklifOlusturPage_obj52_BindingsTracking bindingsTracking;

            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = 
                new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
        };
    }
}


#pragma warning restore 1591
