#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    partial class TeklifOlusturPage : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        /// <summary>
        /// TeklifOlusturPage_obj1_Bindings
        /// </summary>
        private partial class TeklifOlusturPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, TeklifOlusturPage.ITeklifOlusturPage_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_OdemeSekli(global::System.String obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ComboBox_Text(obj122, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_OdemeSekliOnerileri(global::System.Collections.Generic.IReadOnlyList<global::System.String> obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj122, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_EvrakNotu(global::System.String obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj123, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_KollektorVar(global::System.Boolean obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj124, obj);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_KollektorIpucu(global::System.String obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj124, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_TopluIskontoVar(global::System.Boolean obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj125, obj);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_TopluIskontoIpucu(global::System.String obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj125, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_KaydetCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj126, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_Kaydediliyor(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3733276659(phase);
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3733276659(phase);
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj127, obj);
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3733276659(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3733276659"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3733276659;
                }
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3733276659(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3733276659"] = Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3733276659;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_EkranBaslik(global::System.String obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj129, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_EvrakNoVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2692205184(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2692205184(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2692205184"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2692205184;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_TeklifiSilCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj131, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_DuzenlemeModu(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3063987975(phase);
            }
            private void Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3063987975(int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3063987975"] = Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3063987975;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_ViewModel_DuzenlenenEvrakNo(global::System.String obj, int phase)
            {
                if( (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0 )
                {
                    TeklifOlusturPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj132, obj, null);
                }
            }

            private void UpdateTwoWay_43_Text()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel is not null)
                {
                    this.dataRoot.ViewModel.StokQuery = this.obj43.Text;
                }
            }

            private void UpdateTwoWay_45_IsChecked()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel is not null)
                {
                    this.dataRoot.ViewModel.SadeceStoktakiler = this.obj45.IsChecked.Value;
                }
            }

            private void UpdateTwoWay_118_Text()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel is not null)
                {
                    this.dataRoot.ViewModel.CariQuery = this.obj118.Text;
                }
            }

            private void UpdateTwoWay_123_Text()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel is not null)
                {
                    this.dataRoot.ViewModel.EvrakNotu = this.obj123.Text;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class TeklifOlusturPage_obj1_BindingsTracking
            {
                private global::System.WeakReference<TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings> weakRefToBindingObj; 

                private global::MineDor.Desktop.ViewModels.TeklifOlusturViewModel cache_ViewModel;
                private global::BulkObservableCollection<global::MineDor.Core.Models.PosCariArama> cache_ViewModel_CariSonuclar;
                private global::BulkObservableCollection<global::MineDor.Core.Models.Stok> cache_ViewModel_StokSonuclar;
                private global::MineDor.Desktop.ViewModels.TeklifSatirGirdiCollection cache_ViewModel_Satirlar;
                private global::MineDor.Desktop.ViewModels.BaglantiNotuGorunum cache_ViewModel_Baglanti;

                public TeklifOlusturPage_obj1_BindingsTracking(global::MineDor.Desktop.Views.TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings>(obj); 
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings TryGetBindingObject()
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_CariSonuclar(null);
                    UpdateChildListeners_ViewModel_StokSonuclar(null);
                    UpdateChildListeners_ViewModel_Satirlar(null);
                    UpdateChildListeners_ViewModel_Baglanti(null);
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::MineDor.Desktop.ViewModels.TeklifOlusturViewModel sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel = sender as global::MineDor.Desktop.ViewModels.TeklifOlusturViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_MesajVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.MesajVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_Mesaj(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Mesaj, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariSecildi(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariSecildi, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariOneriKutusuAcik(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariOneriKutusuAcik, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_IskontoVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.IskontoVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_GenelToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.GenelToplamText, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_KdvToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.KdvToplamText, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_IskontoToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.IskontoToplamText, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_AraToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.AraToplamText, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariOneriBekleniyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariOneriBekleniyor, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariSonucYok(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariSonucYok, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariSonuclar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariSonuclar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_StokEkleIpucu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StokEkleIpucu, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_StokQuery(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StokQuery, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_StokSonuclar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StokSonuclar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SadeceStoktakiler(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SadeceStoktakiler, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_StoklarYenileniyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StoklarYenileniyor, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_Satirlar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Satirlar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SatirVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SatirVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariGr(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariGr, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_Baglanti(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Baglanti, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariPlasiyerMetni(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariPlasiyerMetni, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariPlasiyerVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariPlasiyerVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariAyracVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariAyracVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariBakiyeMetni(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariBakiyeMetni, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariBakiyeDurumu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariBakiyeDurumu, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariBakiyeVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariBakiyeVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_SeciliCariAd(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariAd, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariOnceUyarisi(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariOnceUyarisi, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariQuery(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariQuery, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_CariAraniyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariAraniyor, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_OdemeSekli(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.OdemeSekli, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_EvrakNotu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.EvrakNotu, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_KollektorVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.KollektorVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_KollektorIpucu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.KollektorIpucu, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_TopluIskontoVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.TopluIskontoVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_TopluIskontoIpucu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.TopluIskontoIpucu, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_Kaydediliyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Kaydediliyor, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_EkranBaslik(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.EkranBaslik, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_EvrakNoVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.EvrakNoVar, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_DuzenlemeModu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.DuzenlemeModu, DATA_CHANGED);
                            }
                            if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                bindings.Update_ViewModel_DuzenlenenEvrakNo(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.DuzenlenenEvrakNo, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName){
                                case "MesajVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_MesajVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.MesajVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Mesaj":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_Mesaj(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Mesaj, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariSecildi":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariSecildi(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariSecildi, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariOneriKutusuAcik":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariOneriKutusuAcik(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariOneriKutusuAcik, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IskontoVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_IskontoVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.IskontoVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "GenelToplamText":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_GenelToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.GenelToplamText, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "KdvToplamText":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_KdvToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.KdvToplamText, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IskontoToplamText":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_IskontoToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.IskontoToplamText, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "AraToplamText":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_AraToplamText(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.AraToplamText, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariOneriBekleniyor":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariOneriBekleniyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariOneriBekleniyor, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariSonucYok":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariSonucYok(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariSonucYok, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariSonuclar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariSonuclar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariSonuclar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StokEkleIpucu":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_StokEkleIpucu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StokEkleIpucu, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StokQuery":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_StokQuery(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StokQuery, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StokSonuclar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_StokSonuclar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StokSonuclar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SadeceStoktakiler":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SadeceStoktakiler(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SadeceStoktakiler, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "StoklarYenileniyor":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_StoklarYenileniyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.StoklarYenileniyor, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Satirlar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_Satirlar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Satirlar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SatirVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SatirVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SatirVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariGr":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariGr(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariGr, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Baglanti":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_Baglanti(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Baglanti, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariPlasiyerMetni":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariPlasiyerMetni(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariPlasiyerMetni, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariPlasiyerVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariPlasiyerVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariPlasiyerVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariAyracVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariAyracVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariAyracVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariBakiyeMetni":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariBakiyeMetni(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariBakiyeMetni, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariBakiyeDurumu":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariBakiyeDurumu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariBakiyeDurumu, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariBakiyeVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariBakiyeVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariBakiyeVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "SeciliCariAd":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_SeciliCariAd(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.SeciliCariAd, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariOnceUyarisi":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariOnceUyarisi(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariOnceUyarisi, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariQuery":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariQuery(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariQuery, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "CariAraniyor":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_CariAraniyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.CariAraniyor, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "OdemeSekli":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_OdemeSekli(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.OdemeSekli, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "EvrakNotu":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_EvrakNotu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.EvrakNotu, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "KollektorVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_KollektorVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.KollektorVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "KollektorIpucu":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_KollektorIpucu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.KollektorIpucu, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "TopluIskontoVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_TopluIskontoVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.TopluIskontoVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "TopluIskontoIpucu":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_TopluIskontoIpucu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.TopluIskontoIpucu, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Kaydediliyor":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_Kaydediliyor(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.Kaydediliyor, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "EkranBaslik":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_EkranBaslik(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.EkranBaslik, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "EvrakNoVar":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_EvrakNoVar(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.EvrakNoVar, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "DuzenlemeModu":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_DuzenlemeModu(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.DuzenlemeModu, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "DuzenlenenEvrakNo":
                                {
                                    if (sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel != null) {
                                        bindings.Update_ViewModel_DuzenlenenEvrakNo(sender_as_MineDor_Desktop_ViewModels_TeklifOlusturViewModel.DuzenlenenEvrakNo, DATA_CHANGED);
                                    }
                                }
                                break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void UpdateChildListeners_ViewModel(global::MineDor.Desktop.ViewModels.TeklifOlusturViewModel obj)
                {
                    if ((obj != cache_ViewModel))
                    {
                        if (cache_ViewModel != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void PropertyChanged_ViewModel_CariSonuclar(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void CollectionChanged_ViewModel_CariSonuclar(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void UpdateChildListeners_ViewModel_CariSonuclar(global::BulkObservableCollection<global::MineDor.Core.Models.PosCariArama> obj)
                {
                    if ((obj != cache_ViewModel_CariSonuclar))
                    {
                        if (cache_ViewModel_CariSonuclar != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_CariSonuclar).PropertyChanged -= PropertyChanged_ViewModel_CariSonuclar;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_CariSonuclar).CollectionChanged -= CollectionChanged_ViewModel_CariSonuclar;
                            cache_ViewModel_CariSonuclar = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_CariSonuclar = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_CariSonuclar;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_CariSonuclar;
                        }
                    }
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void PropertyChanged_ViewModel_StokSonuclar(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void CollectionChanged_ViewModel_StokSonuclar(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void UpdateChildListeners_ViewModel_StokSonuclar(global::BulkObservableCollection<global::MineDor.Core.Models.Stok> obj)
                {
                    if ((obj != cache_ViewModel_StokSonuclar))
                    {
                        if (cache_ViewModel_StokSonuclar != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_StokSonuclar).PropertyChanged -= PropertyChanged_ViewModel_StokSonuclar;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_StokSonuclar).CollectionChanged -= CollectionChanged_ViewModel_StokSonuclar;
                            cache_ViewModel_StokSonuclar = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_StokSonuclar = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_StokSonuclar;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_StokSonuclar;
                        }
                    }
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void PropertyChanged_ViewModel_Satirlar(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void CollectionChanged_ViewModel_Satirlar(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    TeklifOlusturPage.TeklifOlusturPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
            }
        };
    }
}


#pragma warning restore 1591
