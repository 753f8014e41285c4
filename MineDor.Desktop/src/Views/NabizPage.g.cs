#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    public sealed partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NabizPage_obj27_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            private partial class NabizPage_obj27_BindingsTracking
            {
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e){
                    global::MineDor.Desktop.Views.NabizPage.NabizPage_obj27_Bindings bindings;
                    bindings = TryGetBindingObject( );
                    if ( bindings != null){
                        string propName;
                        propName = e.PropertyName;
                        global::MineDor.Desktop.ViewModels.NabizCihazBolumu dataRoot;
                        dataRoot = sender as global::MineDor.Desktop.ViewModels.NabizCihazBolumu;
                        if ( string.IsNullOrEmpty(propName)){
                            if ( dataRoot != null) {
                                bindings.Update_Acik(dataRoot.Acik, DATA_CHANGED);
                                bindings.Update_Yukleniyor(dataRoot.Yukleniyor, DATA_CHANGED);
                                bindings.Update_SayacText(dataRoot.SayacText, DATA_CHANGED);
                                bindings.Update_SayacVar(dataRoot.SayacVar, DATA_CHANGED);
                                bindings.Update_HataVar(dataRoot.HataVar, DATA_CHANGED);
                                bindings.Update_YukleniyorMetniGoster(dataRoot.YukleniyorMetniGoster, DATA_CHANGED);
                                bindings.Update_BosGoster(dataRoot.BosGoster, DATA_CHANGED);
                                bindings.Update_Hata(dataRoot.Hata, DATA_CHANGED);
                            }
                        }
                        else{
                            switch (propName){
                                case "Acik":
                                    if (dataRoot != null) { bindings.Update_Acik(dataRoot.Acik, DATA_CHANGED); }
                                break;
                                case "Yukleniyor":
                                    if (dataRoot != null) { bindings.Update_Yukleniyor(dataRoot.Yukleniyor, DATA_CHANGED); }
                                break;
                                case "SayacText":
                                    if (dataRoot != null) { bindings.Update_SayacText(dataRoot.SayacText, DATA_CHANGED); }
                                break;
                                case "SayacVar":
                                    if (dataRoot != null) { bindings.Update_SayacVar(dataRoot.SayacVar, DATA_CHANGED); }
                                break;
                                case "HataVar":
                                    if (dataRoot != null) { bindings.Update_HataVar(dataRoot.HataVar, DATA_CHANGED); }
                                break;
                                case "YukleniyorMetniGoster":
                                    if (dataRoot != null) { bindings.Update_YukleniyorMetniGoster(dataRoot.YukleniyorMetniGoster, DATA_CHANGED); }
                                break;
                                case "BosGoster":
                                    if (dataRoot != null) { bindings.Update_BosGoster(dataRoot.BosGoster, DATA_CHANGED); }
                                break;
                                case "Hata":
                                    if (dataRoot != null) { bindings.Update_Hata(dataRoot.Hata, DATA_CHANGED); }
                                break;
                                default:
                                break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_(global::MineDor.Desktop.ViewModels.NabizCihazBolumu obj){
                    global::MineDor.Desktop.Views.NabizPage.NabizPage_obj27_Bindings bindings;
                    bindings = TryGetBindingObject( );
                    if ( bindings != null){
                        if (bindings.dataRoot != null) {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if ( obj != null){
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void RegisterTwoWayListener_27(global::Microsoft.UI.Xaml.Controls.Expander sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, (sender, prop) => 
                    { 
                        global::MineDor.Desktop.Views.NabizPage.NabizPage_obj27_Bindings bindings;
                        bindings = TryGetBindingObject( );
                        if (bindings != null) {
                            bindings.UpdateTwoWay_27_IsExpanded( ); 
                        }
                    });
                }
            }
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class NabizPage_obj38_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizCihazGrupGoruntu dataRoot;

            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has x:Bind markup
            private global::System.WeakReference obj38;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj39;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj40;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj41;

            private NabizPage_obj38_BindingsTracking bindingsTracking;

            private  System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings =  new  System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public NabizPage_obj38_Bindings()
            {
                bindingsTracking = new NabizPage_obj38_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 38:
                        obj38 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    break;
                    case 39:
                        obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 40:
                        obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 41:
                        obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            
            // IDataTemplateExtension

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw  new  global::System.NotSupportedException();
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
                        global::Microsoft.UI.Xaml.Controls.StackPanel rootInstance = obj38.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (rootInstance != null)
                        {
                            rootInstance.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                    break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizCihazGrupGoruntu>(item), 1 << phase);
            }

            public void  Recycle()
            {
                if ( bindingsTracking!= null)
                {
                    bindingsTracking.ReleaseAllListeners();
                }
            }

            // IDataTemplateComponent

            public void Initialize()
            {
                if(!initialized)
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
                if ( bindingsTracking!= null)
                {
                    bindingsTracking.ReleaseAllListeners();
                }
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw  new  global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizCihazGrupGoruntu>(newDataRoot);
                    return  true ;
                }
                return  false ;
            }

            private  bool TryGet_SayacVar(out  bool val)
            {
                global::MineDor.Desktop.ViewModels.NabizCihazGrupGoruntu variable;
                if (TryGet_(out variable)
                    && variable != null)
                {
                    var value = variable.SayacVar;
                    val = value;
                    return  true ;
                }
                val = default( bool);
                return  false ;
            }

            private  bool TryGet_(out global::MineDor.Desktop.ViewModels.NabizCihazGrupGoruntu val)
            {
                val = dataRoot;
                return  true ;
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1946761746(int phase)
            {
                bool sayacVar;
                if (!TryGet_SayacVar(out sayacVar))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility visibility = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(sayacVar);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj41, visibility);
                }
            }

            private void CompleteUpdate(int phase)
            {
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> invokeFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new  System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>() ;
                foreach(var binding in invokeFunctionBindings.Values)
                {
                    binding(phase);
                }
            }

            private void Update_(global::MineDor.Desktop.ViewModels.NabizCihazGrupGoruntu obj, int phase)
            {
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Cihazlar(obj.Cihazlar, phase);
                        Update_AdSoyad(obj.AdSoyad, phase);
                        Update_SayacText(obj.SayacText, phase);
                        Update_SayacVar(obj.SayacVar, phase);
                    }
                }
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1946761746(phase);
                CompleteUpdate(phase);
            }
            private void Update_Cihazlar(global::System.Collections.Generic.IReadOnlyList<global::MineDor.Desktop.ViewModels.NabizCihazGoruntu> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj39, obj, null);
                }
            }
            private void Update_AdSoyad(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj40, obj, null);
                }
            }
            private void Update_SayacText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj41, obj, null);
                }
            }
            private void Update_SayacVar(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1946761746(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1946761746(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1946761746"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1946761746;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class NabizPage_obj38_BindingsTracking
            {
                global::System.WeakReference<NabizPage_obj38_Bindings> weakRefToBindingObj; 

                public NabizPage_obj38_BindingsTracking(NabizPage_obj38_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NabizPage_obj38_Bindings>(obj);
                }

                public NabizPage_obj38_Bindings TryGetBindingObject()
                {
                    NabizPage_obj38_Bindings bindings = null;
                    if ( weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if ( bindings == null)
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
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class NabizPage_obj43_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizCihazGoruntu dataRoot;

            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has x:Bind markup
            private global::System.WeakReference obj43;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj44;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj45;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj46;

            public NabizPage_obj43_Bindings()
            {
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 43:
                        obj43 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                    case 44:
                        obj44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 45:
                        obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 46:
                        obj46 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            
            // IDataTemplateExtension

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw  new  global::System.NotSupportedException();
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
                        global::Microsoft.UI.Xaml.Controls.Grid rootInstance = obj43.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (rootInstance != null)
                        {
                            rootInstance.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                    break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizCihazGoruntu>(item), 1 << phase);
            }

            public void  Recycle()
            {
                // No tracking needed for phase one
            }

            // IDataTemplateComponent

            public void Initialize()
            {
                if(!initialized)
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
                throw  new  global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizCihazGoruntu>(newDataRoot);
                    return  true ;
                }
                return  false ;
            }

            private void Update_(global::MineDor.Desktop.ViewModels.NabizCihazGoruntu obj, int phase)
            {
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_CihazAdi(obj.CihazAdi, phase);
                        Update_SaatText(obj.SaatText, phase);
                        Update_Platform(obj.Platform, phase);
                    }
                }
            }
            private void Update_CihazAdi(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj44, obj, null);
                }
            }
            private void Update_SaatText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj45, obj, null);
                }
            }
            private void Update_Platform(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj46, obj, null);
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class NabizPage_obj48_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            private global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu dataRoot;

            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            // Fields for each control that has x:Bind markup
            private global::System.WeakReference obj48;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj49;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj50;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj51;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj52;

            private NabizPage_obj48_BindingsTracking bindingsTracking;

            public NabizPage_obj48_Bindings()
            {
                bindingsTracking = new NabizPage_obj48_BindingsTracking(this);
            }

            // IComponentConnector

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 48:
                        obj48 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Expander>(target));
                        bindingsTracking.RegisterTwoWayListener_48((obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander));
                    break;
                    case 49:
                        obj49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 50:
                        obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 51:
                        obj51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 52:
                        obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            
            // IDataTemplateExtension

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw  new  global::System.NotSupportedException();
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
                        global::Microsoft.UI.Xaml.Controls.Expander rootInstance = obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander;
                        if (rootInstance != null)
                        {
                            rootInstance.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                    break;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu>(item), 1 << phase);
            }

            public void  Recycle()
            {
                if ( bindingsTracking!= null)
                {
                    bindingsTracking.ReleaseAllListeners();
                }
            }

            // IDataTemplateComponent

            public void Initialize()
            {
                if(!initialized)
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
                if ( bindingsTracking!= null)
                {
                    bindingsTracking.ReleaseAllListeners();
                }
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw  new  global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu>(newDataRoot);
                    return  true ;
                }
                return  false ;
            }

            private void Update_(global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_KullanicilarVar(obj.KullanicilarVar, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_Acik(obj.Acik, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_GunEtiket(obj.GunEtiket, phase);
                        Update_AktifText(obj.AktifText, phase);
                        Update_CagriText(obj.CagriText, phase);
                        Update_Kullanicilar(obj.Kullanicilar, phase);
                    }
                }
            }
            private void Update_KullanicilarVar(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0)))!= 0)
                {
                    if ((obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander) != null)
                    {
                        global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander, obj);
                    }
                }
            }
            private void Update_Acik(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0)))!= 0)
                {
                    if ((obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander) != null)
                    {
                        global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander, obj);
                    }
                }
            }
            private void Update_GunEtiket(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj49, obj, null);
                }
            }
            private void Update_AktifText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj50, obj, null);
                }
            }
            private void Update_CagriText(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj51, obj, null);
                }
            }
            private void Update_Kullanicilar(global::System.Collections.Generic.IReadOnlyList<global::MineDor.Desktop.ViewModels.NabizGunlukKullaniciGoruntu> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj52, obj, null);
                }
            }
            private void UpdateTwoWay_48_IsExpanded() 
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.Acik = (obj48.Target as global::Microsoft.UI.Xaml.Controls.Expander).IsExpanded;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class NabizPage_obj48_BindingsTracking
            {
                global::System.WeakReference<NabizPage_obj48_Bindings> weakRefToBindingObj; 

                public NabizPage_obj48_BindingsTracking(NabizPage_obj48_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NabizPage_obj48_Bindings>(obj);
                }

                public NabizPage_obj48_Bindings TryGetBindingObject()
                {
                    NabizPage_obj48_Bindings bindings = null;
                    if ( weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if ( bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
            }
        }
    }
}
