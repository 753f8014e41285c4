#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// SatisAnaliziPage.
    /// </summary>
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_VadeDetayPageWinRTTypeDetails))]
    public sealed partial class SatisAnaliziPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        private partial class SatisAnaliziPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISatisAnaliziPage_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private partial class SatisAnaliziPage_obj1_BindingsTracking
            {
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.FiltreSecenekGorunum> cache_ViewModel_PanelPlasiyerler = null;
                
                public void CollectionChanged_ViewModel_PanelPlasiyerler(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    SatisAnaliziPage.SatisAnaliziPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                
                public void UpdateChildListeners_ViewModel_PanelPlasiyerler(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.FiltreSecenekGorunum> obj)
                {
                    if (obj != cache_ViewModel_PanelPlasiyerler)
                    {
                        if (cache_ViewModel_PanelPlasiyerler != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_PanelPlasiyerler).PropertyChanged -= PropertyChanged_ViewModel_PanelPlasiyerler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_PanelPlasiyerler).CollectionChanged -= CollectionChanged_ViewModel_PanelPlasiyerler;
                            cache_ViewModel_PanelPlasiyerler = null;
                        }
                        
                        if (obj != null)
                        {
                            cache_ViewModel_PanelPlasiyerler = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_PanelPlasiyerler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_PanelPlasiyerler;
                        }
                    }
                }

                public void RegisterTwoWayListener_52(global::Microsoft.UI.Xaml.Controls.TextBox sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        SatisAnaliziPage.SatisAnaliziPage_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_52_Text();
                        }
                    });
                }
                public void RegisterTwoWayListener_56(global::Microsoft.UI.Xaml.Controls.DatePicker sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.DatePicker.DateProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        SatisAnaliziPage.SatisAnaliziPage_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_56_Date();
                        }
                    });
                }
                public void RegisterTwoWayListener_57(global::Microsoft.UI.Xaml.Controls.DatePicker sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.DatePicker.DateProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        SatisAnaliziPage.SatisAnaliziPage_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_57_Date();
                        }
                    });
                }
                public void RegisterTwoWayListener_72(global::Microsoft.UI.Xaml.Controls.TextBox sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        SatisAnaliziPage.SatisAnaliziPage_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_72_Text();
                        }
                    });
                }
            }
            
            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        private interface ISatisAnaliziPage_Bindings
        {
            void Initialize();
            void Update();
            void StopTracking();
            void DisconnectUnloadedObject(int connectionId);
        }
        
        private interface ISatisAnaliziPage_BindingsScopeConnector
        {
            global::System.WeakReference Parent { get; set; }
            bool ContainsElement(int connectionId);
            void RegisterForElementConnection(int connectionId, global::Microsoft.UI.Xaml.Markup.IComponentConnector connector);
        }
    }
}

#pragma warning restore 1591
