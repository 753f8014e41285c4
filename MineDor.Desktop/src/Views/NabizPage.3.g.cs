#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// NabizPage
    /// </summary>
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_VadeDetayPageWinRTTypeDetails))]
    public sealed partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        private partial class NabizPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class NabizPage_obj1_BindingsTracking 
            {
                global::System.WeakReference<NabizPage.NabizPage_obj1_Bindings> weakRefToBindingObj; 
                private global::MineDor.Desktop.ViewModels.NabizViewModel cache_ViewModel = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizHataGoruntu> cache_ViewModel_Hatalar = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu> cache_ViewModel_Yavas = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu> cache_ViewModel_CokCagrilan = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizSurumGoruntu> cache_ViewModel_Surumler = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu> cache_ViewModel_GunlukAktiflik = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu> cache_ViewModel_ApiCokmeKayitlari = null;
                private global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu> cache_ViewModel_OnlineKullanicilar = null;

                public NabizPage_obj1_BindingsTracking(NabizPage.NabizPage_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NabizPage.NabizPage_obj1_Bindings>(obj);
                }

                public NabizPage.NabizPage_obj1_Bindings TryGetBindingObject()
                {
                    NabizPage.NabizPage_obj1_Bindings bindingObject = null;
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
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_Hatalar(null);
                    UpdateChildListeners_ViewModel_Yavas(null);
                    UpdateChildListeners_ViewModel_CokCagrilan(null);
                    UpdateChildListeners_ViewModel_Surumler(null);
                    UpdateChildListeners_ViewModel_GunlukAktiflik(null);
                    UpdateChildListeners_ViewModel_ApiCokmeKayitlari(null);
                    UpdateChildListeners_ViewModel_OnlineKullanicilar(null);
                }
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        MineDor.Desktop.ViewModels.NabizViewModel typedSender = sender as MineDor.Desktop.ViewModels.NabizViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_ViewModel_Yenileniyor((global::System.Boolean) typedSender.Yenileniyor, DATA_CHANGED);
                                bindings.Update_ViewModel_IlkYukleme((global::System.Boolean) typedSender.IlkYukleme, DATA_CHANGED);
                                bindings.Update_ViewModel_Hata((global::System.String) typedSender.Hata, DATA_CHANGED);
                                bindings.Update_ViewModel_NabizYok((global::System.Boolean) typedSender.NabizYok, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokmeVar((global::System.Boolean) typedSender.ApiCokmeVar, DATA_CHANGED);
                                bindings.Update_ViewModel_EIrsaliyeVar((global::System.Boolean) typedSender.EIrsaliyeVar, DATA_CHANGED);
                                bindings.Update_ViewModel_IadeFiyatlamaVar((global::System.Boolean) typedSender.IadeFiyatlamaVar, DATA_CHANGED);
                                bindings.Update_ViewModel_GunlukVar((global::System.Boolean) typedSender.GunlukVar, DATA_CHANGED);
                                bindings.Update_ViewModel_HatalarBos((global::System.Boolean) typedSender.HatalarBos, DATA_CHANGED);
                                bindings.Update_ViewModel_Hatalar((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizHataGoruntu>) typedSender.Hatalar, DATA_CHANGED);
                                bindings.Update_ViewModel_YavasBos((global::System.Boolean) typedSender.YavasBos, DATA_CHANGED);
                                bindings.Update_ViewModel_Yavas((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu>) typedSender.Yavas, DATA_CHANGED);
                                bindings.Update_ViewModel_CokCagrilanBos((global::System.Boolean) typedSender.CokCagrilanBos, DATA_CHANGED);
                                bindings.Update_ViewModel_CokCagrilan((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu>) typedSender.CokCagrilan, DATA_CHANGED);
                                bindings.Update_ViewModel_SurumlerBos((global::System.Boolean) typedSender.SurumlerBos, DATA_CHANGED);
                                bindings.Update_ViewModel_Surumler((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizSurumGoruntu>) typedSender.Surumler, DATA_CHANGED);
                                bindings.Update_ViewModel_GunlukKirilimVar((global::System.Boolean) typedSender.GunlukKirilimVar, DATA_CHANGED);
                                bindings.Update_ViewModel_GunlukAktiflik((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu>) typedSender.GunlukAktiflik, DATA_CHANGED);
                                bindings.Update_ViewModel_IadeFiyatlama((global::System.String) typedSender.IadeFiyatlama, DATA_CHANGED);
                                bindings.Update_ViewModel_IadeSupurmeMesaji((global::System.String) typedSender.IadeSupurmeMesaji, DATA_CHANGED);
                                bindings.Update_ViewModel_IadeSupurmeMesajiVar((global::System.Boolean) typedSender.IadeSupurmeMesajiVar, DATA_CHANGED);
                                bindings.Update_ViewModel_IadeSupurmeCalisiyor((global::System.Boolean) typedSender.IadeSupurmeCalisiyor, DATA_CHANGED);
                                bindings.Update_ViewModel_IadeKuyrukKapali((global::System.Boolean) typedSender.IadeKuyrukKapali, DATA_CHANGED);
                                bindings.Update_ViewModel_EIrsaliye((global::System.String) typedSender.EIrsaliye, DATA_CHANGED);
                                bindings.Update_ViewModel_EIrsaliyeYasSorunu((global::System.Boolean) typedSender.EIrsaliyeYasSorunu, DATA_CHANGED);
                                bindings.Update_ViewModel_EIrsaliyeHizaSorunu((global::System.Boolean) typedSender.EIrsaliyeHizaSorunu, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiSonCokmeVar((global::System.Boolean) typedSender.ApiSonCokmeVar, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokmeYok((global::System.Boolean) typedSender.ApiCokmeYok, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiSonMakineMetni((global::System.String) typedSender.ApiSonMakineMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiSonMakineVar((global::System.Boolean) typedSender.ApiSonMakineVar, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokme((global::System.String) typedSender.ApiCokme, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiUyariVar((global::System.Boolean) typedSender.ApiUyariVar, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiKayitVar((global::System.Boolean) typedSender.ApiKayitVar, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokmeKayitlari((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu>) typedSender.ApiCokmeKayitlari, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiSonCokmeMetni((global::System.String) typedSender.ApiSonCokmeMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokme7Var((global::System.Boolean) typedSender.ApiCokme7Var, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiSonCokmeSebepVar((global::System.Boolean) typedSender.ApiSonCokmeSebepVar, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokme30Yok((global::System.Boolean) typedSender.ApiCokme30Yok, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiMakineVar((global::System.Boolean) typedSender.ApiMakineVar, DATA_CHANGED);
                                bindings.Update_ViewModel_ApiCokmeAltYazi((global::System.String) typedSender.ApiCokmeAltYazi, DATA_CHANGED);
                                bindings.Update_ViewModel_BugunHataSayisi((global::System.Int32) typedSender.BugunHataSayisi, DATA_CHANGED);
                                bindings.Update_ViewModel_BugunHataVar((global::System.Boolean) typedSender.BugunHataVar, DATA_CHANGED);
                                bindings.Update_ViewModel_BugunToplamCagri((global::System.Int32) typedSender.BugunToplamCagri, DATA_CHANGED);
                                bindings.Update_ViewModel_BugunAktifKullanici((global::System.Int32) typedSender.BugunAktifKullanici, DATA_CHANGED);
                                bindings.Update_ViewModel_OnlineKullanicilarBos((global::System.Boolean) typedSender.OnlineKullanicilarBos, DATA_CHANGED);
                                bindings.Update_ViewModel_OnlineKullanicilar((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu>) typedSender.OnlineKullanicilar, DATA_CHANGED);
                                bindings.Update_ViewModel_OnlineSayi((global::System.Int32) typedSender.OnlineSayi, DATA_CHANGED);
                                bindings.Update_ViewModel_SonGuncellemeText((global::System.String) typedSender.SonGuncellemeText, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "Yenileniyor":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_Yenileniyor((global::System.Boolean) typedSender.Yenileniyor, DATA_CHANGED);
                                    }
                                    break;
                                case "IlkYukleme":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IlkYukleme((global::System.Boolean) typedSender.IlkYukleme, DATA_CHANGED);
                                    }
                                    break;
                                case "Hata":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_Hata((global::System.String) typedSender.Hata, DATA_CHANGED);
                                    }
                                    break;
                                case "NabizYok":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_NabizYok((global::System.Boolean) typedSender.NabizYok, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokmeVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokmeVar((global::System.Boolean) typedSender.ApiCokmeVar, DATA_CHANGED);
                                    }
                                    break;
                                case "EIrsaliyeVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_EIrsaliyeVar((global::System.Boolean) typedSender.EIrsaliyeVar, DATA_CHANGED);
                                    }
                                    break;
                                case "IadeFiyatlamaVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IadeFiyatlamaVar((global::System.Boolean) typedSender.IadeFiyatlamaVar, DATA_CHANGED);
                                    }
                                    break;
                                case "GunlukVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_GunlukVar((global::System.Boolean) typedSender.GunlukVar, DATA_CHANGED);
                                    }
                                    break;
                                case "HatalarBos":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_HatalarBos((global::System.Boolean) typedSender.HatalarBos, DATA_CHANGED);
                                    }
                                    break;
                                case "Hatalar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_Hatalar((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizHataGoruntu>) typedSender.Hatalar, DATA_CHANGED);
                                    }
                                    break;
                                case "YavasBos":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_YavasBos((global::System.Boolean) typedSender.YavasBos, DATA_CHANGED);
                                    }
                                    break;
                                case "Yavas":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_Yavas((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu>) typedSender.Yavas, DATA_CHANGED);
                                    }
                                    break;
                                case "CokCagrilanBos":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_CokCagrilanBos((global::System.Boolean) typedSender.CokCagrilanBos, DATA_CHANGED);
                                    }
                                    break;
                                case "CokCagrilan":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_CokCagrilan((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu>) typedSender.CokCagrilan, DATA_CHANGED);
                                    }
                                    break;
                                case "SurumlerBos":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_SurumlerBos((global::System.Boolean) typedSender.SurumlerBos, DATA_CHANGED);
                                    }
                                    break;
                                case "Surumler":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_Surumler((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizSurumGoruntu>) typedSender.Surumler, DATA_CHANGED);
                                    }
                                    break;
                                case "GunlukKirilimVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_GunlukKirilimVar((global::System.Boolean) typedSender.GunlukKirilimVar, DATA_CHANGED);
                                    }
                                    break;
                                case "GunlukAktiflik":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_GunlukAktiflik((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu>) typedSender.GunlukAktiflik, DATA_CHANGED);
                                    }
                                    break;
                                case "IadeFiyatlama":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IadeFiyatlama((global::System.String) typedSender.IadeFiyatlama, DATA_CHANGED);
                                    }
                                    break;
                                case "IadeSupurmeMesaji":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IadeSupurmeMesaji((global::System.String) typedSender.IadeSupurmeMesaji, DATA_CHANGED);
                                    }
                                    break;
                                case "IadeSupurmeMesajiVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IadeSupurmeMesajiVar((global::System.Boolean) typedSender.IadeSupurmeMesajiVar, DATA_CHANGED);
                                    }
                                    break;
                                case "IadeSupurmeCalisiyor":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IadeSupurmeCalisiyor((global::System.Boolean) typedSender.IadeSupurmeCalisiyor, DATA_CHANGED);
                                    }
                                    break;
                                case "IadeKuyrukKapali":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_IadeKuyrukKapali((global::System.Boolean) typedSender.IadeKuyrukKapali, DATA_CHANGED);
                                    }
                                    break;
                                case "EIrsaliye":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_EIrsaliye((global::System.String) typedSender.EIrsaliye, DATA_CHANGED);
                                    }
                                    break;
                                case "EIrsaliyeYasSorunu":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_EIrsaliyeYasSorunu((global::System.Boolean) typedSender.EIrsaliyeYasSorunu, DATA_CHANGED);
                                    }
                                    break;
                                case "EIrsaliyeHizaSorunu":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_EIrsaliyeHizaSorunu((global::System.Boolean) typedSender.EIrsaliyeHizaSorunu, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiSonCokmeVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiSonCokmeVar((global::System.Boolean) typedSender.ApiSonCokmeVar, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokmeYok":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokmeYok((global::System.Boolean) typedSender.ApiCokmeYok, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiSonMakineMetni":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiSonMakineMetni((global::System.String) typedSender.ApiSonMakineMetni, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiSonMakineVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiSonMakineVar((global::System.Boolean) typedSender.ApiSonMakineVar, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokme":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokme((global::System.String) typedSender.ApiCokme, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiUyariVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiUyariVar((global::System.Boolean) typedSender.ApiUyariVar, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiKayitVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiKayitVar((global::System.Boolean) typedSender.ApiKayitVar, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokmeKayitlari":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokmeKayitlari((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu>) typedSender.ApiCokmeKayitlari, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiSonCokmeMetni":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiSonCokmeMetni((global::System.String) typedSender.ApiSonCokmeMetni, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokme7Var":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokme7Var((global::System.Boolean) typedSender.ApiCokme7Var, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiSonCokmeSebepVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiSonCokmeSebepVar((global::System.Boolean) typedSender.ApiSonCokmeSebepVar, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokme30Yok":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokme30Yok((global::System.Boolean) typedSender.ApiCokme30Yok, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiMakineVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiMakineVar((global::System.Boolean) typedSender.ApiMakineVar, DATA_CHANGED);
                                    }
                                    break;
                                case "ApiCokmeAltYazi":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_ApiCokmeAltYazi((global::System.String) typedSender.ApiCokmeAltYazi, DATA_CHANGED);
                                    }
                                    break;
                                case "BugunHataSayisi":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_BugunHataSayisi((global::System.Int32) typedSender.BugunHataSayisi, DATA_CHANGED);
                                    }
                                    break;
                                case "BugunHataVar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_BugunHataVar((global::System.Boolean) typedSender.BugunHataVar, DATA_CHANGED);
                                    }
                                    break;
                                case "BugunToplamCagri":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_BugunToplamCagri((global::System.Int32) typedSender.BugunToplamCagri, DATA_CHANGED);
                                    }
                                    break;
                                case "BugunAktifKullanici":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_BugunAktifKullanici((global::System.Int32) typedSender.BugunAktifKullanici, DATA_CHANGED);
                                    }
                                    break;
                                case "OnlineKullanicilarBos":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_OnlineKullanicilarBos((global::System.Boolean) typedSender.OnlineKullanicilarBos, DATA_CHANGED);
                                    }
                                    break;
                                case "OnlineKullanicilar":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_OnlineKullanicilar((global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu>) typedSender.OnlineKullanicilar, DATA_CHANGED);
                                    }
                                    break;
                                case "OnlineSayi":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_OnlineSayi((global::System.Int32) typedSender.OnlineSayi, DATA_CHANGED);
                                    }
                                    break;
                                case "SonGuncellemeText":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_ViewModel_SonGuncellemeText((global::System.String) typedSender.SonGuncellemeText, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel(global::MineDor.Desktop.ViewModels.NabizViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_Hatalar(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void CollectionChanged_ViewModel_Hatalar(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_Hatalar(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizHataGoruntu> obj)
                {
                    if (obj != cache_ViewModel_Hatalar)
                    {
                        if (cache_ViewModel_Hatalar != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ViewModel_Hatalar).PropertyChanged -= PropertyChanged_ViewModel_Hatalar;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_ViewModel_Hatalar).CollectionChanged -= CollectionChanged_ViewModel_Hatalar;
                            cache_ViewModel_Hatalar = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Hatalar = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Hatalar;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_Hatalar;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_Yavas(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void CollectionChanged_ViewModel_Yavas(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_Yavas(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu> obj)
                {
                    if (obj != cache_ViewModel_Yavas)
                    {
                        if (cache_ViewModel_Yavas != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ViewModel_Yavas).PropertyChanged -= PropertyChanged_ViewModel_Yavas;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_ViewModel_Yavas).CollectionChanged -= CollectionChanged_ViewModel_Yavas;
                            cache_ViewModel_Yavas = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Yavas = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Yavas;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_Yavas;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_CokCagrilan(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void CollectionChanged_ViewModel_CokCagrilan(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_CokCagrilan(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu> obj)
                {
                    if (obj != cache_ViewModel_CokCagrilan)
                    {
                        if (cache_ViewModel_CokCagrilan != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ViewModel_CokCagrilan).PropertyChanged -= PropertyChanged_ViewModel_CokCagrilan;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_ViewModel_CokCagrilan).CollectionChanged -= CollectionChanged_ViewModel_CokCagrilan;
                            cache_ViewModel_CokCagrilan = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_CokCagrilan = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_CokCagrilan;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_CokCagrilan;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_Surumler(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void CollectionChanged_ViewModel_Surumler(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_Surumler(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizSurumGoruntu> obj)
                {
                    if (obj != cache_ViewModel_Surumler)
                    {
                        if (cache_ViewModel_Surumler != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ViewModel_Surumler).PropertyChanged -= PropertyChanged_ViewModel_Surumler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_ViewModel_Surumler).CollectionChanged -= CollectionChanged_ViewModel_Surumler;
                            cache_ViewModel_Surumler = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Surumler = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_Surumler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_Surumler;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_GunlukAktiflik(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;

                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                            switch (propName)
                            {
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void CollectionChanged_ViewModel_GunlukAktiflik(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NabizPage.NabizPage_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_ViewModel_GunlukAktiflik(global::MineDor.Desktop.BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizGunlukGoruntu> obj)
                {
                    if (obj != cache_ViewModel_GunlukAktiflik)
                    {
                        if (cache_ViewModel_GunlukAktiflik != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_ViewModel_GunlukAktiflik).PropertyChanged -= PropertyChanged_ViewModel_GunlukAktiflik;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_ViewModel_GunlukAktiflik).CollectionChanged -= CollectionChanged_ViewModel_GunlukAktiflik;
                            cache_ViewModel_GunlukAktiflik = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_GunlukAktiflik = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_ViewModel_GunlukAktiflik;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_ViewModel_GunlukAktiflik;
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
