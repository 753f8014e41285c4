#pragma warning disable 1591

namespace MineDor.Desktop.MineDor_Desktop_XamlTypeInfo
{
    using global::System;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::Microsoft.UI.Xaml.Media.Imaging;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::System.Runtime.CompilerServices;
    using global::MineDor.Desktop.Controls;
    using global::MineDor.Desktop.ViewModels;
    using global::MineDor.Desktop.Views;

    internal partial class XamlTypeInfoProvider
    {
        private void set_163_Thickness_Bottom(object instance, object Value)
        {
            Microsoft.UI.Xaml.Thickness outerProperty = (Microsoft.UI.Xaml.Thickness)instance;
            outerProperty.Bottom = (global::System.Double)Value;
        }

        private object get_164_FiyatlamaSatirKolonDuzeni_Isk1Genislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).Isk1Genislik;
        }
        private void set_164_FiyatlamaSatirKolonDuzeni_Isk1Genislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).Isk1Genislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_165_FiyatlamaSatirKolonDuzeni_Isk2Genislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).Isk2Genislik;
        }
        private void set_165_FiyatlamaSatirKolonDuzeni_Isk2Genislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).Isk2Genislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_166_FiyatlamaSatirKolonDuzeni_Isk3Genislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).Isk3Genislik;
        }
        private void set_166_FiyatlamaSatirKolonDuzeni_Isk3Genislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).Isk3Genislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_167_FiyatlamaSatirKolonDuzeni_StokAdiGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).StokAdiGenislik;
        }
        private void set_167_FiyatlamaSatirKolonDuzeni_StokAdiGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).StokAdiGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_168_FiyatlamaSatirKolonDuzeni_KunyeTarihGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeTarihGenislik;
        }
        private void set_168_FiyatlamaSatirKolonDuzeni_KunyeTarihGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeTarihGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_169_FiyatlamaSatirKolonDuzeni_KunyeMiktarGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeMiktarGenislik;
        }
        private void set_169_FiyatlamaSatirKolonDuzeni_KunyeMiktarGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeMiktarGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_170_FiyatlamaSatirKolonDuzeni_KunyeBelgeGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeBelgeGenislik;
        }
        private void set_170_FiyatlamaSatirKolonDuzeni_KunyeBelgeGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeBelgeGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_171_FiyatlamaSatirKolonDuzeni_KunyeNetGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeNetGenislik;
        }
        private void set_171_FiyatlamaSatirKolonDuzeni_KunyeNetGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).KunyeNetGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_172_FiyatlamaSatirKolonDuzeni_MiktarEskiGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).MiktarEskiGenislik;
        }
        private void set_172_FiyatlamaSatirKolonDuzeni_MiktarEskiGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).MiktarEskiGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_173_FiyatlamaSatirKolonDuzeni_FiyatEskiGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).FiyatEskiGenislik;
        }
        private void set_173_FiyatlamaSatirKolonDuzeni_FiyatEskiGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).FiyatEskiGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_174_FiyatlamaSatirKolonDuzeni_IskEskiGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).IskEskiGenislik;
        }
        private void set_174_FiyatlamaSatirKolonDuzeni_IskEskiGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).IskEskiGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_175_FiyatlamaSatirKolonDuzeni_ListeGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).ListeGenislik;
        }
        private void set_175_FiyatlamaSatirKolonDuzeni_ListeGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).ListeGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_176_FiyatlamaSatirKolonDuzeni_ListeEskiGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).ListeEskiGenislik;
        }
        private void set_176_FiyatlamaSatirKolonDuzeni_ListeEskiGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).ListeEskiGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_177_FiyatlamaSatirKolonDuzeni_MiktarKolonGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).MiktarKolonGenislik;
        }
        private object get_178_FiyatlamaSatirKolonDuzeni_FiyatKolonGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).FiyatKolonGenislik;
        }
        private object get_179_FiyatlamaSatirKolonDuzeni_ListeKolonGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).ListeKolonGenislik;
        }
        private object get_180_FiyatlamaSatirKolonDuzeni_DegisimAdGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimAdGenislik;
        }
        private void set_180_FiyatlamaSatirKolonDuzeni_DegisimAdGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimAdGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_181_FiyatlamaSatirKolonDuzeni_DegisimMiktarGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimMiktarGenislik;
        }
        private void set_181_FiyatlamaSatirKolonDuzeni_DegisimMiktarGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimMiktarGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_182_FiyatlamaSatirKolonDuzeni_DegisimFiyatGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimFiyatGenislik;
        }
        private void set_182_FiyatlamaSatirKolonDuzeni_DegisimFiyatGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimFiyatGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_183_FiyatlamaSatirKolonDuzeni_DegisimIskontoGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimIskontoGenislik;
        }
        private void set_183_FiyatlamaSatirKolonDuzeni_DegisimIskontoGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).DegisimIskontoGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_184_FiyatlamaSatirKolonDuzeni_ToplamGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni)instance).ToplamGenislik;
        }
        private object get_185_AkanPanel_ColumnSpacing(object instance)
        {
            return ((global::MineDor.Desktop.Controls.AkanPanel)instance).ColumnSpacing;
        }
        private void set_185_AkanPanel_ColumnSpacing(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.AkanPanel)instance).ColumnSpacing = (global::System.Double)Value;
        }

        private object get_186_AkanPanel_RowSpacing(object instance)
        {
            return ((global::MineDor.Desktop.Controls.AkanPanel)instance).RowSpacing;
        }
        private void set_186_AkanPanel_RowSpacing(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.AkanPanel)instance).RowSpacing = (global::System.Double)Value;
        }

        private object get_187_AkanPanel_RowVerticalAlignment(object instance)
        {
            return ((global::MineDor.Desktop.Controls.AkanPanel)instance).RowVerticalAlignment;
        }
        private void set_187_AkanPanel_RowVerticalAlignment(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.AkanPanel)instance).RowVerticalAlignment = (global::Microsoft.UI.Xaml.VerticalAlignment)Value;
        }

        private object get_188_KagitFircalari_DegisenDeger(object instance)
        {
            return global::MineDor.Desktop.Views.KagitFircalari.GetDegisenDeger((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_188_KagitFircalari_DegisenDeger(object instance, object Value)
        {
            global::MineDor.Desktop.Views.KagitFircalari.SetDegisenDeger((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::System.Boolean)Value);
        }

        private object get_189_BeyazKagitYuzey_Vm(object instance)
        {
            return ((global::MineDor.Desktop.Views.BeyazKagitYuzey)instance).Vm;
        }
        private object get_190_BeyazKagitYuzey_Arg(object instance)
        {
            return ((global::MineDor.Desktop.Views.BeyazKagitYuzey)instance).Arg;
        }
        private object get_191_BeyazKagitYuzey_KunyeTarih(object instance)
        {
            return ((global::MineDor.Desktop.Views.BeyazKagitYuzey)instance).KunyeTarih;
        }
        private object get_192_BildirimGonderPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.BildirimGonderPage)instance).ViewModel;
        }
        private object get_193_CariAcmaPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.CariAcmaPage)instance).ViewModel;
        }
        private object get_194_CariDetayPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.CariDetayPage)instance).ViewModel;
        }
        private object get_195_CariKolonDuzeni_KodGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).KodGenislik;
        }
        private void set_195_CariKolonDuzeni_KodGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).KodGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_196_CariKolonDuzeni_IsimGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).IsimGenislik;
        }
        private void set_196_CariKolonDuzeni_IsimGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).IsimGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_197_CariKolonDuzeni_BaglantiGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).BaglantiGenislik;
        }
        private void set_197_CariKolonDuzeni_BaglantiGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).BaglantiGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_198_CariKolonDuzeni_TutarGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).TutarGenislik;
        }
        private void set_198_CariKolonDuzeni_TutarGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).TutarGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_199_CariKolonDuzeni_ToplamGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.CariKolonDuzeni)instance).ToplamGenislik;
        }
        private object get_200_RadioMenuFlyoutItem_GroupName(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).GroupName;
        }
        private void set_200_RadioMenuFlyoutItem_GroupName(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).GroupName = (global::System.String)Value;
        }

        private object get_201_RadioMenuFlyoutItem_IsChecked(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).IsChecked;
        }
        private void set_201_RadioMenuFlyoutItem_IsChecked(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance).IsChecked = (global::System.Boolean)Value;
        }

        private object get_202_RadioMenuFlyoutItem_AreCheckStatesEnabled(object instance)
        {
            return global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.GetAreCheckStatesEnabled((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance);
        }
        private void set_202_RadioMenuFlyoutItem_AreCheckStatesEnabled(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.SetAreCheckStatesEnabled((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance, (global::System.Boolean)Value);
        }

        private object get_203_CariListePage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.CariListePage)instance).ViewModel;
        }
        private object get_204_CariRaporPlasiyerPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.CariRaporPlasiyerPage)instance).ViewModel;
        }
        private object get_205_CekSenetPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.CekSenetPage)instance).ViewModel;
        }
        private object get_206_EBelgeXmlPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.EBelgeXmlPage)instance).ViewModel;
        }
        private object get_207_Sparkline_Values(object instance)
        {
            return ((global::MineDor.Desktop.Controls.Sparkline)instance).Values;
        }
        private void set_207_Sparkline_Values(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.Sparkline)instance).Values = Value;
        }

        private object get_208_Sparkline_LineBrush(object instance)
        {
            return ((global::MineDor.Desktop.Controls.Sparkline)instance).LineBrush;
        }
        private void set_208_Sparkline_LineBrush(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.Sparkline)instance).LineBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }

        private object get_209_Sparkline_StrokeThickness(object instance)
        {
            return ((global::MineDor.Desktop.Controls.Sparkline)instance).StrokeThickness;
        }
        private void set_209_Sparkline_StrokeThickness(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.Sparkline)instance).StrokeThickness = (global::System.Double)Value;
        }

        private object get_210_FabrikaSiparisOnerisiPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.FabrikaSiparisOnerisiPage)instance).ViewModel;
        }
        private object get_211_FaturaKalemleriPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.FaturaKalemleriPage)instance).ViewModel;
        }
        private object get_212_FaturaSubePage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.FaturaSubePage)instance).ViewModel;
        }
        private object get_213_FiyatlamaKolonDuzeni_DurumGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).DurumGenislik;
        }
        private void set_213_FiyatlamaKolonDuzeni_DurumGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).DurumGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_214_FiyatlamaKolonDuzeni_CariGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).CariGenislik;
        }
        private void set_214_FiyatlamaKolonDuzeni_CariGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).CariGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_215_FiyatlamaKolonDuzeni_BelgeGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).BelgeGenislik;
        }
        private void set_215_FiyatlamaKolonDuzeni_BelgeGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).BelgeGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_216_FiyatlamaKolonDuzeni_PlasiyerGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).PlasiyerGenislik;
        }
        private void set_216_FiyatlamaKolonDuzeni_PlasiyerGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).PlasiyerGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_217_FiyatlamaKolonDuzeni_KalemGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).KalemGenislik;
        }
        private void set_217_FiyatlamaKolonDuzeni_KalemGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).KalemGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_218_FiyatlamaKolonDuzeni_TarihGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).TarihGenislik;
        }
        private void set_218_FiyatlamaKolonDuzeni_TarihGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).TarihGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_219_FiyatlamaKolonDuzeni_TutarGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).TutarGenislik;
        }
        private void set_219_FiyatlamaKolonDuzeni_TutarGenislik(object instance, object Value)
        {
            ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).TutarGenislik = (global::Microsoft.UI.Xaml.GridLength)Value;
        }

        private object get_220_FiyatlamaKolonDuzeni_CariAdMaxGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).CariAdMaxGenislik;
        }
        private object get_221_FiyatlamaKolonDuzeni_ToplamGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).ToplamGenislik;
        }
        private object get_222_FiyatlamaKolonDuzeni_KartGenislik(object instance)
        {
            return ((global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni)instance).KartGenislik;
        }
        private object get_223_FiyatlamaSatirTemplateSelector_KagitTemplate(object instance)
        {
            return ((global::MineDor.Desktop.Controls.FiyatlamaSatirTemplateSelector)instance).KagitTemplate;
        }
        private void set_223_FiyatlamaSatirTemplateSelector_KagitTemplate(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.FiyatlamaSatirTemplateSelector)instance).KagitTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_224_FiyatlamaSatirTemplateSelector_GunTemplate(object instance)
        {
            return ((global::MineDor.Desktop.Controls.FiyatlamaSatirTemplateSelector)instance).GunTemplate;
        }
        private void set_224_FiyatlamaSatirTemplateSelector_GunTemplate(object instance, object Value)
        {
            ((global::MineDor.Desktop.Controls.FiyatlamaSatirTemplateSelector)instance).GunTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object get_225_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }
        private void set_225_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = (global::System.Object)Value;
        }

        private object get_226_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }
        private void set_226_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = (global::System.Object)Value;
        }

        private object get_227_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }
        private void set_227_ItemsRepeater_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }

        private object get_228_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }
        private void set_228_ItemsRepeater_Background(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }

        private object get_229_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }
        private void set_229_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (global::System.Double)Value;
        }

        private object get_230_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }
        private void set_230_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }

        private object get_231_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }
        private object get_232_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }
        private void set_232_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (global::System.Double)Value;
        }

        private object get_233_UniformGridLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation;
        }
        private void set_233_UniformGridLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }

        private object get_234_UniformGridLayout_MinItemWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth;
        }
        private void set_234_UniformGridLayout_MinItemWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemWidth = (global::System.Double)Value;
        }

        private object get_235_UniformGridLayout_MinColumnSpacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing;
        }
        private void set_235_UniformGridLayout_MinColumnSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinColumnSpacing = (global::System.Double)Value;
        }

        private object get_236_UniformGridLayout_MinRowSpacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing;
        }
        private void set_236_UniformGridLayout_MinRowSpacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinRowSpacing = (global::System.Double)Value;
        }

        private object get_237_UniformGridLayout_ItemsStretch(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch;
        }
        private void set_237_UniformGridLayout_ItemsStretch(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsStretch = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch)Value;
        }

        private object get_238_UniformGridLayout_ItemsJustification(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification;
        }
        private void set_238_UniformGridLayout_ItemsJustification(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).ItemsJustification = (global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification)Value;
        }

        private object get_239_UniformGridLayout_MaximumRowsOrColumns(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns;
        }
        private void set_239_UniformGridLayout_MaximumRowsOrColumns(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MaximumRowsOrColumns = (global::System.Int32)Value;
        }

        private object get_240_UniformGridLayout_MinItemHeight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight;
        }
        private void set_240_UniformGridLayout_MinItemHeight(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.UniformGridLayout)instance).MinItemHeight = (global::System.Double)Value;
        }

        private object get_241_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }
        private object get_242_FiyatlandirmaListePage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.FiyatlandirmaListePage)instance).ViewModel;
        }
        private object get_243_GelenBelgelerPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.GelenBelgelerPage)instance).ViewModel;
        }
        private object get_244_GeriBildirimListePage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.GeriBildirimListePage)instance).ViewModel;
        }
        private object get_245_GeriBildirimThreadPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.GeriBildirimThreadPage)instance).ViewModel;
        }
        private object get_246_GeriBildirimYeniPage_ViewModel(object instance)
        {
            return ((global::MineDor.Desktop.Views.GeriBildirimYeniPage)instance).ViewModel;
        }
    }
}
