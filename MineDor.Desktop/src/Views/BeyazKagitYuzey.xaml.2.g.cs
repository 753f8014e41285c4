#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// BeyazKagitYuzey
    /// </summary>
    public sealed partial class BeyazKagitYuzey : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Bindings
        /// </summary>
        private partial class BeyazKagitYuzey_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IBeyazKagitYuzey_Bindings
        {
            private partial class BeyazKagitYuzey_obj1_BindingsTracking
            {
                public void PropertyChanged_Vm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    BeyazKagitYuzey_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {

                        string propertyName = e.PropertyName;

                        global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel obj =
                            sender as global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_Vm_BelgeYokGoster(obj.BelgeYokGoster, DATA_CHANGED);
                                bindings.Update_Vm_IlkYuklemeGoster(obj.IlkYuklemeGoster, DATA_CHANGED);
                                bindings.Update_Vm_IcerikGoster(obj.IcerikGoster, DATA_CHANGED);
                                bindings.Update_Vm_SistemeGonderildiUyarisi(obj.SistemeGonderildiUyarisi, DATA_CHANGED);
                                bindings.Update_Vm_LavaboUyariGoster(obj.LavaboUyariGoster, DATA_CHANGED);
                                bindings.Update_Vm_BaglantiUyariGoster(obj.BaglantiUyariGoster, DATA_CHANGED);
                                bindings.Update_Vm_MarkaIskontoUyariGoster(obj.MarkaIskontoUyariGoster, DATA_CHANGED);
                                bindings.Update_Vm_Satirlar(obj.Satirlar, DATA_CHANGED);
                                bindings.Update_Vm_EvrakAciklamaGoster(obj.EvrakAciklamaGoster, DATA_CHANGED);
                                bindings.Update_Vm_KagitVar(obj.KagitVar, DATA_CHANGED);
                                bindings.Update_Vm_BilgiMesaji(obj.BilgiMesaji, DATA_CHANGED);
                                bindings.Update_Vm_BelgeAraclariGoster(obj.BelgeAraclariGoster, DATA_CHANGED);
                                bindings.Update_Vm_DurumBasarili(obj.DurumBasarili, DATA_CHANGED);
                                bindings.Update_Vm_RozetNotr(obj.RozetNotr, DATA_CHANGED);
                                bindings.Update_Vm_GibNumaraBekleniyor(obj.GibNumaraBekleniyor, DATA_CHANGED);
                                bindings.Update_Vm_OnaylaAciklama(obj.OnaylaAciklama, DATA_CHANGED);
                                bindings.Update_Vm_OnaylaGoster(obj.OnaylaGoster, DATA_CHANGED);
                                bindings.Update_Vm_NumaraOnayIpucu(obj.NumaraOnayIpucu, DATA_CHANGED);
                                bindings.Update_Vm_NumaraOnayGoster(obj.NumaraOnayGoster, DATA_CHANGED);
                                bindings.Update_Vm_GibGonderIpucu(obj.GibGonderIpucu, DATA_CHANGED);
                                bindings.Update_Vm_GibGonderGoster(obj.GibGonderGoster, DATA_CHANGED);
                                bindings.Update_Vm_GibGonderButonMetni(obj.GibGonderButonMetni, DATA_CHANGED);
                                bindings.Update_Vm_GibGonderEtkin(obj.GibGonderEtkin, DATA_CHANGED);
                                bindings.Update_Vm_GibGonderKirmiziGoster(obj.GibGonderKirmiziGoster, DATA_CHANGED);
                                bindings.Update_Vm_GibGonderMaviGoster(obj.GibGonderMaviGoster, DATA_CHANGED);
                                bindings.Update_Vm_OnaylaButonMetni(obj.OnaylaButonMetni, DATA_CHANGED);
                                bindings.Update_Vm_OnaylaEtkin(obj.OnaylaEtkin, DATA_CHANGED);
                                bindings.Update_Vm_RozetEtiket(obj.RozetEtiket, DATA_CHANGED);
                                bindings.Update_Vm_AksiyonYokMetni(obj.AksiyonYokMetni, DATA_CHANGED);
                                bindings.Update_Vm_AksiyonYokGoster(obj.AksiyonYokGoster, DATA_CHANGED);
                                bindings.Update_Vm_MikroyaYazildiUyarisi(obj.MikroyaYazildiUyarisi, DATA_CHANGED);
                                bindings.Update_Vm_YazilmamisUyariGoster(obj.YazilmamisUyariGoster, DATA_CHANGED);
                                bindings.Update_Vm_GibSonucBasariGoster(obj.GibSonucBasariGoster, DATA_CHANGED);
                                bindings.Update_Vm_GibSonucUyariGoster(obj.GibSonucUyariGoster, DATA_CHANGED);
                                bindings.Update_Vm_GibSonucMesaji(obj.GibSonucMesaji, DATA_CHANGED);
                                bindings.Update_Vm_YazilmamisUyariMetni(obj.YazilmamisUyariMetni, DATA_CHANGED);
                                bindings.Update_Vm_GeriAlinabilir(obj.GeriAlinabilir, DATA_CHANGED);
                                bindings.Update_Vm_KaydetOnaylaGoster(obj.KaydetOnaylaGoster, DATA_CHANGED);
                                bindings.Update_Vm_KollektorVar(obj.KollektorVar, DATA_CHANGED);
                                bindings.Update_Vm_KollektorIpucu(obj.KollektorIpucu, DATA_CHANGED);
                                bindings.Update_Vm_TopluIskontoVar(obj.TopluIskontoVar, DATA_CHANGED);
                                bindings.Update_Vm_TopluIskontoIpucu(obj.TopluIskontoIpucu, DATA_CHANGED);
                                bindings.Update_Vm_MaliyetUstuVar(obj.MaliyetUstuVar, DATA_CHANGED);
                                bindings.Update_Vm_MaliyetUstuIpucu(obj.MaliyetUstuIpucu, DATA_CHANGED);
                                bindings.Update_Vm_PdfYukleniyor(obj.PdfYukleniyor, DATA_CHANGED);
                                bindings.Update_Vm_Kaydediliyor(obj.Kaydediliyor, DATA_CHANGED);
                                bindings.Update_Vm_DegisiklikBasligi(obj.DegisiklikBasligi, DATA_CHANGED);
                                bindings.Update_Vm_DegisiklikYokGoster(obj.DegisiklikYokGoster, DATA_CHANGED);
                                bindings.Update_Vm_DuzenleyenVar(obj.DuzenleyenVar, DATA_CHANGED);
                                bindings.Update_Vm_DuzenleyenSatirlari(obj.DuzenleyenSatirlari, DATA_CHANGED);
                                bindings.Update_Vm_EvrakAciklama(obj.EvrakAciklama, DATA_CHANGED);
                                bindings.Update_Vm_TevkifatGoster(obj.TevkifatGoster, DATA_CHANGED);
                                bindings.Update_Vm_SonrakiBakiyeText(obj.SonrakiBakiyeText, DATA_CHANGED);
                                bindings.Update_Vm_SonrakiBakiye(obj.SonrakiBakiye, DATA_CHANGED);
                                bindings.Update_Vm_SonrakiBakiyeDurum(obj.SonrakiBakiyeDurum, DATA_CHANGED);
                                bindings.Update_Vm_OncekiBakiyeText(obj.OncekiBakiyeText, DATA_CHANGED);
                                bindings.Update_Vm_OncekiBakiye(obj.OncekiBakiye, DATA_CHANGED);
                                bindings.Update_Vm_OncekiBakiyeDurum(obj.OncekiBakiyeDurum, DATA_CHANGED);
                                bindings.Update_Vm_OdenecekToplamText(obj.OdenecekToplamText, DATA_CHANGED);
                                bindings.Update_Vm_OrjGenelToplamText(obj.OrjGenelToplamText, DATA_CHANGED);
                                bindings.Update_Vm_OrjGenelToplamGoster(obj.OrjGenelToplamGoster, DATA_CHANGED);
                                bindings.Update_Vm_GenelToplamText(obj.GenelToplamText, DATA_CHANGED);
                                bindings.Update_Vm_YekunFarkText(obj.YekunFarkText, DATA_CHANGED);
                                bindings.Update_Vm_TevkifatToplamText(obj.TevkifatToplamText, DATA_CHANGED);
                                bindings.Update_Vm_KdvToplamText(obj.KdvToplamText, DATA_CHANGED);
                                bindings.Update_Vm_IskontoluAraToplamText(obj.IskontoluAraToplamText, DATA_CHANGED);
                                bindings.Update_Vm_IskontoToplamText(obj.IskontoToplamText, DATA_CHANGED);
                                bindings.Update_Vm_AraToplamText(obj.AraToplamText, DATA_CHANGED);
                                bindings.Update_Vm_KaynakIrsaliyeText(obj.KaynakIrsaliyeText, DATA_CHANGED);
                                bindings.Update_Vm_MarkaIskontoUyariMetni(obj.MarkaIskontoUyariMetni, DATA_CHANGED);
                                bindings.Update_Vm_BaglantiUyariMetni(obj.BaglantiUyariMetni, DATA_CHANGED);
                                bindings.Update_Vm_LavaboUyariMetni(obj.LavaboUyariMetni, DATA_CHANGED);
                                bindings.Update_Vm_BaglantiNotuIpucu(obj.BaglantiNotuIpucu, DATA_CHANGED);
                                bindings.Update_Vm_CariNotVar(obj.CariNotVar, DATA_CHANGED);
                                bindings.Update_Vm_KartPlasiyer(obj.KartPlasiyer, DATA_CHANGED);
                                bindings.Update_Vm_KartSeriSira(obj.KartSeriSira, DATA_CHANGED);
                                bindings.Update_Vm_IadeFaturasi(obj.IadeFaturasi, DATA_CHANGED);
                                bindings.Update_Vm_CariNotSatirlari(obj.CariNotSatirlari, DATA_CHANGED);
                                bindings.Update_Vm_BaglantiSartiEkleGorunur(obj.BaglantiSartiEkleGorunur, DATA_CHANGED);
                                bindings.Update_Vm_KartVade(obj.KartVade, DATA_CHANGED);
                                bindings.Update_Vm_Duzenlenebilir(obj.Duzenlenebilir, DATA_CHANGED);
                                bindings.Update_Vm_IadeReferansDuzenlenebilir(obj.IadeReferansDuzenlenebilir, DATA_CHANGED);
                                bindings.Update_Vm_IadeReferansText(obj.IadeReferansText, DATA_CHANGED);
                                bindings.Update_Vm_IadeReferansSalt(obj.IadeReferansSalt, DATA_CHANGED);
                                bindings.Update_Vm_IadeReferansEksik(obj.IadeReferansEksik, DATA_CHANGED);
                                bindings.Update_Vm_IadeReferansMetni(obj.IadeReferansMetni, DATA_CHANGED);
                                bindings.Update_Vm_KartUnvanIpucu(obj.KartUnvanIpucu, DATA_CHANGED);
                                bindings.Update_Vm_GrRozetiVar(obj.GrRozetiVar, DATA_CHANGED);
                                bindings.Update_Vm_KartUnvan(obj.KartUnvan, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propertyName)
                            {
                                case "BelgeYokGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BelgeYokGoster(obj.BelgeYokGoster, DATA_CHANGED);
                                    break;
                                case "IlkYuklemeGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IlkYuklemeGoster(obj.IlkYuklemeGoster, DATA_CHANGED);
                                    break;
                                case "IcerikGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IcerikGoster(obj.IcerikGoster, DATA_CHANGED);
                                    break;
                                case "SistemeGonderildiUyarisi":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_SistemeGonderildiUyarisi(obj.SistemeGonderildiUyarisi, DATA_CHANGED);
                                    break;
                                case "LavaboUyariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_LavaboUyariGoster(obj.LavaboUyariGoster, DATA_CHANGED);
                                    break;
                                case "BaglantiUyariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BaglantiUyariGoster(obj.BaglantiUyariGoster, DATA_CHANGED);
                                    break;
                                case "MarkaIskontoUyariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_MarkaIskontoUyariGoster(obj.MarkaIskontoUyariGoster, DATA_CHANGED);
                                    break;
                                case "Satirlar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_Satirlar(obj.Satirlar, DATA_CHANGED);
                                    break;
                                case "EvrakAciklamaGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_EvrakAciklamaGoster(obj.EvrakAciklamaGoster, DATA_CHANGED);
                                    break;
                                case "KagitVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KagitVar(obj.KagitVar, DATA_CHANGED);
                                    break;
                                case "BilgiMesaji":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BilgiMesaji(obj.BilgiMesaji, DATA_CHANGED);
                                    break;
                                case "BelgeAraclariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BelgeAraclariGoster(obj.BelgeAraclariGoster, DATA_CHANGED);
                                    break;
                                case "DurumBasarili":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_DurumBasarili(obj.DurumBasarili, DATA_CHANGED);
                                    break;
                                case "RozetNotr":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_RozetNotr(obj.RozetNotr, DATA_CHANGED);
                                    break;
                                case "GibNumaraBekleniyor":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibNumaraBekleniyor(obj.GibNumaraBekleniyor, DATA_CHANGED);
                                    break;
                                case "OnaylaAciklama":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OnaylaAciklama(obj.OnaylaAciklama, DATA_CHANGED);
                                    break;
                                case "OnaylaGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OnaylaGoster(obj.OnaylaGoster, DATA_CHANGED);
                                    break;
                                case "NumaraOnayIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_NumaraOnayIpucu(obj.NumaraOnayIpucu, DATA_CHANGED);
                                    break;
                                case "NumaraOnayGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_NumaraOnayGoster(obj.NumaraOnayGoster, DATA_CHANGED);
                                    break;
                                case "GibGonderIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibGonderIpucu(obj.GibGonderIpucu, DATA_CHANGED);
                                    break;
                                case "GibGonderGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibGonderGoster(obj.GibGonderGoster, DATA_CHANGED);
                                    break;
                                case "GibGonderButonMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibGonderButonMetni(obj.GibGonderButonMetni, DATA_CHANGED);
                                    break;
                                case "GibGonderEtkin":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibGonderEtkin(obj.GibGonderEtkin, DATA_CHANGED);
                                    break;
                                case "GibGonderKirmiziGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibGonderKirmiziGoster(obj.GibGonderKirmiziGoster, DATA_CHANGED);
                                    break;
                                case "GibGonderMaviGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibGonderMaviGoster(obj.GibGonderMaviGoster, DATA_CHANGED);
                                    break;
                                case "OnaylaButonMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OnaylaButonMetni(obj.OnaylaButonMetni, DATA_CHANGED);
                                    break;
                                case "OnaylaEtkin":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OnaylaEtkin(obj.OnaylaEtkin, DATA_CHANGED);
                                    break;
                                case "RozetEtiket":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_RozetEtiket(obj.RozetEtiket, DATA_CHANGED);
                                    break;
                                case "AksiyonYokMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_AksiyonYokMetni(obj.AksiyonYokMetni, DATA_CHANGED);
                                    break;
                                case "AksiyonYokGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_AksiyonYokGoster(obj.AksiyonYokGoster, DATA_CHANGED);
                                    break;
                                case "MikroyaYazildiUyarisi":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_MikroyaYazildiUyarisi(obj.MikroyaYazildiUyarisi, DATA_CHANGED);
                                    break;
                                case "YazilmamisUyariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_YazilmamisUyariGoster(obj.YazilmamisUyariGoster, DATA_CHANGED);
                                    break;
                                case "GibSonucBasariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibSonucBasariGoster(obj.GibSonucBasariGoster, DATA_CHANGED);
                                    break;
                                case "GibSonucUyariGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibSonucUyariGoster(obj.GibSonucUyariGoster, DATA_CHANGED);
                                    break;
                                case "GibSonucMesaji":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GibSonucMesaji(obj.GibSonucMesaji, DATA_CHANGED);
                                    break;
                                case "YazilmamisUyariMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_YazilmamisUyariMetni(obj.YazilmamisUyariMetni, DATA_CHANGED);
                                    break;
                                case "GeriAlinabilir":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GeriAlinabilir(obj.GeriAlinabilir, DATA_CHANGED);
                                    break;
                                case "KaydetOnaylaGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KaydetOnaylaGoster(obj.KaydetOnaylaGoster, DATA_CHANGED);
                                    break;
                                case "KollektorVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KollektorVar(obj.KollektorVar, DATA_CHANGED);
                                    break;
                                case "KollektorIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KollektorIpucu(obj.KollektorIpucu, DATA_CHANGED);
                                    break;
                                case "TopluIskontoVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_TopluIskontoVar(obj.TopluIskontoVar, DATA_CHANGED);
                                    break;
                                case "TopluIskontoIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_TopluIskontoIpucu(obj.TopluIskontoIpucu, DATA_CHANGED);
                                    break;
                                case "MaliyetUstuVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_MaliyetUstuVar(obj.MaliyetUstuVar, DATA_CHANGED);
                                    break;
                                case "MaliyetUstuIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_MaliyetUstuIpucu(obj.MaliyetUstuIpucu, DATA_CHANGED);
                                    break;
                                case "PdfYukleniyor":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_PdfYukleniyor(obj.PdfYukleniyor, DATA_CHANGED);
                                    break;
                                case "Kaydediliyor":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_Kaydediliyor(obj.Kaydediliyor, DATA_CHANGED);
                                    break;
                                case "DegisiklikBasligi":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_DegisiklikBasligi(obj.DegisiklikBasligi, DATA_CHANGED);
                                    break;
                                case "DegisiklikYokGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_DegisiklikYokGoster(obj.DegisiklikYokGoster, DATA_CHANGED);
                                    break;
                                case "DuzenleyenVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_DuzenleyenVar(obj.DuzenleyenVar, DATA_CHANGED);
                                    break;
                                case "DuzenleyenSatirlari":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_DuzenleyenSatirlari(obj.DuzenleyenSatirlari, DATA_CHANGED);
                                    break;
                                case "EvrakAciklama":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_EvrakAciklama(obj.EvrakAciklama, DATA_CHANGED);
                                    break;
                                case "TevkifatGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_TevkifatGoster(obj.TevkifatGoster, DATA_CHANGED);
                                    break;
                                case "SonrakiBakiyeText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_SonrakiBakiyeText(obj.SonrakiBakiyeText, DATA_CHANGED);
                                    break;
                                case "SonrakiBakiye":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_SonrakiBakiye(obj.SonrakiBakiye, DATA_CHANGED);
                                    break;
                                case "SonrakiBakiyeDurum":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_SonrakiBakiyeDurum(obj.SonrakiBakiyeDurum, DATA_CHANGED);
                                    break;
                                case "OncekiBakiyeText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OncekiBakiyeText(obj.OncekiBakiyeText, DATA_CHANGED);
                                    break;
                                case "OncekiBakiye":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OncekiBakiye(obj.OncekiBakiye, DATA_CHANGED);
                                    break;
                                case "OncekiBakiyeDurum":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OncekiBakiyeDurum(obj.OncekiBakiyeDurum, DATA_CHANGED);
                                    break;
                                case "OdenecekToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OdenecekToplamText(obj.OdenecekToplamText, DATA_CHANGED);
                                    break;
                                case "OrjGenelToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OrjGenelToplamText(obj.OrjGenelToplamText, DATA_CHANGED);
                                    break;
                                case "OrjGenelToplamGoster":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_OrjGenelToplamGoster(obj.OrjGenelToplamGoster, DATA_CHANGED);
                                    break;
                                case "GenelToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GenelToplamText(obj.GenelToplamText, DATA_CHANGED);
                                    break;
                                case "YekunFarkText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_YekunFarkText(obj.YekunFarkText, DATA_CHANGED);
                                    break;
                                case "TevkifatToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_TevkifatToplamText(obj.TevkifatToplamText, DATA_CHANGED);
                                    break;
                                case "KdvToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KdvToplamText(obj.KdvToplamText, DATA_CHANGED);
                                    break;
                                case "IskontoluAraToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IskontoluAraToplamText(obj.IskontoluAraToplamText, DATA_CHANGED);
                                    break;
                                case "IskontoToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IskontoToplamText(obj.IskontoToplamText, DATA_CHANGED);
                                    break;
                                case "AraToplamText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_AraToplamText(obj.AraToplamText, DATA_CHANGED);
                                    break;
                                case "KaynakIrsaliyeText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KaynakIrsaliyeText(obj.KaynakIrsaliyeText, DATA_CHANGED);
                                    break;
                                case "MarkaIskontoUyariMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_MarkaIskontoUyariMetni(obj.MarkaIskontoUyariMetni, DATA_CHANGED);
                                    break;
                                case "BaglantiUyariMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BaglantiUyariMetni(obj.BaglantiUyariMetni, DATA_CHANGED);
                                    break;
                                case "LavaboUyariMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_LavaboUyariMetni(obj.LavaboUyariMetni, DATA_CHANGED);
                                    break;
                                case "BaglantiNotuIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BaglantiNotuIpucu(obj.BaglantiNotuIpucu, DATA_CHANGED);
                                    break;
                                case "CariNotVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_CariNotVar(obj.CariNotVar, DATA_CHANGED);
                                    break;
                                case "KartPlasiyer":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KartPlasiyer(obj.KartPlasiyer, DATA_CHANGED);
                                    break;
                                case "KartSeriSira":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KartSeriSira(obj.KartSeriSira, DATA_CHANGED);
                                    break;
                                case "IadeFaturasi":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IadeFaturasi(obj.IadeFaturasi, DATA_CHANGED);
                                    break;
                                case "CariNotSatirlari":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_CariNotSatirlari(obj.CariNotSatirlari, DATA_CHANGED);
                                    break;
                                case "BaglantiSartiEkleGorunur":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_BaglantiSartiEkleGorunur(obj.BaglantiSartiEkleGorunur, DATA_CHANGED);
                                    break;
                                case "KartVade":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KartVade(obj.KartVade, DATA_CHANGED);
                                    break;
                                case "Duzenlenebilir":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_Duzenlenebilir(obj.Duzenlenebilir, DATA_CHANGED);
                                    break;
                                case "IadeReferansDuzenlenebilir":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IadeReferansDuzenlenebilir(obj.IadeReferansDuzenlenebilir, DATA_CHANGED);
                                    break;
                                case "IadeReferansText":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IadeReferansText(obj.IadeReferansText, DATA_CHANGED);
                                    break;
                                case "IadeReferansSalt":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IadeReferansSalt(obj.IadeReferansSalt, DATA_CHANGED);
                                    break;
                                case "IadeReferansEksik":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IadeReferansEksik(obj.IadeReferansEksik, DATA_CHANGED);
                                    break;
                                case "IadeReferansMetni":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_IadeReferansMetni(obj.IadeReferansMetni, DATA_CHANGED);
                                    break;
                                case "KartUnvanIpucu":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KartUnvanIpucu(obj.KartUnvanIpucu, DATA_CHANGED);
                                    break;
                                case "GrRozetiVar":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_GrRozetiVar(obj.GrRozetiVar, DATA_CHANGED);
                                    break;
                                case "KartUnvan":
                                    if (obj == null)
                                    {
                                        break;
                                    }

                                    bindings.Update_Vm_KartUnvan(obj.KartUnvan, DATA_CHANGED);
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
            }
        }
    }
}
