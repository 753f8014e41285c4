#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NabizPage_obj48_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INabizPage_Bindings
        {
            private partial class NabizPage_obj48_BindingsTracking
            {
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage_obj48_Bindings bindingObj = TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu source = sender as global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu;

                        if(string.IsNullOrEmpty(propName))
                        {
                            if(source != null)
                            {
                                bindingObj.Update_Acik(source.Acik, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if(propName == "Acik")
                            {
                                if(source != null)
                                {
                                    bindingObj.Update_Acik(source.Acik, DATA_CHANGED);
                                }
                            }
                        }
                    }
                }

                public void UpdateChildListeners_(global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu obj)
                {
                    NabizPage_obj48_Bindings bindingObj = TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void RegisterTwoWayListener_48(Microsoft.UI.Xaml.Controls.Expander sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (Microsoft.UI.Xaml.DependencyObject sender, Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        NabizPage_obj48_Bindings bindingObj = TryGetBindingObject();
                        if (bindingObj != null)
                        {
                            bindingObj.UpdateTwoWay_48_IsExpanded();
                        }
                    });
                }
            }
        };
    }
}

namespace MineDor.Desktop.Views
{
    partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private class NabizPage_obj54_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizGunlukKullaniciGoruntu dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler;
            private global::System.WeakReference obj54;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj55;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj56;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj57;
            public NabizPage_obj54_Bindings()
            {
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 54:
                        obj54 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Grid)target);
                        return;
                    case 55:
                        obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 56:
                        obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 57:
                        obj57 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                 }
            }

            // IComponentConnector

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            // IDataTemplateComponent

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                return false;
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

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0 ))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var element = obj54.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizGunlukKullaniciGoruntu>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
            }

            // INabizPage_Bindings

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

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizGunlukKullaniciGoruntu>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update the entire XAML tree for a specific data root
            private void Update_(global::MineDor.Desktop.ViewModels.NabizGunlukKullaniciGoruntu obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_AdSoyad(obj.AdSoyad, phase);
                        Update_CagriText(obj.CagriText, phase);
                        Update_SaatText(obj.SaatText, phase);
                    }
                }
            }
            private void Update_AdSoyad(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj55, obj, null);
                }
            }
            private void Update_CagriText(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj56, obj, null);
                }
            }
            private void Update_SaatText(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj57, obj, null);
                }
            }
        };
    }
}

namespace MineDor.Desktop.Views
{
    partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private class NabizPage_obj59_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizSurumGoruntu dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler;
            private global::System.WeakReference obj59;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj60;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj61;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj62;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj63;
            private NabizPage_obj59_BindingsTracking bindingsTracking;
            private delegate void InvokeFunctionDelegate(int phase);
            // Dictionary of all function calls that need
            private System.Collections.Generic.Dictionary<string , InvokeFunctionDelegate> PendingFunctionBindings = 
                new System.Collections.Generic.Dictionary<string , InvokeFunctionDelegate>();

            public NabizPage_obj59_Bindings()
            {
                bindingsTracking = new NabizPage_obj59_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 59:
                        obj59 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Expander)target);
                        bindingsTracking.RegisterTwoWayListener_59((global::Microsoft.UI.Xaml.Controls.Expander) obj59.Target);
                        return;
                    case 60:
                        obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 61:
                        obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 62:
                        obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 63:
                        obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        return;
                 }
            }

            // IComponentConnector

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            // IDataTemplateComponent

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                return false;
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

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0 ))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var element = obj59.Target as global::Microsoft.UI.Xaml.Controls.Expander;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizSurumGoruntu>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            // INabizPage_Bindings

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
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizSurumGoruntu>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Helper methods used to safely retrieve data from the data root object.
            // These methods are used by the generated XAML binding code.

            private bool TryGet_IsDebug(out bool val)
            {
                global::MineDor.Desktop.ViewModels.NabizSurumGoruntu nonNullValue;
                if (TryGet_(out nonNullValue) && nonNullValue != null)
                {
                    val = nonNullValue.IsDebug;
                    return true;
                }
                val = default(global::System.Boolean) /* IsDebug */;
                return false;
            }

            private bool TryGet_(out global::MineDor.Desktop.ViewModels.NabizSurumGoruntu val)
            {
                val = dataRoot;
                return true;
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizSurumYazi_2798124523(int phase)
            {
                bool isDebug;
                if (!TryGet_IsDebug(out isDebug))
                {
                    return ;
                }
                global::Microsoft.UI.Xaml.Media.Brush xstrfunccall1 = global::MineDor.Desktop.XamlHelpers.NabizSurumYazi(isDebug);
                // Call Set Property
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj62, xstrfunccall1, null);
                }
            }
            private void CompleteUpdate(int phase)
            {
                // Copy and clear the pending property bindings so that if a later update is
                // triggered during the pending method execution, it starts fresh and the changed
                // binding is picked up.
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> _pendingFunction = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string , InvokeFunctionDelegate>();

                // Function Updates
                foreach (InvokeFunctionDelegate func in _pendingFunction.Values)
                {
                    func(phase);
                }
            }

            // Update the entire XAML tree for a specific data root
            private void Update_(global::MineDor.Desktop.ViewModels.NabizSurumGoruntu obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);

                if (obj != null)
                {
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_KullanicilarVar(obj.KullanicilarVar, phase);
                    }

                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_Acik(obj.Acik, phase);
                    }

                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_KullaniciText(obj.KullaniciText, phase);
                        Update_SaatText(obj.SaatText, phase);
                        Update_Surum(obj.Surum, phase);
                        Update_IsDebug(obj.IsDebug, phase);
                        Update_Kullanicilar(obj.Kullanicilar, phase);
                        
                    }
                }
                Update_MineDor_Desktop_XamlHelpers_M_NabizSurumYazi_2798124523(phase);
                CompleteUpdate(phase);
            }
            private void Update_KullanicilarVar(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    if (obj59.Target as global::Microsoft.UI.Xaml.Controls.Expander != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj59.Target as global::Microsoft.UI.Xaml.Controls.Expander, obj);
                    }
                }
            }
            private void Update_Acik(bool obj, int phase)
            {
                if((phase & ((1 << 0) | DATA_CHANGED | NOT_PHASED )) != 0)
                {
                    if (obj59.Target as global::Microsoft.UI.Xaml.Controls.Expander != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(obj59.Target as global::Microsoft.UI.Xaml.Controls.Expander, obj);
                    }
                }
            }
            private void Update_KullaniciText(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj60, obj, null);
                }
            }
            private void Update_SaatText(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj61, obj, null);
                }
            }
            private void Update_Surum(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj62, obj, null);
                }
            }
            private void Update_IsDebug(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_NabizSurumYazi_2798124523(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizSurumYazi_2798124523(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizSurumYazi_2798124523"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizSurumYazi_2798124523;
                }
            }
            private void Update_Kullanicilar(global::System.Collections.Generic.IReadOnlyList<global::MineDor.Desktop.ViewModels.NabizSurumKullaniciGoruntu> obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj63, obj, null);
                }
            }

            // IDataTemplateComponent processes for two-way bound events
            
            private void UpdateTwoWay_59_IsExpanded()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.Acik = (obj59.Target as global::Microsoft.UI.Xaml.Controls.Expander).IsExpanded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            private class NabizPage_obj59_BindingsTracking
            {
                private global::System.WeakReference<NabizPage_obj59_Bindings> weakRefToBindingObj; 

                public NabizPage_obj59_BindingsTracking(NabizPage_obj59_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NabizPage_obj59_Bindings>(obj);
                }

                public NabizPage_obj59_Bindings TryGetBindingObject()
                {
                    NabizPage_obj59_Bindings bindingObject = null;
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
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage_obj59_Bindings bindingObj = TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::MineDor.Desktop.ViewModels.NabizSurumGoruntu source = sender as global::MineDor.Desktop.ViewModels.NabizSurumGoruntu;

                        if(string.IsNullOrEmpty(propName))
                        {
                            if(source != null)
                            {
                                bindingObj.Update_Acik(source.Acik, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            if(propName == "Acik")
                            {
                                if(source != null)
                                {
                                    bindingObj.Update_Acik(source.Acik, DATA_CHANGED);
                                }
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_(global::MineDor.Desktop.ViewModels.NabizSurumGoruntu obj)
                {
                    NabizPage_obj59_Bindings bindingObj = TryGetBindingObject();
                    if(bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void RegisterTwoWayListener_59(Microsoft.UI.Xaml.Controls.Expander sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (Microsoft.UI.Xaml.DependencyObject sender, Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        NabizPage_obj59_Bindings bindingObj = TryGetBindingObject();
                        if (bindingObj != null)
                        {
                            bindingObj.UpdateTwoWay_59_IsExpanded();
                        }
                    });
                }
            }
        };
    }
}

namespace MineDor.Desktop.Views
{
    partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private class NabizPage_obj65_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizSurumKullaniciGoruntu dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler;
            private global::System.WeakReference obj65;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj66;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj67;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj68;
            public NabizPage_obj65_Bindings()
            {
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 65:
                        obj65 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Grid)target);
                        return;
                    case 66:
                        obj66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 67:
                        obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                    case 68:
                        obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        return;
                 }
            }

            // IComponentConnector

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            // IDataTemplateComponent

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                return false;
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

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0 ))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        var element = obj65.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizSurumKullaniciGoruntu>(item), 1 << (int)phase);
            }

            public void Recycle()
            {
            }

            // INabizPage_Bindings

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

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizSurumKullaniciGoruntu>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Update the entire XAML tree for a specific data root
            private void Update_(global::MineDor.Desktop.ViewModels.NabizSurumKullaniciGoruntu obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_AdSoyad(obj.AdSoyad, phase);
                        Update_CagriText(obj.CagriText, phase);
                        Update_SaatText(obj.SaatText, phase);
                    }
                }
            }
            private void Update_AdSoyad(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj66, obj, null);
                }
            }
            private void Update_CagriText(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj67, obj, null);
                }
            }
            private void Update_SaatText(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj68, obj, null);
                }
            }
        };
    }
}

namespace MineDor.Desktop.Views
{
    partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private partial class NabizPage_obj70_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler;
            private global::System.WeakReference obj70;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj71;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj72;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj73;
            public NabizPage_obj70_Bindings()
            {
            }
        }
    }
}
