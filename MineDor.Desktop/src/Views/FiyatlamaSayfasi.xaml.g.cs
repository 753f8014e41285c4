#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    partial class BeyazKagitYuzey : 
        global::Microsoft.UI.Xaml.Controls.UserControl, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class BeyazKagitYuzey_obj109_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension,
                            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
                            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
                            IBeyazKagitYuzey_Bindings
        {

            private bool TryGet_Acik(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.Acik;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_(out MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi val)
            {
                val = dataRoot;
                return true;
            }

            private bool TryGet_UygulandiRozeti(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.UygulandiRozeti;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_SaltOkunur(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.SaltOkunur;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_OncekiFiyatVar(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.OncekiFiyatVar;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_KdvAyirGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.KdvAyirGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_KarVar(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.KarVar;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_TabandanFarkli(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.TabandanFarkli;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_SeritGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.SeritGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_TeklifYokDuzMetin(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.TeklifYokDuzMetin;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_TeklifBaglanabilir(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.TeklifBaglanabilir;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_TeklifNoGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.TeklifNoGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_OncekiFiyatNoktaGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.OncekiFiyatNoktaGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_OncekiFiyatKiyasi(out global::MineDor.Desktop.ViewModels.OncekiFiyatKiyas val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.OncekiFiyatKiyasi;
                    return true;
                }
                else
                {
                    val = MineDor.Desktop.ViewModels.OncekiFiyatKiyas.Yok;
                    return false;
                }
            }

            private bool TryGet_TeklifBaglamaBekliyor(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.TeklifBaglamaBekliyor;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_TeklifAdayiVar(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.TeklifAdayiVar;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_ListeSeciciGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.ListeSeciciGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_EskiListeAdiGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.EskiListeAdiGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Iskonto2Goster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.Iskonto2Goster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_Iskonto3Goster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.Iskonto3Goster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_EskiIskZinciriGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.EskiIskZinciriGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_EskiFiyatGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.EskiFiyatGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_FiyatSifir(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.FiyatSifir;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_MiktarDegismis(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.MiktarDegismis;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_EskiMiktarGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.EskiMiktarGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_YuksekKar(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.YuksekKar;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }

            private bool TryGet_MaliyetNotuGoster(out bool val)
            {
                MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi data;
                if (TryGet_(out data) && data != null)
                {
                    val = data.MaliyetNotuGoster;
                    return true;
                }
                else
                {
                    val = default(bool);
                    return false;
                }
            }


            private void Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_KartAyrac_3981763726(int phase)
            {
                if (!TryGet_Acik(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Thickness result = MineDor.Desktop.ViewModels.FiyatlamaRenk.KartAyrac(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj110, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_KartZemin_578714607(int phase)
            {
                if (!TryGet_Acik(out bool tupleVar0))
                {
                    return;
                }
                if (!TryGet_UygulandiRozeti(out bool tupleVar1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.KartZemin(tupleVar0,tupleVar1);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj110, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_KartKose_3981763726(int phase)
            {
                if (!TryGet_Acik(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.CornerRadius result = MineDor.Desktop.ViewModels.FiyatlamaRenk.KartKose(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj110, result);
                }
            }

            private void Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_KartBosluk_3981763726(int phase)
            {
                if (!TryGet_Acik(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Thickness result = MineDor.Desktop.ViewModels.FiyatlamaRenk.KartBosluk(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Margin(obj110, result);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Margin(obj111, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3981763726(int phase)
            {
                if (!TryGet_Acik(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj111, result);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj114, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1612217071(int phase)
            {
                if (!TryGet_UygulandiRozeti(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj112, result);
                }
            }

            private void Invoke_MineDor_Desktop_ViewModels_FiyatlamaRenk_M_KartIcKose_371857150(int phase)
            {
                Microsoft.UI.Xaml.CornerRadius result = MineDor.Desktop.ViewModels.FiyatlamaRenk.KartIcKose();
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj114, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_135896248(int phase)
            {
                if (!TryGet_SaltOkunur(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj115, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3921737823(int phase)
            {
                if (!TryGet_OncekiFiyatVar(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj116, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2100532786(int phase)
            {
                if (!TryGet_KdvAyirGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj118, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_KarZarar_704596957(int phase)
            {
                if (!TryGet_KarVar(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.KarZarar(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_TextElement_Foreground(obj125, result, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_TextElement_Foreground(obj126, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_Serit_2156483040(int phase)
            {
                if (!TryGet_TabandanFarkli(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.Serit(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj127, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1672560753(int phase)
            {
                if (!TryGet_SeritGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj127, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_227794294(int phase)
            {
                if (!TryGet_TeklifYokDuzMetin(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj130, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_33624543(int phase)
            {
                if (!TryGet_TeklifBaglanabilir(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj131, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1260184840(int phase)
            {
                if (!TryGet_TeklifNoGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj132, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolAndNotToVisibility_2557517519(int phase)
            {
                if (!TryGet_OncekiFiyatVar(out bool tupleVar0))
                {
                    return;
                }
                if (!TryGet_Acik(out bool tupleVar1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolAndNotToVisibility(tupleVar0,tupleVar1);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj134, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1353543405(int phase)
            {
                if (!TryGet_OncekiFiyatNoktaGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj135, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_OncekiFiyat_804173518(int phase)
            {
                if (!TryGet_OncekiFiyatKiyasi(out global::MineDor.Desktop.ViewModels.OncekiFiyatKiyas nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.OncekiFiyat(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj136, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_1353543405(int phase)
            {
                if (!TryGet_OncekiFiyatNoktaGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj136, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_TeklifNo_4131975021(int phase)
            {
                if (!TryGet_TeklifBaglamaBekliyor(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.TeklifNo(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj137, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_TeklifYokBosluk_617904986(int phase)
            {
                if (!TryGet_TeklifAdayiVar(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Thickness result = KagitFircalari.TeklifYokBosluk(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Padding(obj138, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_TeklifYokZemin_617904986(int phase)
            {
                if (!TryGet_TeklifAdayiVar(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.TeklifYokZemin(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj138, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_TeklifYokYazi_617904986(int phase)
            {
                if (!TryGet_TeklifAdayiVar(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.TeklifYokYazi(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj139, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1799668053(int phase)
            {
                if (!TryGet_ListeSeciciGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj140, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_1799668053(int phase)
            {
                if (!TryGet_ListeSeciciGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj141, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_294786067(int phase)
            {
                if (!TryGet_EskiListeAdiGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj142, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1530019525(int phase)
            {
                if (!TryGet_Iskonto2Goster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj149, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2945785290(int phase)
            {
                if (!TryGet_Iskonto3Goster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj150, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3419752533(int phase)
            {
                if (!TryGet_EskiIskZinciriGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj151, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2563047879(int phase)
            {
                if (!TryGet_EskiFiyatGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj152, result);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1656473120(int phase)
            {
                if (!TryGet_FiyatSifir(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj154, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_Miktar_1548828051(int phase)
            {
                if (!TryGet_MiktarDegismis(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.Miktar(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj155, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1575536922(int phase)
            {
                if (!TryGet_EskiMiktarGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj156, result);
                }
            }

            private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_KarZarar_1000487000(int phase)
            {
                if (!TryGet_YuksekKar(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Media.Brush result = KagitFircalari.KarZarar(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj158, result, null);
                }
            }

            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1087925929(int phase)
            {
                if (!TryGet_MaliyetNotuGoster(out bool nextVal))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility result = MineDor.Desktop.XamlHelpers.BoolToVisibility(nextVal);
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj158, result);
                }
            }
            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> prevBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var funcBinding in prevBindings.Values)
                    funcBinding(phase);
            }
        }
    }
}

#pragma warning restore 1591
