#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// MusteriHesapPage
    /// </summary>
    public sealed partial class MusteriHesapPage : global::Microsoft.UI.Xaml.Controls.Page, global::MineDor.Desktop.Services.IGeriIsteyenSayfa, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MusteriHesapPage_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMusteriHesapPage_Bindings
        {
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546(int phase)
            {
                bool insValue;

                if(!TryGet_PasifRozetiGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj12, value);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj49, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3890181185(int phase)
            {
                bool insValue;

                if(!TryGet_TavanDuzenleGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj14, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3299991704(int phase)
            {
                bool insValue;

                if(!TryGet_VknDurumGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj15, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1797363886(int phase)
            {
                bool insValue;

                if(!TryGet_GrDurumGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj23, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3330543339(int phase)
            {
                bool insValue;

                if(!TryGet_MerkezAtanmis(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj34, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3872617282(int phase)
            {
                bool insValue;

                if(!TryGet_MerkezUyariGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj35, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2737352765(int phase)
            {
                bool insValue;

                if(!TryGet_CarilerDurumGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj38, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_641434629(int phase)
            {
                bool insValue;

                if(!TryGet_GrMi(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj47, value);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2872987559(int phase)
            {
                bool insValue;

                if(!TryGet_EkMerkezRozetiGoster(out insValue))
                {
                    return;
                }

                global::Microsoft.UI.Xaml.Visibility value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(insValue);


                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj48, value);
                }
            }

            private void CompleteUpdate(int phase)
            {
                // Stash all the pending bindings since the "Invoke" may trigger
                // adding new ones to the lists
                var oldPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                
                foreach (InvokeFunctionDelegate func in oldPendingFunctionBindings.Values)
                {
                    func.Invoke(phase);
                }
            }


            private void Update_(global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_SatirOpakligi(obj.SatirOpakligi, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_DetayGoster(obj.DetayGoster, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_GrHesabiMi(obj.GrHesabiMi, phase);
                        Update_VknBolumuGoster(obj.VknBolumuGoster, phase);
                        Update_SonAktiflikMetni(obj.SonAktiflikMetni, phase);
                        Update_TavanBolumuGoster(obj.TavanBolumuGoster, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_AksiyonEtkin(obj.AksiyonEtkin, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_Aktif(obj.Aktif, phase);
                        Update_PasifRozetiGoster(obj.PasifRozetiGoster, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_TavanOzeti(obj.TavanOzeti, phase);
                        Update_TavanDuzenleGoster(obj.TavanDuzenleGoster, phase);
                        Update_VknDurumMetni(obj.VknDurumMetni, phase);
                        Update_VknDurumGoster(obj.VknDurumGoster, phase);
                        Update_VergiNolari(obj.VergiNolari, phase);
                        Update_VknAksiyonEtkin(obj.VknAksiyonEtkin, phase);
                        Update_GrDurumMetni(obj.GrDurumMetni, phase);
                        Update_GrDurumGoster(obj.GrDurumGoster, phase);
                        Update_GrMerkezleri(obj.GrMerkezleri, phase);
                        Update_GrAksiyonEtkin(obj.GrAksiyonEtkin, phase);
                        Update_MerkezAtanmis(obj.MerkezAtanmis, phase);
                        Update_MerkezUyariGoster(obj.MerkezUyariGoster, phase);
                        Update_SrmrkKodu(obj.SrmrkKodu, phase);
                        Update_MerkezDuzenleButonu(obj.MerkezDuzenleButonu, phase);
                        Update_CarilerDurumMetni(obj.CarilerDurumMetni, phase);
                        Update_CarilerDurumGoster(obj.CarilerDurumGoster, phase);
                        Update_Cariler(obj.Cariler, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        Update_KullaniciAdi(obj.KullaniciAdi, phase);
                    }
                    if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        Update_GorunenAd(obj.GorunenAd, phase);
                        Update_GrMi(obj.GrMi, phase);
                        Update_EkMerkezRozetiGoster(obj.EkMerkezRozetiGoster, phase);
                        Update_EkMerkezRozetMetni(obj.EkMerkezRozetMetni, phase);
                    }
                }
                if((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj4, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj10, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj11, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj12, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj14, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj22, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj33, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj37, obj, null);
                }
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3823263349(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1533675701(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2035114375(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1092153506(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3890181185(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3299991704(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1797363886(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3330543339(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3872617282(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2737352765(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_641434629(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2872987559(phase);
                CompleteUpdate(phase);
            }

            private void Update_SatirOpakligi(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if ((this.obj3.Target as global::Microsoft.UI.Xaml.Controls.Border) != default(global::Microsoft.UI.Xaml.Controls.Border))
                    {
                        global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity((this.obj3.Target as global::Microsoft.UI.Xaml.Controls.Border), obj);
                    }
                }
            }

            private void Update_DetayGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3823263349(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3823263349(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3823263349"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3823263349;
                }
            }

            private void Update_GrHesabiMi(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1533675701(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1533675701(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1533675701"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1533675701;
                }
            }

            private void Update_VknBolumuGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2035114375(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2035114375(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2035114375"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2035114375;
                }
            }

            private void Update_SonAktiflikMetni(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj8, obj, null);
                }
            }

            private void Update_TavanBolumuGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1092153506(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1092153506(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1092153506"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1092153506;
                }
            }

            private void Update_AksiyonEtkin(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj10, obj);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj11, obj);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj12, obj);
                }
            }

            private void Update_Aktif(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777(int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777;
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777;
                }
            }

            private void Update_PasifRozetiGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546;
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1865345546;
                }
            }

            private void Update_TavanOzeti(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj13, obj, null);
                }
            }

            private void Update_TavanDuzenleGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3890181185(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3890181185(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3890181185"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3890181185;
                }
            }

            private void Update_VknDurumMetni(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj15, obj, null);
                }
            }

            private void Update_VknDurumGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3299991704(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3299991704(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3299991704"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3299991704;
                }
            }

            private void Update_VergiNolari(BulkObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapVergiNoDto> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_VergiNolari(obj);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj16, obj, null);

                }
            }
            private void Update_VknAksiyonEtkin(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj22, obj);
                }
            }

            private void Update_GrDurumMetni(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj23, obj, null);
                }
            }

            private void Update_GrDurumGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1797363886(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1797363886(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1797363886"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1797363886;
                }
            }

            private void Update_GrMerkezleri(BulkObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_GrMerkezleri(obj);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj24, obj, null);

                }
            }
            private void Update_GrAksiyonEtkin(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj33, obj);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj37, obj);
                }
            }

            private void Update_MerkezAtanmis(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3330543339(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3330543339(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3330543339"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3330543339;
                }
            }

            private void Update_MerkezUyariGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3872617282(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3872617282(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3872617282"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3872617282;
                }
            }

            private void Update_SrmrkKodu(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj36, obj, null);
                }
            }

            private void Update_MerkezDuzenleButonu(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(this.obj37, obj, null);
                }
            }

            private void Update_CarilerDurumMetni(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj38, obj, null);
                }
            }

            private void Update_CarilerDurumGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2737352765(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2737352765(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2737352765"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2737352765;
                }
            }

            private void Update_Cariler(global::System.Collections.ObjectModel.ObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapCariDto> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_Cariler(obj);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj39, obj, null);

                }
            }
            private void Update_KullaniciAdi(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj44, obj, null);
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj45, obj, null);
                }
            }

            private void Update_GorunenAd(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj46, obj, null);
                }
            }

            private void Update_GrMi(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_641434629(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_641434629(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_641434629"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_641434629;
                }
            }

            private void Update_EkMerkezRozetiGoster(bool obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2872987559(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2872987559(int phase)
            {
                if((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2872987559"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2872987559;
                }
            }

            private void Update_EkMerkezRozetMetni(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    global::MineDor.Desktop.Views.MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj50, obj, null);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class MusteriHesapPage_obj3_BindingsTracking 
            {
                private global::System.WeakReference<MusteriHesapPage_obj3_Bindings> weakRefToBindingObj; 

                private BulkObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapVergiNoDto> cache_VergiNolari;
                private BulkObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto> cache_GrMerkezleri;
                private global::System.Collections.ObjectModel.ObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapCariDto> cache_Cariler;

                public MusteriHesapPage_obj3_BindingsTracking(MusteriHesapPage_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MusteriHesapPage_obj3_Bindings>(obj);
                }

                public MusteriHesapPage_obj3_Bindings TryGetBindingObject()
                {
                    MusteriHesapPage_obj3_Bindings bindings = null;
                    if(weakRefToBindingObj != null)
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
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_VergiNolari(null);
                    this.UpdateChildListeners_GrMerkezleri(null);
                    this.UpdateChildListeners_Cariler(null);
                }

            }

        }
    }
}

#pragma warning restore 1591
