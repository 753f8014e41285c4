#pragma warning disable CS0108
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS0649
#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// NabizPage
    /// </summary>
    public sealed partial class NabizPage : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
    private partial class NabizPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, MineDor.Desktop.Views.NabizPage.INabizPage_Bindings
    {
        private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings;

        private global::Microsoft.UI.Xaml.Controls.ProgressBar obj74;
        private global::Microsoft.UI.Xaml.Controls.ProgressRing obj75;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
        private global::Microsoft.UI.Xaml.Controls.ScrollViewer obj77;
        private global::Microsoft.UI.Xaml.Controls.Border obj78;
        private global::Microsoft.UI.Xaml.Controls.Border obj79;
        private global::Microsoft.UI.Xaml.Controls.Border obj80;
        private global::Microsoft.UI.Xaml.Controls.Border obj81;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj82;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj84;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj86;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj90;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj92;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj96;
        private global::Microsoft.UI.Xaml.Controls.ProgressRing obj97;
        private global::Microsoft.UI.Xaml.Controls.FontIcon obj98;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj99;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj100;
        private global::Microsoft.UI.Xaml.Controls.Border obj101;
        private global::Microsoft.UI.Xaml.Controls.Border obj102;
        private global::Microsoft.UI.Xaml.Controls.Border obj103;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
        private global::Microsoft.UI.Xaml.Controls.Border obj107;
        private global::Microsoft.UI.Xaml.Controls.Border obj108;
        private global::Microsoft.UI.Xaml.Controls.Border obj109;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj110;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj111;
        private global::Microsoft.UI.Xaml.Controls.Border obj113;
        private global::Microsoft.UI.Xaml.Controls.Border obj114;
        private global::Microsoft.UI.Xaml.Controls.Border obj115;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj116;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj117;
        private global::Microsoft.UI.Xaml.Controls.Border obj124;
        private global::Microsoft.UI.Xaml.Controls.Border obj125;
        private global::Microsoft.UI.Xaml.Controls.Border obj126;
        private global::Microsoft.UI.Xaml.Controls.Border obj127;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj128;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj129;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj130;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj132;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj133;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj134;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj135;
        private global::Microsoft.UI.Xaml.Controls.Expander obj136;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj139;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj140;
        private global::Microsoft.UI.Xaml.Controls.Border obj141;
        private global::Microsoft.UI.Xaml.Controls.Border obj142;
        private global::Microsoft.UI.Xaml.Controls.Border obj143;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj144;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj145;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj146;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj148;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj151;

        private bool TryGet_ViewModel_EIrsaliyeYasSorunu(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.EIrsaliyeYasSorunu;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_EIrsaliyeHizaSorunu(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.EIrsaliyeHizaSorunu;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiSonCokmeVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiSonCokmeVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiCokmeYok(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiCokmeYok;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiSonMakineVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiSonMakineVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiUyariVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiUyariVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiKayitVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiKayitVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiCokme7Var(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiCokme7Var;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiSonCokmeSebepVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiSonCokmeSebepVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiCokme30Yok(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiCokme30Yok;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_ApiMakineVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.ApiMakineVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_BugunHataVar(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.BugunHataVar;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        private bool TryGet_ViewModel_OnlineKullanicilarBos(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.NabizViewModel data;
            if (TryGet_ViewModel(out data) && data != null)
            {
                val = data.OnlineKullanicilarBos;
                return true;
            }
            else
            {
                val = default(global::System.Boolean);
                return false;
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1834742706
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1834742706(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_Yenileniyor(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // ProgressBar.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj74, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2233246421
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2233246421(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IlkYukleme(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // ProgressRing.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj75, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4090120213
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4090120213(int phase)
        {
            global::System.String value;
            if (!TryGet_ViewModel_Hata(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.StringToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj76, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_4149127534
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_4149127534(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_NabizYok(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(value);

            // ScrollViewer.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj77, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2754644215
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2754644215(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokmeVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // Border.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj78, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2114943521
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2114943521(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_EIrsaliyeVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // Border.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj79, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3802197687
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3802197687(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IadeFiyatlamaVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // Border.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj80, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3750436028
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3750436028(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_GunlukVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // Border.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj81, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3870825012
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3870825012(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_HatalarBos(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // StackPanel.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj82, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1537199451
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1537199451(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_YavasBos(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj84, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1496484337
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1496484337(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_CokCagrilanBos(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj86, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3509097286
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3509097286(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_SurumlerBos(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj90, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1047286123
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1047286123(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_GunlukKirilimVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj92, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_651042009
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_651042009(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IadeSupurmeMesajiVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj96, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2515405044
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2515405044(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IadeSupurmeCalisiyor(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // ProgressRing.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj97, result);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj100, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2515405044
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_2515405044(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IadeSupurmeCalisiyor(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(value);

            // FontIcon.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj98, result);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj99, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizMaviArka_371857150
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizMaviArka_371857150(int phase)
        {
            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizMaviArka();

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj101, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj102, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj107, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj113, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj124, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3412583417
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3412583417(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IadeKuyrukKapali(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizOlumluArka(value);

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj103, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3412583417
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3412583417(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_IadeKuyrukKapali(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizOlumluYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj104, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizYesilArka_371857150
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizYesilArka_371857150(int phase)
        {
            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizYesilArka();

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj108, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj114, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizAmberArka_371857150
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizAmberArka_371857150(int phase)
        {
            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizAmberArka();

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj109, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj115, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizAmberYazi_371857150
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizAmberYazi_371857150(int phase)
        {
            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizAmberYazi();

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj110, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj116, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj134, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj135, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizYesilYazi_371857150
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizYesilYazi_371857150(int phase)
        {
            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizYesilYazi();

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj111, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj117, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj133, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_3650352827
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_3650352827(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_EIrsaliyeYasSorunu(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizUyariArka(value);

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj125, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_1717785882
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_1717785882(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_EIrsaliyeHizaSorunu(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizKritikArka(value);

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj126, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj127, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_1717785882
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_1717785882(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_EIrsaliyeHizaSorunu(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizKritikYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj128, result, default);
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj129, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_3650352827
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_3650352827(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_EIrsaliyeYasSorunu(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizUyariYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj130, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3711880785
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3711880785(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiSonCokmeVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // StackPanel.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj132, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1235613879
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1235613879(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokmeYok(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj133, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1790750179
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1790750179(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiSonMakineVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj134, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_529819614
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_529819614(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiUyariVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj135, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2384017684
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2384017684(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiKayitVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // Expander.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj136, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizKirmiziAmberYazi_628574850
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizKirmiziAmberYazi_628574850(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokme7Var(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizKirmiziAmberYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj139, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_900021794
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_900021794(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiSonCokmeSebepVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj140, result);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizCokmeArka_628574850
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizCokmeArka_628574850(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokme7Var(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizCokmeArka(value);

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj141, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3672094964
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3672094964(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokme30Yok(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizOlumluArka(value);

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj142, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_4003547537
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_4003547537(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiMakineVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizUyariArka(value);

            // Border.Background
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj143, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_4003547537
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_4003547537(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiMakineVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizUyariYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj144, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3672094964
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3672094964(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokme30Yok(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizOlumluYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj145, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_NabizCokmeYazi_628574850
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizCokmeYazi_628574850(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_ApiCokme7Var(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.NabizCokmeYazi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj146, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_KarRengi_591576487
        private void Invoke_MineDor_Desktop_XamlHelpers_M_KarRengi_591576487(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_BugunHataVar(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Media.Brush result = global::MineDor.Desktop.XamlHelpers.KarRengi(value);

            // TextBlock.Foreground
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj148, result, default);
            }
        }

        // Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293843925
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293843925(int phase)
        {
            global::System.Boolean value;
            if (!TryGet_ViewModel_OnlineKullanicilarBos(out value))
            {
                return;
            }

            global::Microsoft.UI.Xaml.Visibility result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(value);

            // TextBlock.Visibility
            if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
            {
                MineDor.Desktop.Views.NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj151, result);
            }
        }

        private void CompleteUpdate(int phase)
        {
            var functions = PendingFunctionBindings;
            PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            foreach (var functionInvoker in functions.Values)
            {
                functionInvoker(phase);
            }
        }
    }
    }
}
