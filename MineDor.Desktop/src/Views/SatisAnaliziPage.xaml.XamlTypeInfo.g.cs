#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    public sealed partial class SatisAnaliziPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class SatisAnaliziPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ISatisAnaliziPage_Bindings
        {
            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.AramaSonucsuz)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3718011747(int phase)
            {
                if(TryGet_ViewModel_AramaSonucsuz(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj10, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.IsLoading)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169(int phase)
            {
                if(TryGet_ViewModel_IsLoading(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj11, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.StringToVisibility(ViewModel.KarKapsamNotu)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3597859322(int phase)
            {
                if(TryGet_ViewModel_KarKapsamNotu(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.StringToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj28, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.KarKapsamsizNotGorunur)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3123812459(int phase)
            {
                if(TryGet_ViewModel_KarKapsamsizNotGorunur(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj29, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.KirpmaNotuGorunur)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4274607939(int phase)
            {
                if(TryGet_ViewModel_KirpmaNotuGorunur(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj30, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.KarBloguGorunur)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2079594240(int phase)
            {
                if(TryGet_ViewModel_KarBloguGorunur(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj31, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.KarRengi(ViewModel.KarPozitif)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_KarRengi_3278984408(int phase)
            {
                if(TryGet_ViewModel_KarPozitif(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.KarRengi( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground( obj32, converted, null );
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground( obj33, converted, null );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.SatisCiroRengi(ViewModel.IadeVar)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_SatisCiroRengi_1114296017(int phase)
            {
                if(TryGet_ViewModel_IadeVar(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.SatisCiroRengi( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground( obj35, converted, null );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.OncekiDonemGorunur)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_145780167(int phase)
            {
                if(TryGet_ViewModel_OncekiDonemGorunur(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj37, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.DegisimRozetiGorunur)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_980649432(int phase)
            {
                if(TryGet_ViewModel_DegisimRozetiGorunur(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj39, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.DegisimOku(ViewModel.DegisimArtis)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_DegisimOku_1491267798(int phase)
            {
                if(TryGet_ViewModel_DegisimArtis(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.DegisimOku( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text( obj40, converted, null );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.KarRengi(ViewModel.DegisimArtis)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_KarRengi_1491267798(int phase)
            {
                if(TryGet_ViewModel_DegisimArtis(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.KarRengi( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground( obj40, converted, null );
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground( obj41, converted, null );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.GezinmeVar)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_467313787(int phase)
            {
                if(TryGet_ViewModel_GezinmeVar(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj48, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.OzelAralikGorunur)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4290399587(int phase)
            {
                if(TryGet_ViewModel_OzelAralikGorunur(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj49, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(ViewModel.Drillenmis)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3189285100(int phase)
            {
                if(TryGet_ViewModel_Drillenmis(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.InverseBoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj50, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.Not(ViewModel.DosyaHazirlaniyor)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_Not_2816131743(int phase)
            {
                if(TryGet_ViewModel_DosyaHazirlaniyor(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.Not( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled( obj64, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.DosyaHazirlaniyor)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2816131743(int phase)
            {
                if(TryGet_ViewModel_DosyaHazirlaniyor(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj66, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.FiltreAktifBrush(ViewModel.FiltreAktif)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_FiltreAktifBrush_2765878460(int phase)
            {
                if(TryGet_ViewModel_FiltreAktif(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.FiltreAktifBrush( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground( obj69, converted, null );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.FiltreAktif)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2765878460(int phase)
            {
                if(TryGet_ViewModel_FiltreAktif(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj70, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.FiltrelerYukleniyor)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_722753587(int phase)
            {
                if(TryGet_ViewModel_FiltrelerYukleniyor(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj73, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.PanelPlasiyerVar)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3809124627(int phase)
            {
                if(TryGet_ViewModel_PanelPlasiyerVar(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj74, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.PanelAnaGrupVar)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_437651622(int phase)
            {
                if(TryGet_ViewModel_PanelAnaGrupVar(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj75, converted );
                    }
                }
            }

            // ---------- Update methods for event Path="MineDor.Desktop.XamlHelpers.BoolToVisibility(ViewModel.PanelMarkaVar)" ----------

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2785919288(int phase)
            {
                if(TryGet_ViewModel_PanelMarkaVar(out var nextValue))
                {
                    var converted = global::MineDor.Desktop.XamlHelpers.BoolToVisibility( nextValue );
                    if((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility( obj76, converted );
                    }
                }
            }

            private void CompleteUpdate(int phase)
            {
                var functionBindings = PendingFunctionBindings;

                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

                foreach(var func in functionBindings.Values)
                {
                    func( phase );
                }
            }

            private void Update_(global::MineDor.Desktop.Views.SatisAnaliziPage obj, int phase)
            {
                if (obj != null)
                {
                    if (((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0))
                    {
                        Update_ViewModel(obj.ViewModel, phase);
                    }
                }
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3189285100(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_688126705(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3715005249(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1702957776(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3718011747(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169(phase);
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3597859322(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3123812459(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4274607939(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2079594240(phase);
                Update_MineDor_Desktop_XamlHelpers_M_KarRengi_3278984408(phase);
                Update_MineDor_Desktop_XamlHelpers_M_SatisCiroRengi_1114296017(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_145780167(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_980649432(phase);
                Update_MineDor_Desktop_XamlHelpers_M_DegisimOku_1491267798(phase);
                Update_MineDor_Desktop_XamlHelpers_M_KarRengi_1491267798(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_467313787(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4290399587(phase);
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3189285100(phase);
                Update_MineDor_Desktop_XamlHelpers_M_Not_2816131743(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2816131743(phase);
                Update_MineDor_Desktop_XamlHelpers_M_FiltreAktifBrush_2765878460(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2765878460(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_722753587(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3809124627(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_437651622(phase);
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2785919288(phase);
                CompleteUpdate(phase);
            }

            private void Update_ViewModel(global::MineDor.Desktop.ViewModels.SatisAnaliziViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
                if (obj != null)
                {
                    if (((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0))
                    {
                        this.Update_ViewModel_Drillenmis(obj.Drillenmis, phase);
                        this.Update_ViewModel_Sonuc(obj.Sonuc, phase);
                        this.Update_ViewModel_YenilemeHatasi(obj.YenilemeHatasi, phase);
                    }
                    if(((phase & ((1 << 31) | (1 << 0))) != 0))
                    {
                        this.Update_ViewModel_YenileCommand(obj.YenileCommand, phase);
                    }
                    if (((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0))
                    {
                        this.Update_ViewModel_Satirlar(obj.Satirlar, phase);
                        this.Update_ViewModel_ErrorMessage(obj.ErrorMessage, phase);
                        this.Update_ViewModel_ListeBos(obj.ListeBos, phase);
                        this.Update_ViewModel_AramaSonucsuzMetni(obj.AramaSonucsuzMetni, phase);
                        this.Update_ViewModel_AramaSonucsuz(obj.AramaSonucsuz, phase);
                        this.Update_ViewModel_IsLoading(obj.IsLoading, phase);
                        this.Update_ViewModel_KarKapsamNotu(obj.KarKapsamNotu, phase);
                        this.Update_ViewModel_KarKapsamsizNotGorunur(obj.KarKapsamsizNotGorunur, phase);
                        this.Update_ViewModel_KirpmaNotu(obj.KirpmaNotu, phase);
                        this.Update_ViewModel_KirpmaNotuGorunur(obj.KirpmaNotuGorunur, phase);
                        this.Update_ViewModel_KarBloguGorunur(obj.KarBloguGorunur, phase);
                        this.Update_ViewModel_KarText(obj.KarText, phase);
                        this.Update_ViewModel_KarPozitif(obj.KarPozitif, phase);
                        this.Update_ViewModel_KarYuzdeText(obj.KarYuzdeText, phase);
                        this.Update_ViewModel_BelgeSayisiText(obj.BelgeSayisiText, phase);
                        this.Update_ViewModel_IadeText(obj.IadeText, phase);
                        this.Update_ViewModel_IadeVar(obj.IadeVar, phase);
                        this.Update_ViewModel_CiroKdvDahilText(obj.CiroKdvDahilText, phase);
                        this.Update_ViewModel_OncekiDonemText(obj.OncekiDonemText, phase);
                        this.Update_ViewModel_OncekiDonemGorunur(obj.OncekiDonemGorunur, phase);
                        this.Update_ViewModel_CiroText(obj.CiroText, phase);
                        this.Update_ViewModel_DegisimRozetiGorunur(obj.DegisimRozetiGorunur, phase);
                        this.Update_ViewModel_DegisimArtis(obj.DegisimArtis, phase);
                        this.Update_ViewModel_DegisimText(obj.DegisimText, phase);
                        this.Update_ViewModel_Breadcrumb(obj.Breadcrumb, phase);
                        this.Update_ViewModel_GezinmeVar(obj.GezinmeVar, phase);
                        this.Update_ViewModel_OzelAralikGorunur(obj.OzelAralikGorunur, phase);
                        this.Update_ViewModel_SiralamaSecenekleri(obj.SiralamaSecenekleri, phase);
                        this.Update_ViewModel_SeciliSiralama(obj.SeciliSiralama, phase);
                        this.Update_ViewModel_Arama(obj.Arama, phase);
                        this.Update_ViewModel_EksenPlasiyerSecili(obj.EksenPlasiyerSecili, phase);
                        this.Update_ViewModel_EksenCariSecili(obj.EksenCariSecili, phase);
                        this.Update_ViewModel_EksenUrunSecili(obj.EksenUrunSecili, phase);
                        this.Update_ViewModel_OzelBaslangic(obj.OzelBaslangic, phase);
                        this.Update_ViewModel_OzelBitis(obj.OzelBitis, phase);
                        this.Update_ViewModel_DonemEtiket(obj.DonemEtiket, phase);
                        this.Update_ViewModel_SonrakiyeGidilebilir(obj.SonrakiyeGidilebilir, phase);
                        this.Update_ViewModel_DosyaHazirlaniyor(obj.DosyaHazirlaniyor, phase);
                        this.Update_ViewModel_FiltreAktif(obj.FiltreAktif, phase);
                        this.Update_ViewModel_FiltreRozetText(obj.FiltreRozetText, phase);
                        this.Update_ViewModel_PanelStokArama(obj.PanelStokArama, phase);
                        this.Update_ViewModel_FiltrelerYukleniyor(obj.FiltrelerYukleniyor, phase);
                        this.Update_ViewModel_PanelPlasiyerVar(obj.PanelPlasiyerVar, phase);
                        this.Update_ViewModel_PanelAnaGrupVar(obj.PanelAnaGrupVar, phase);
                        this.Update_ViewModel_PanelMarkaVar(obj.PanelMarkaVar, phase);
                        this.Update_ViewModel_PanelMarkaNot(obj.PanelMarkaNot, phase);
                        this.Update_ViewModel_PanelMarkalar(obj.PanelMarkalar, phase);
                        this.Update_ViewModel_PanelAnaGrupNot(obj.PanelAnaGrupNot, phase);
                        this.Update_ViewModel_PanelAnaGruplar(obj.PanelAnaGruplar, phase);
                        this.Update_ViewModel_PanelPlasiyerler(obj.PanelPlasiyerler, phase);
                    }
                }
            }
            // ---------- Update methods for property path="ViewModel.Drillenmis" ----------
            private void Update_ViewModel_Drillenmis(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3189285100(phase);
                Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3189285100(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3189285100(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3189285100"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3189285100;
                }
            }

            // ---------- Update methods for property path="ViewModel.Sonuc" ----------
            private void Update_ViewModel_Sonuc(global::MineDor.Core.Models.SatisAnaliziSonuc obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_688126705(phase);
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_688126705(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_688126705"] = Invoke_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_688126705;
                }
            }

            // ---------- Update methods for property path="ViewModel.YenilemeHatasi" ----------
            private void Update_ViewModel_YenilemeHatasi(string obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3715005249(phase);
                }
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_MineDor_Desktop_Controls_BayatVeriSeridi_Mesaj( obj6, obj, null );
                }
            }

            // ---------- Update methods for property path="ViewModel.YenileCommand" ----------
            private void Update_ViewModel_YenileCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_MineDor_Desktop_Controls_BayatVeriSeridi_TekrarCommand( obj6, obj, null );
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command( obj13, obj, null );
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command( obj65, obj, null );
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3715005249(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_3715005249"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3715005249;
                }
            }

            // ---------- Update methods for property path="ViewModel.Satirlar" ----------
            private void Update_ViewModel_Satirlar(BulkObservableCollection<global::MineDor.Desktop.ViewModels.SatisSatirGoruntu> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Satirlar(obj);
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_CommunityToolkit_WinUI_UI_Controls_DataGrid_ItemsSource( obj7, obj, null );
                }
            }

            // ---------- Update methods for property path="ViewModel.ErrorMessage" ----------
            private void Update_ViewModel_ErrorMessage(string obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052(phase);
                }
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text( obj12, obj, null );
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3750700052;
                }
            }

            // ---------- Update methods for property path="ViewModel.ListeBos" ----------
            private void Update_ViewModel_ListeBos(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1702957776(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1702957776(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1702957776"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1702957776;
                }
            }

            // ---------- Update methods for property path="ViewModel.AramaSonucsuzMetni" ----------
            private void Update_ViewModel_AramaSonucsuzMetni(string obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text( obj10, obj, null );
                }
            }

            // ---------- Update methods for property path="ViewModel.AramaSonucsuz" ----------
            private void Update_ViewModel_AramaSonucsuz(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3718011747(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3718011747(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3718011747"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3718011747;
                }
            }

            // ---------- Update methods for property path="ViewModel.IsLoading" ----------
            private void Update_ViewModel_IsLoading(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169(phase);
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive( obj11, obj );
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3991729169;
                }
            }

            // ---------- Update methods for property path="ViewModel.KarKapsamNotu" ----------
            private void Update_ViewModel_KarKapsamNotu(string obj, int phase)
            {
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3597859322(phase);
                }
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text( obj28, obj, null );
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3597859322(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_3597859322"] = Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3597859322;
                }
            }

            // ---------- Update methods for property path="ViewModel.KarKapsamsizNotGorunur" ----------
            private void Update_ViewModel_KarKapsamsizNotGorunur(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3123812459(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3123812459(int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3123812459"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3123812459;
                }
            }

            // ---------- Update methods for property path="ViewModel.KirpmaNotu" ----------
            private void Update_ViewModel_KirpmaNotu(string obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 30) | (1 << 0)))!=0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text( obj30, obj, null );
                }
            }
        }
    }
}

#pragma warning restore 1591
