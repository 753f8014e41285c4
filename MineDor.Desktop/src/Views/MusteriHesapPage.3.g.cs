#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// MusteriHesapPage
    /// </summary>
    public sealed partial class MusteriHesapPage : global::Microsoft.UI.Xaml.Controls.Page, global::MineDor.Desktop.Services.IGeriIsteyenSayfa, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MusteriHesapPage_obj57_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            
            /// <summary>
            /// Process_Bindings "Phased Binding" for phased bindings that provide
            /// better responsiveness by processing over several ticks.
            /// </summary>
            /// <param name="item">The item to bind.</param>
            /// <param name="itemIndex">
            /// The index where the item was encountered in the data source. This is not always
            /// meaningful -- for example the data source might be an incremental data source
            /// or a filter or MergedCollection or source that combines multiple other sources.
            /// </param>
            /// <param name="phase">
            /// A phase to process is maybe an odd concept. It does not indicate
            /// the order but resembles group of bindings that should be processed together
            /// The control specifies the phase in ContainerContentChanging, it will
            /// call back when it thinks it's an appropriate time to do the work.
            /// Note that the quote above ("groups of bindings") clarifies that one item may be
            /// processed for several phases. For example in phase 1 the phased binding engine may have
            /// generated code that calls this ProcessBindings method to tell you the name should be bound
            /// and render by placing it in the visual tree. At the same time it might initiate a
            /// data source request for the item image and ask you to process it in phase 2.
            /// A typical example might be that the name displays in phase 0, the address in
            /// phase 1, and an image that's fetched from the database in phase 2.
            /// 
            /// </param>
            /// <param name="nextPhase">
            /// Returns the next phase for phased container to initialize the item and process bindings for.
            /// It must be either -1 or a phase higher than the one specified.
            /// </param>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.StackPanel element234 = obj57.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element234 != null)
                        {
                            element234.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.CariDto>(item), 1 << phase);
            }
            
            /// <summary>
            /// Recycle - implementation of the IDataTemplateExtension.Recycle method.
            /// </summary>
            public void Recycle()
            {
                {
                    bindingsTracking.ReleaseAllListeners();
                }
            }
            
            public void Initialize()
            {
                if(!initialized)
                    Update();
            }
            
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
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
                    this.dataRoot = (global::MineDor.Api.Client.Dtos.CariDto)global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.CariDto>(newDataRoot);
                    return true;
                }
                return false;
            }
            
            private bool TryGet_Kod(out global::System.String val)
            {
                global::MineDor.Api.Client.Dtos.CariDto data;
                if (!TryGet_(out data) || data == null)
                {
                    val = default(global::System.String);
                    return false;
                }
                val = (global::System.String)data.Kod;
                return true;
            }
            
            private bool TryGet_(out global::MineDor.Api.Client.Dtos.CariDto val)
            {
                val = this.dataRoot;
                return true;
            }
            
            /// <summary>
            /// Invoke_ - responsible for the data binding notification for
            /// static functions references.
            /// (Invoke for the "generated binding").
            /// </summary>
            /// <param name="phase">
            /// The phase that was used to indicate which updates are needed.
            /// It is independent of the binding phase that's provided to process bindings.
            /// The phase indicates the data that should be refreshed during the update.
            /// </param>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804(int phase)
            {
                global::System.String bindedControlValue;
                if (!TryGet_Kod(out bindedControlValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility staticMethodParameter = global::MineDor.Desktop.XamlHelpers.GrCariVisibility(bindedControlValue);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj60, staticMethodParameter);
                }

            }

            /// <summary>
            /// CompleteUpdate - iterates the pending functions and executes them,
            /// removes each one as it is executed after it has been invoked.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var pendingFn = this.PendingFunctionBindings;
                // Once a function is complete it will be removed
                // from the bindings so that it will not be invoked again
                // for this update round.
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, MusteriHesapPage_obj57_Bindings.InvokeFunctionDelegate>();
                foreach (MusteriHesapPage_obj57_Bindings.InvokeFunctionDelegate fn in pendingFn.Values)
                {
                    fn(phase);
                }
            }

            /// <summary>
            /// Update_ (for the specified phase).
            /// </summary>
            /// <param name="obj">
            /// The sub-expression that is the value to be used
            /// for bindings.
            /// During initialization the root data object is passed down the tree to get
            /// applied as needed.  During updates the changed objects get propagated
            /// to the bindings that use them.
            /// </param>
            /// <param name="phase">
            /// The binding phase being processed.
            /// </param>
            private void Update_(global::MineDor.Api.Client.Dtos.CariDto obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // CariDto.Kod
                        this.Update_Kod(obj.Kod, phase);
                        // CariDto.Unvan
                        this.Update_Unvan(obj.Unvan, phase);
                    }
    
                }
                Update_MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804(phase);
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Update_Kod (CariDto.Kod)
            /// </summary>
            private void Update_Kod(global::System.String obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804(phase);                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj58, obj, null);
                }
            }
            /// <summary>
            /// Update_Unvan (CariDto.Unvan)
            /// </summary>
            private void Update_Unvan(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj59, obj, null);
                }
            }
            /// <summary>
            /// Update_MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804 (XamlHelpers.GrCariVisibility)
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804"] = this.Invoke_MineDor_Desktop_XamlHelpers_M_GrCariVisibility_1502599804;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class MusteriHesapPage_obj57_BindingsTracking
            {
                private System.WeakReference<MusteriHesapPage_obj57_Bindings> weakRefToBindingObj; 

                public MusteriHesapPage_obj57_BindingsTracking(MusteriHesapPage_obj57_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MusteriHesapPage_obj57_Bindings>(obj);
                }

                public MusteriHesapPage_obj57_Bindings TryGetBindingObject()
                {
                    MusteriHesapPage_obj57_Bindings bindingObject = null;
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

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class MusteriHesapPage_obj91_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            private global::MineDor.Api.Client.Dtos.PortalHesapOzetDto dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            private global::System.WeakReference obj91;
            private global::Microsoft.UI.Xaml.Controls.Button obj92;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj93;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj94;
            
            public MusteriHesapPage_obj91_Bindings()
            {
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 91:
                        this.obj91 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 92:
                        this.obj92 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 93:
                        this.obj93 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 94:
                        this.obj94 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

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

            /// <summary>
            /// Process_Bindings "Phased Binding" for phased bindings that provide
            /// better responsiveness by processing over several ticks.
            /// </summary>
            /// <param name="item">The item to bind.</param>
            /// <param name="itemIndex">
            /// The index where the item was encountered in the data source. This is not always
            /// meaningful -- for example the data source might be an incremental data source
            /// or a filter or MergedCollection or source that combines multiple other sources.
            /// </param>
            /// <param name="phase">
            /// A phase to process is maybe an odd concept. It does not indicate
            /// the order but resembles group of bindings that should be processed together
            /// The control specifies the phase in ContainerContentChanging, it will
            /// call back when it thinks it's an appropriate time to do the work.
            /// Note that the quote above ("groups of bindings") clarifies that one item may be
            /// processed for several phases. For example in phase 1 the phased binding engine may have
            /// generated code that calls this ProcessBindings method to tell you the name should be bound
            /// and render by placing it in the visual tree. At the same time it might initiate a
            /// data source request for the item image and ask you to process it in phase 2.
            /// A typical example might be that the name displays in phase 0, the address in
            /// phase 1, and an image that's fetched from the database in phase 2.
            /// 
            /// </param>
            /// <param name="nextPhase">
            /// Returns the next phase for phased container to initialize the item and process bindings for.
            /// It must be either -1 or a phase higher than the one specified.
            /// </param>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Grid element344 = obj91.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element344 != null)
                        {
                            element344.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.PortalHesapOzetDto>(item), 1 << phase);
            }
            
            /// <summary>
            /// Recycle - implementation of the IDataTemplateExtension.Recycle method.
            /// </summary>
            public void Recycle()
            {
            }

            public void Initialize()
            {
                if(!initialized)
                    Update();
            }
            
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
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
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.PortalHesapOzetDto>(newDataRoot);
                    return true;
                }
                return false;
            }

            private void Update_(global::MineDor.Api.Client.Dtos.PortalHesapOzetDto obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // PortalHesapOzetDto.Id
                        this.Update_Id(obj.Id, phase);
                        // PortalHesapOzetDto.Aktif
                        this.Update_Aktif(obj.Aktif, phase);
                        // PortalHesapOzetDto.KullaniciAdi
                        this.Update_KullaniciAdi(obj.KullaniciAdi, phase);
                        // PortalHesapOzetDto.AdSoyad
                        this.Update_AdSoyad(obj.AdSoyad, phase);
                    }
                }
            }
            private void Update_Id(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj92, obj, null);
                }
            }
            private void Update_Aktif(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj92, obj);
                }
            }
            private void Update_KullaniciAdi(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj93, obj, null);
                }
            }
            private void Update_AdSoyad(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj94, obj, null);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class MusteriHesapPage_obj101_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            private global::MineDor.Api.Client.Dtos.PortalHesapCariDto dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            private global::System.WeakReference obj101;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj102;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj103;
            
            public MusteriHesapPage_obj101_Bindings()
            {
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 101:
                        this.obj101 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 102:
                        this.obj102 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 103:
                        this.obj103 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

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

            /// <summary>
            /// Process_Bindings "Phased Binding" for phased bindings that provide
            /// better responsiveness by processing over several ticks.
            /// </summary>
            /// <param name="item">The item to bind.</param>
            /// <param name="itemIndex">
            /// The index where the item was encountered in the data source. This is not always
            /// meaningful -- for example the data source might be an incremental data source
            /// or a filter or MergedCollection or source that combines multiple other sources.
            /// </param>
            /// <param name="phase">
            /// A phase to process is maybe an odd concept. It does not indicate
            /// the order but resembles group of bindings that should be processed together
            /// The control specifies the phase in ContainerContentChanging, it will
            /// call back when it thinks it's an appropriate time to do the work.
            /// Note that the quote above ("groups of bindings") clarifies that one item may be
            /// processed for several phases. For example in phase 1 the phased binding engine may have
            /// generated code that calls this ProcessBindings method to tell you the name should be bound
            /// and render by placing it in the visual tree. At the same time it might initiate a
            /// data source request for the item image and ask you to process it in phase 2.
            /// A typical example might be that the name displays in phase 0, the address in
            /// phase 1, and an image that's fetched from the database in phase 2.
            /// 
            /// </param>
            /// <param name="nextPhase">
            /// Returns the next phase for phased container to initialize the item and process bindings for.
            /// It must be either -1 or a phase higher than the one specified.
            /// </param>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Grid element444 = obj101.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element444 != null)
                        {
                            element444.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.PortalHesapCariDto>(item), 1 << phase);
            }
            
            /// <summary>
            /// Recycle - implementation of the IDataTemplateExtension.Recycle method.
            /// </summary>
            public void Recycle()
            {
            }

            public void Initialize()
            {
                if(!initialized)
                    Update();
            }
            
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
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
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.PortalHesapCariDto>(newDataRoot);
                    return true;
                }
                return false;
            }

            private void Update_(global::MineDor.Api.Client.Dtos.PortalHesapCariDto obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // PortalHesapCariDto.CariUnvan
                        this.Update_CariUnvan(obj.CariUnvan, phase);
                        // PortalHesapCariDto.CariKod
                        this.Update_CariKod(obj.CariKod, phase);
                    }
                }
            }
            private void Update_CariUnvan(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj102, obj, null);
                }
            }
            private void Update_CariKod(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj103, obj, null);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private partial class MusteriHesapPage_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::MineDor.Desktop.Views.MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            private global::MineDor.Desktop.Views.MusteriHesapPage dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private global::Microsoft.UI.Xaml.Controls.SelectorBar obj61;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj62;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj63;
            private global::Microsoft.UI.Xaml.Controls.Border obj64;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj65;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj66;
            private global::Microsoft.UI.Xaml.Controls.Button obj68;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj70;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj72;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj73;
            private global::Microsoft.UI.Xaml.Controls.Border obj74;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj75;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj76;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj77;
            private global::Microsoft.UI.Xaml.Controls.Border obj78;
            private global::Microsoft.UI.Xaml.Controls.Border obj79;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj80;
            private global::Microsoft.UI.Xaml.Controls.Border obj81;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj82;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj83;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj84;
            private global::Microsoft.UI.Xaml.Controls.Border obj85;
            private global::Microsoft.UI.Xaml.Controls.Button obj86;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj87;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj88;
            private global::Microsoft.UI.Xaml.Controls.Button obj95;
            private global::Microsoft.UI.Xaml.Controls.Button obj96;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj97;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj98;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj99;
            private global::Microsoft.UI.Xaml.Controls.TextBox obj104;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj105;
            private global::Microsoft.UI.Xaml.Controls.Button obj106;
            private global::Microsoft.UI.Xaml.Controls.Border obj107;
            private global::Microsoft.UI.Xaml.Controls.ListView obj108;
            private global::Microsoft.UI.Xaml.Controls.Button obj109;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj111;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj112;
            private global::Microsoft.UI.Xaml.Controls.Border obj113;
            private global::Microsoft.UI.Xaml.Controls.ListView obj114;
            private global::Microsoft.UI.Xaml.Controls.AutoSuggestBox obj115;
            private global::Microsoft.UI.Xaml.Controls.InfoBar obj116;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj117;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj118;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj119;
            private global::Microsoft.UI.Xaml.Controls.Button obj120;

            private MusteriHesapPage_obj1_Bindings.MusteriHesapPage_obj1_BindingsTracking bindingsTracking;
            private global::System.Collections.Generic.Dictionary<string, MusteriHesapPage_obj1_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, MusteriHesapPage_obj1_Bindings.InvokeFunctionDelegate>();
            
            public MusteriHesapPage_obj1_Bindings()
            {
                bindingsTracking = new MusteriHesapPage_obj1_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 61:
                        this.obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.SelectorBar>(target);
                        break;
                    case 62:
                        this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 63:
                        this.obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 64:
                        this.obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 65:
                        this.obj65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                        break;
                    case 66:
                        this.obj66 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                        break;
                    case 68:
                        this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 70:
                        this.obj70 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 72:
                        this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 73:
                        this.obj73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 74:
                        this.obj74 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 75:
                        this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 76:
                        this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        bindingsTracking.RegisterTwoWayListener_76(this.obj76);
                        break;
                    case 77:
                        this.obj77 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 78:
                        this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 79:
                        this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 80:
                        this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 81:
                        this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 82:
                        this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 83:
                        this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 84:
                        this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 85:
                        this.obj85 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 86:
                        this.obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 87:
                        this.obj87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                        break;
                    case 88:
                        this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 95:
                        this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 96:
                        this.obj96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 97:
                        this.obj97 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        break;
                    case 98:
                        this.obj98 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 99:
                        this.obj99 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 104:
                        this.obj104 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                        bindingsTracking.RegisterTwoWayListener_104(this.obj104);
                        break;
                    case 105:
                        this.obj105 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 106:
                        this.obj106 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 107:
                        this.obj107 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 108:
                        this.obj108 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                        break;
                    case 109:
                        this.obj109 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 111:
                        this.obj111 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 112:
                        this.obj112 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 113:
                        this.obj113 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 114:
                        this.obj114 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ListView>(target);
                        break;
                    case 115:
                        this.obj115 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.AutoSuggestBox>(target);
                        bindingsTracking.RegisterTwoWayListener_115(this.obj115);
                        break;
                    case 116:
                        this.obj116 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                        break;
                    case 117:
                        this.obj117 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 118:
                        this.obj118 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 119:
                        this.obj119 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 120:
                        this.obj120 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            public void Initialize()
            {
                if(!initialized)
                    Update();
            }
        }
    }
}

#pragma warning restore 1591
