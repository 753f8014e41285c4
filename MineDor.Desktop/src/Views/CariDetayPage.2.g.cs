#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable 1591 // CS1591: Missing XML comment for publicly visible type or member
#pragma warning disable CS0108 // Suppress possible warnings about hiding inherited members

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// CariDetayPage
    /// </summary>
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_VadeDetayPageWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    public sealed partial class CariDetayPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class CariDetayPage_obj37_Bindings : 
                global::Microsoft.UI.Xaml.IDataTemplateExtension,
                global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
                global::Microsoft.UI.Xaml.Markup.IComponentConnector,
                ICariDetayPage_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::MineDor.Desktop.ViewModels.HareketRowViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_IsDetayDestekli(obj.IsDetayDestekli, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsLoadingDetay(obj.IsLoadingDetay, phase);
                        Update_DetayHataMesaji(obj.DetayHataMesaji, phase);
                        Update_DetayKalemler(obj.DetayKalemler, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_MakbuzMu(obj.MakbuzMu, phase);
                        Update_MakbuzBaslik(obj.MakbuzBaslik, phase);
                    }
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj41, obj, null);
                }

                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4083128402(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4260110413(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2462626318(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1690902408(phase);
                CompleteUpdate(phase);
            }
            private void Update_IsDetayDestekli(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4083128402(phase);
            }

            private void Update_DetayHataMesaji(string obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2462626318(phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj39, obj, null);
                }
            }
            private void Update_DetayKalemler(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Core.Models.CariHareket> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_DetayKalemler(obj);

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj40, obj, null);
                }
            }
            private void Update_MakbuzMu(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1690902408(phase);
            }
            private void Update_MakbuzBaslik(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj42, obj, null);
                }
            }
            private void Update_IsLoadingDetay(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4260110413(phase);
            }

            private delegate void InvokeFunctionDelegate(int phase);

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4083128402(int phase)
            {
                global::System.Boolean bool_obj_value;
                if (!TryGet_IsDetayDestekli(out bool_obj_value))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility bindingFunctionResult = XamlHelpers.BoolToVisibility(bool_obj_value);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (this.obj37.Target as global::Microsoft.UI.Xaml.Controls.Border != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.Controls.Border)this.obj37.Target, bindingFunctionResult);
                    }
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4260110413(int phase)
            {
                global::System.Boolean bool_obj_value;
                if (!TryGet_IsLoadingDetay(out bool_obj_value))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility bindingFunctionResult = XamlHelpers.BoolToVisibility(bool_obj_value);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.Controls.StackPanel)this.obj38, bindingFunctionResult);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2462626318(int phase)
            {
                global::System.String string_obj_value;
                if (!TryGet_DetayHataMesaji(out string_obj_value))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility bindingFunctionResult = XamlHelpers.StringToVisibility(string_obj_value);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.Controls.TextBlock)this.obj39, bindingFunctionResult);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1690902408(int phase)
            {
                global::System.Boolean bool_obj_value;
                if (!TryGet_MakbuzMu(out bool_obj_value))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility bindingFunctionResult = XamlHelpers.BoolToVisibility(bool_obj_value);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.Controls.Button)this.obj41, bindingFunctionResult);
                }
            }

            private void CompleteUpdate(int phase)
            {
                var b = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var function in b.Values)
                {
                    function(phase);
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4083128402(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4083128402"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4083128402;
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4260110413(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4260110413"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4260110413;
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2462626318(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_2462626318"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_2462626318;
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1690902408(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1690902408"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1690902408;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CariDetayPage_obj37_BindingsTracking
            {
                private global::System.WeakReference<CariDetayPage_obj37_Bindings> weakRefToBindingObj; 

                public CariDetayPage_obj37_BindingsTracking(CariDetayPage_obj37_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CariDetayPage_obj37_Bindings>(obj);
                }

                public CariDetayPage_obj37_Bindings TryGetBindingObject()
                {
                    CariDetayPage_obj37_Bindings bindingObject = null;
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
                    UpdateChildListeners_(null);
                    UpdateChildListeners_DetayKalemler(null);
                }
                
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    var bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        var sender_obj = sender as global::MineDor.Desktop.ViewModels.HareketRowViewModel;

                        if (string.IsNullOrEmpty(propName) )
                        {
                            if (sender_obj != null)
                            {
                                bindingObj.Update_IsLoadingDetay(sender_obj.IsLoadingDetay, DATA_CHANGED);
                                bindingObj.Update_DetayHataMesaji(sender_obj.DetayHataMesaji, DATA_CHANGED);
                                bindingObj.Update_DetayKalemler(sender_obj.DetayKalemler, DATA_CHANGED);
                            }
                        }
                        else switch (propName)
                        {
                            case "IsLoadingDetay":
                                if (sender_obj != null)
                                {
                                    bindingObj.Update_IsLoadingDetay(sender_obj.IsLoadingDetay, DATA_CHANGED);
                                }
                                break;
                            case "DetayHataMesaji":
                                if (sender_obj != null)
                                {
                                    bindingObj.Update_DetayHataMesaji(sender_obj.DetayHataMesaji, DATA_CHANGED);
                                }
                                break;
                            case "DetayKalemler":
                                if (sender_obj != null)
                                {
                                    bindingObj.Update_DetayKalemler(sender_obj.DetayKalemler, DATA_CHANGED);
                                }
                                break;
                            default:
                                break;
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_(global::MineDor.Desktop.ViewModels.HareketRowViewModel obj)
                {
                    var bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            bindingObj.dataRoot = (global::MineDor.Desktop.ViewModels.HareketRowViewModel) obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Core.Models.CariHareket> cache_DetayKalemler;
                
                public void PropertyChanged_DetayKalemler(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    var bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;

                        if (string.IsNullOrEmpty(propName) )
                        {
                        }
                        else switch (propName)
                        {
                            default:
                                break;
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void CollectionChanged_DetayKalemler(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    var bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        switch (e.Action)
                        {
                            default:
                                break;
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_DetayKalemler(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Core.Models.CariHareket> obj)
                {
                    if (obj != cache_DetayKalemler)
                    {
                        if (cache_DetayKalemler != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_DetayKalemler).PropertyChanged -= PropertyChanged_DetayKalemler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_DetayKalemler).CollectionChanged -= CollectionChanged_DetayKalemler;
                            cache_DetayKalemler = null;
                        }
                        if (obj != null)
                        {
                            cache_DetayKalemler = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_DetayKalemler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_DetayKalemler;
                        }
                    }
                }
            }

            // IDataTemplateComponent

            /// <summary>
            /// ProcessBindings_obj37 processes the XBind bindings for UI element metro:obj37.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            var element = obj37.Target as global::Microsoft.UI.Xaml.Controls.Border;
                            if (element != null)
                            {
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.HareketRowViewModel>(item), 1 << phase);
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            // IDataTemplateComponent

            // IXXBindingConnector (For Bindings.Update / StopTracking)

            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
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
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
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

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::MineDor.Desktop.ViewModels.HareketRowViewModel) newDataRoot;
                    return true;
                }
                return false;
            }

            private bool TryGet_IsDetayDestekli(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel obj = null;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (global::System.Boolean) obj.IsDetayDestekli;
                    return true;
                }
                val = (global::System.Boolean) false;
                return false;
            }
            private bool TryGet_(out global::MineDor.Desktop.ViewModels.HareketRowViewModel val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_IsLoadingDetay(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel obj = null;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (global::System.Boolean) obj.IsLoadingDetay;
                    return true;
                }
                val = (global::System.Boolean) false;
                return false;
            }
            private bool TryGet_DetayHataMesaji(out global::System.String val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel obj = null;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (global::System.String) obj.DetayHataMesaji;
                    return true;
                }
                val = default(global::System.String);
                return false;
            }
            private bool TryGet_MakbuzMu(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.HareketRowViewModel obj = null;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (global::System.Boolean) obj.MakbuzMu;
                    return true;
                }
                val = (global::System.Boolean) false;
                return false;
            }
            // IXXBindingConnector (For Bindings.Update / StopTracking)
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private class CariDetayPage_obj62_Bindings : 
                global::Microsoft.UI.Xaml.IDataTemplateExtension,
                global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
                global::Microsoft.UI.Xaml.Markup.IComponentConnector,
                ICariDetayPage_Bindings
        {

            private global::MineDor.Core.Models.Cari dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (int)(-2147483648);
            private const int DATA_CHANGED = (int)(0x40000000);
            private bool removedDataContextHandler = false;

            public CariDetayPage_obj62_Bindings()
            {
                this.bindingsTracking = new CariDetayPage_obj62_BindingsTracking(this);
            }

            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 62:
                        this.obj62 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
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

            // Update methods for each path node used in binding steps.
            private void Update_(global::MineDor.Core.Models.Cari obj, int phase)
            {

                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_FormatlanmisBakiye(obj.FormatlanmisBakiye, phase);
                        Update_BakiyeDurumu(obj.BakiyeDurumu, phase);
                        Update_Unvan(obj.Unvan, phase);
                        Update_Kod(obj.Kod, phase);
                    }
                }

                Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(phase);
                CompleteUpdate(phase);
            }
            private void Update_FormatlanmisBakiye(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj63, obj, null);
                }
            }
            private void Update_BakiyeDurumu(global::MineDor.Core.Models.BakiyeDurumu obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(phase);
            }

            private void Update_Unvan(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj64, obj, null);
                }
            }
            private void Update_Kod(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj65, obj, null);
                }
            }

            private global::System.WeakReference obj62;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj63;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj64;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj65;

            private CariDetayPage_obj62_BindingsTracking bindingsTracking;

            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            private delegate void InvokeFunctionDelegate(int phase);

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(int phase)
            {
                global::MineDor.Core.Models.BakiyeDurumu obj_value;
                if (!TryGet_BakiyeDurumu(out obj_value))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Media.Brush bindingFunctionResult = XamlHelpers.BakiyeBrush(obj_value);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(this.obj63, bindingFunctionResult, null);
                }
            }

            private void CompleteUpdate(int phase)
            {
                var b = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var function in b.Values)
                {
                    function(phase);
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199"] = Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CariDetayPage_obj62_BindingsTracking
            {
                private global::System.WeakReference<CariDetayPage_obj62_Bindings> weakRefToBindingObj; 

                public CariDetayPage_obj62_BindingsTracking(CariDetayPage_obj62_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CariDetayPage_obj62_Bindings>(obj);
                }

                public CariDetayPage_obj62_Bindings TryGetBindingObject()
                {
                    CariDetayPage_obj62_Bindings bindingObject = null;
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

            // IDataTemplateComponent

            /// <summary>
            /// ProcessBindings_obj62 processes the XBind bindings for UI element metro:obj62.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                switch(phase)
                {
                    case 0:
                        nextPhase = -1;
                        SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            var element = obj62.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                            if (element != null)
                            {
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Core.Models.Cari>(item), 1 << phase);
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public bool ProcessBinding(uint phase)
            {
                return false;
            }

            // IDataTemplateComponent

            // IXXBindingConnector (For Bindings.Update / StopTracking)

            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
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
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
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

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::MineDor.Core.Models.Cari) newDataRoot;
                    return true;
                }
                return false;
            }

            private bool TryGet_BakiyeDurumu(out global::MineDor.Core.Models.BakiyeDurumu val)
            {
                global::MineDor.Core.Models.Cari obj = null;
                if (TryGet_(out obj) && obj != null)
                {
                    val = (global::MineDor.Core.Models.BakiyeDurumu) obj.BakiyeDurumu;
                    return true;
                }
                val = (global::MineDor.Core.Models.BakiyeDurumu) default(global::MineDor.Core.Models.BakiyeDurumu);
                return false;
            }
            private bool TryGet_(out global::MineDor.Core.Models.Cari val)
            {
                val = dataRoot;
                return true;
            }
            // IXXBindingConnector (For Bindings.Update / StopTracking)
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class CariDetayPage_obj70_Bindings : 
                global::Microsoft.UI.Xaml.IDataTemplateExtension,
                global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
                global::Microsoft.UI.Xaml.Markup.IComponentConnector,
                ICariDetayPage_Bindings
        {

            private global::MineDor.Core.Util.IlgiliCariKaydi dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (int)(-2147483648);
            private const int DATA_CHANGED = (int)(0x40000000);
            private bool removedDataContextHandler = false;

            private global::System.WeakReference obj70;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj71;
            private global::Microsoft.UI.Xaml.Controls.Border obj72;
            private global::Microsoft.UI.Xaml.Controls.Border obj73;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj74;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj75;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj77;
            private global::Microsoft.UI.Xaml.Controls.Border obj78;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj79;

            private CariDetayPage_obj70_BindingsTracking bindingsTracking;

            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public CariDetayPage_obj70_Bindings()
            {
                this.bindingsTracking = new CariDetayPage_obj70_BindingsTracking(this);
            }
        }
    }
}

#pragma warning restore CS0108
#pragma warning restore 1591
