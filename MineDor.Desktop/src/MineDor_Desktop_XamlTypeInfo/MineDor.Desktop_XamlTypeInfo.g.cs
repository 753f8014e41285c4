#pragma warning disable 1591

namespace MineDor.Desktop.MineDor_Desktop_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(global::System.String typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            global::System.Int32 posUp;
            for (posUp = 0; posUp < _typeNameTable.Length; posUp++)
            {
                if (global::System.String.CompareOrdinal(_typeNameTable[posUp], typeName) == 0)
                {
                    return posUp;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i = 0; i < _typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_XamlControlsResources() { 
            return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); 
        }
        private object Activate_5_BayatVeriSeridi() { 
            return new global::MineDor.Desktop.Controls.BayatVeriSeridi(); 
        }
        private object Activate_9_BelgeCariTasimaIcerik() { 
            return new global::MineDor.Desktop.Controls.BelgeCariTasimaIcerik(); 
        }
        private object Activate_13_ProgressRing() { 
            return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); 
        }
        private object Activate_21_CipSeridi() { 
            return new global::MineDor.Desktop.Controls.CipSeridi(); 
        }
        private object Activate_23_CubukGrafik() { 
            return new global::MineDor.Desktop.Controls.CubukGrafik(); 
        }
        private object Activate_30_HataSeridi() { 
            return new global::MineDor.Desktop.Controls.HataSeridi(); 
        }
        private object Activate_31_Expander() { 
            return new global::Microsoft.UI.Xaml.Controls.Expander(); 
        }
        private object Activate_37_HesapOzetiKarti() { 
            return new global::MineDor.Desktop.Controls.HesapOzetiKarti(); 
        }
        private object Activate_38_HesapOzetiGorunumu() { 
            return new global::MineDor.Desktop.ViewModels.HesapOzetiGorunumu(); 
        }
        private object Activate_39_OdemelerGirisKarti() { 
            return new global::MineDor.Desktop.Controls.OdemelerGirisKarti(); 
        }
        private object Activate_40_PatronDonemSeridi() { 
            return new global::MineDor.Desktop.Controls.PatronDonemSeridi(); 
        }
        private object Activate_42_UzunMetin() { 
            return new global::MineDor.Desktop.Controls.UzunMetin(); 
        }
        private object Activate_44_PatronGrupIciKartiGorunumu() { 
            return new global::MineDor.Desktop.Controls.PatronGrupIciKartiGorunumu(); 
        }
        private object Activate_46_ProgressBar() { 
            return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); 
        }
        private object Activate_49_PatronRaporSatiriGorunumu() { 
            return new global::MineDor.Desktop.Controls.PatronRaporSatiriGorunumu(); 
        }
        private object Activate_51_StokResimOnizleme() { 
            return new global::MineDor.Desktop.Controls.StokResimOnizleme(); 
        }
        private object Activate_54_TitleBar() { 
            return new global::Microsoft.UI.Xaml.Controls.TitleBar(); 
        }
        private object Activate_57_TitleBarTemplateSettings() { 
            return new global::Microsoft.UI.Xaml.Controls.TitleBarTemplateSettings(); 
        }
        private object Activate_58_ImageIconSource() { 
            return new global::Microsoft.UI.Xaml.Controls.ImageIconSource(); 
        }
        private object Activate_60_MainWindow() { 
            return new global::MineDor.Desktop.MainWindow(); 
        }
        private object Activate_62_DataGrid() { 
            return new global::CommunityToolkit.WinUI.UI.Controls.DataGrid(); 
        }
        private object Activate_67_ObservableCollection() { 
            return new global::System.Collections.ObjectModel.ObservableCollection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>(); 
        }
        private object Activate_68_Collection() { 
            return new global::System.Collections.ObjectModel.Collection<global::CommunityToolkit.WinUI.UI.Controls.DataGridColumn>(); 
        }
        private object Activate_80_ObservableCollection() { 
            return new global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.UI.Xaml.Style>(); 
        }
        private object Activate_81_Collection() { 
            return new global::System.Collections.ObjectModel.Collection<global::Microsoft.UI.Xaml.Style>(); 
        }
        private object Activate_83_DataGridTextColumn() { 
            return new global::CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn(); 
        }
        private object Activate_88_DataGridTemplateColumn() { 
            return new global::CommunityToolkit.WinUI.UI.Controls.DataGridTemplateColumn(); 
        }
        private object Activate_89_AracSevkRaporuPage() { 
            return new global::MineDor.Desktop.Views.AracSevkRaporuPage(); 
        }
        private object Activate_92_DataGridColumnHeader() { 
            return new global::CommunityToolkit.WinUI.UI.Controls.Primitives.DataGridColumnHeader(); 
        }
        private object Activate_94_SelectorBar() { 
            return new global::Microsoft.UI.Xaml.Controls.SelectorBar(); 
        }
        private object Activate_96_SelectorBarItem() { 
            return new global::Microsoft.UI.Xaml.Controls.SelectorBarItem(); 
        }
        private object Activate_97_ItemContainer() { 
            return new global::Microsoft.UI.Xaml.Controls.ItemContainer(); 
        }
        private object Activate_99_InfoBar() { 
            return new global::Microsoft.UI.Xaml.Controls.InfoBar(); 
        }
        private object Activate_102_InfoBarTemplateSettings() { 
            return new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings(); 
        }
        private object Activate_103_WebView2() { 
            return new global::Microsoft.UI.Xaml.Controls.WebView2(); 
        }
        private object Activate_108_BekleyenIrsaliyePage() { 
            return new global::MineDor.Desktop.Views.BekleyenIrsaliyePage(); 
        }
        private object Activate_110_BekleyenSiparisPage() { 
            return new global::MineDor.Desktop.Views.BekleyenSiparisPage(); 
        }
        private object Activate_114_FiyatlamaSatirKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni(); 
        }
        private object Activate_116_AkanPanel() { 
            return new global::MineDor.Desktop.Controls.AkanPanel(); 
        }
        private object Activate_120_BeyazKagitYuzey() { 
            return new global::MineDor.Desktop.Views.BeyazKagitYuzey(); 
        }
        private object Activate_123_BildirimGonderPage() { 
            return new global::MineDor.Desktop.Views.BildirimGonderPage(); 
        }
        private object Activate_125_CariAcmaPage() { 
            return new global::MineDor.Desktop.Views.CariAcmaPage(); 
        }
        private object Activate_127_CariDetayPage() { 
            return new global::MineDor.Desktop.Views.CariDetayPage(); 
        }
        private object Activate_130_CariKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.CariKolonDuzeni(); 
        }
        private object Activate_132_RadioMenuFlyoutItem() { 
            return new global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem(); 
        }
        private object Activate_135_CariListePage() { 
            return new global::MineDor.Desktop.Views.CariListePage(); 
        }
        private object Activate_137_CariRaporPlasiyerPage() { 
            return new global::MineDor.Desktop.Views.CariRaporPlasiyerPage(); 
        }
        private object Activate_139_CekSenetPage() { 
            return new global::MineDor.Desktop.Views.CekSenetPage(); 
        }
        private object Activate_141_EBelgeXmlPage() { 
            return new global::MineDor.Desktop.Views.EBelgeXmlPage(); 
        }
        private object Activate_143_Sparkline() { 
            return new global::MineDor.Desktop.Controls.Sparkline(); 
        }
        private object Activate_144_FabrikaSiparisOnerisiPage() { 
            return new global::MineDor.Desktop.Views.FabrikaSiparisOnerisiPage(); 
        }
        private object Activate_146_FaturaKalemleriPage() { 
            return new global::MineDor.Desktop.Views.FaturaKalemleriPage(); 
        }
        private object Activate_148_FaturaSubePage() { 
            return new global::MineDor.Desktop.Views.FaturaSubePage(); 
        }
        private object Activate_150_FirmaFaturaBilgileriPage() { 
            return new global::MineDor.Desktop.Views.FirmaFaturaBilgileriPage(); 
        }
        private object Activate_151_FirmaIbanBilgileriPage() { 
            return new global::MineDor.Desktop.Views.FirmaIbanBilgileriPage(); 
        }
        private object Activate_152_FiyatlamaKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni(); 
        }
        private object Activate_153_FiyatlamaSatirTemplateSelector() { 
            return new global::MineDor.Desktop.Controls.FiyatlamaSatirTemplateSelector(); 
        }
        private object Activate_154_ItemsRepeater() { 
            return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); 
        }
        private object Activate_156_ItemCollectionTransitionProvider() { 
            return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); 
        }
        private object Activate_158_UniformGridLayout() { 
            return new global::Microsoft.UI.Xaml.Controls.UniformGridLayout(); 
        }
        private object Activate_159_VirtualizingLayout() { 
            return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout(); 
        }
        private object Activate_164_FiyatlandirmaListePage() { 
            return new global::MineDor.Desktop.Views.FiyatlandirmaListePage(); 
        }
        private object Activate_166_FiyatlandirmaPage() { 
            return new global::MineDor.Desktop.Views.FiyatlandirmaPage(); 
        }
        private object Activate_167_GelenBelgelerPage() { 
            return new global::MineDor.Desktop.Views.GelenBelgelerPage(); 
        }
        private object Activate_169_GeriBildirimListePage() { 
            return new global::MineDor.Desktop.Views.GeriBildirimListePage(); 
        }
        private object Activate_171_GeriBildirimThreadPage() { 
            return new global::MineDor.Desktop.Views.GeriBildirimThreadPage(); 
        }
        private object Activate_173_GeriBildirimYeniPage() { 
            return new global::MineDor.Desktop.Views.GeriBildirimYeniPage(); 
        }
        private object Activate_175_GeriBildirimYonetimPage() { 
            return new global::MineDor.Desktop.Views.GeriBildirimYonetimPage(); 
        }
        private object Activate_176_GRFirmaKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.GRFirmaKolonDuzeni(); 
        }
        private object Activate_177_GRCariAramaKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.GRCariAramaKolonDuzeni(); 
        }
        private object Activate_178_GRFirmalarPage() { 
            return new global::MineDor.Desktop.Views.GRFirmalarPage(); 
        }
        private object Activate_180_GRHareketlerPage() { 
            return new global::MineDor.Desktop.Views.GRHareketlerPage(); 
        }
        private object Activate_182_GRKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.GRKolonDuzeni(); 
        }
        private object Activate_183_GRSorumlulukPage() { 
            return new global::MineDor.Desktop.Views.GRSorumlulukPage(); 
        }
        private object Activate_185_UyarlanirIzgara() { 
            return new global::MineDor.Desktop.Controls.UyarlanirIzgara(); 
        }
        private object Activate_186_HomePage() { 
            return new global::MineDor.Desktop.Views.HomePage(); 
        }
        private object Activate_189_IrsaliyeDetayPage() { 
            return new global::MineDor.Desktop.Views.IrsaliyeDetayPage(); 
        }
        private object Activate_191_IrsaliyeEkraniPage() { 
            return new global::MineDor.Desktop.Views.IrsaliyeEkraniPage(); 
        }
        private object Activate_192_IrsaliyeFiyatLogPage() { 
            return new global::MineDor.Desktop.Views.IrsaliyeFiyatLogPage(); 
        }
        private object Activate_194_IrsaliyeOlusturPage() { 
            return new global::MineDor.Desktop.Views.IrsaliyeOlusturPage(); 
        }
        private object Activate_196_RadioButtons() { 
            return new global::Microsoft.UI.Xaml.Controls.RadioButtons(); 
        }
        private object Activate_198_IskontoHesaplamaPage() { 
            return new global::MineDor.Desktop.Views.IskontoHesaplamaPage(); 
        }
        private object Activate_200_KartTahsilatMakbuzPage() { 
            return new global::MineDor.Desktop.Views.KartTahsilatMakbuzPage(); 
        }
        private object Activate_202_KartTahsilatPage() { 
            return new global::MineDor.Desktop.Views.KartTahsilatPage(); 
        }
        private object Activate_204_KarZararRaporuPage() { 
            return new global::MineDor.Desktop.Views.KarZararRaporuPage(); 
        }
        private object Activate_206_KasaDefteriPage() { 
            return new global::MineDor.Desktop.Views.KasaDefteriPage(); 
        }
        private object Activate_208_KatalogListePage() { 
            return new global::MineDor.Desktop.Views.KatalogListePage(); 
        }
        private object Activate_210_KdvTakipPage() { 
            return new global::MineDor.Desktop.Views.KdvTakipPage(); 
        }
        private object Activate_212_KomisyonDahilAyarPage() { 
            return new global::MineDor.Desktop.Views.KomisyonDahilAyarPage(); 
        }
        private object Activate_214_KomisyonOranlariPage() { 
            return new global::MineDor.Desktop.Views.KomisyonOranlariPage(); 
        }
        private object Activate_216_KonumPage() { 
            return new global::MineDor.Desktop.Views.KonumPage(); 
        }
        private object Activate_217_KonusmaListePage() { 
            return new global::MineDor.Desktop.Views.KonusmaListePage(); 
        }
        private object Activate_219_KrediKartiFormPage() { 
            return new global::MineDor.Desktop.Views.KrediKartiFormPage(); 
        }
        private object Activate_221_KrediKartiListePage() { 
            return new global::MineDor.Desktop.Views.KrediKartiListePage(); 
        }
        private object Activate_223_DropDownButton() { 
            return new global::Microsoft.UI.Xaml.Controls.DropDownButton(); 
        }
        private object Activate_224_KullaniciYonetimiPage() { 
            return new global::MineDor.Desktop.Views.KullaniciYonetimiPage(); 
        }
        private object Activate_226_LoginPage() { 
            return new global::MineDor.Desktop.Views.LoginPage(); 
        }
        private object Activate_228_MesajEkraniPage() { 
            return new global::MineDor.Desktop.Views.MesajEkraniPage(); 
        }
        private object Activate_230_MuadilFormPage() { 
            return new global::MineDor.Desktop.Views.MuadilFormPage(); 
        }
        private object Activate_232_MuadilListePage() { 
            return new global::MineDor.Desktop.Views.MuadilListePage(); 
        }
        private object Activate_234_MusteriHesapPage() { 
            return new global::MineDor.Desktop.Views.MusteriHesapPage(); 
        }
        private object Activate_236_MutabakatCariPage() { 
            return new global::MineDor.Desktop.Views.MutabakatCariPage(); 
        }
        private object Activate_238_MutabakatPlasiyerPage() { 
            return new global::MineDor.Desktop.Views.MutabakatPlasiyerPage(); 
        }
        private object Activate_239_MasonryPanel() { 
            return new global::MineDor.Desktop.Controls.MasonryPanel(); 
        }
        private object Activate_240_NabizPage() { 
            return new global::MineDor.Desktop.Views.NabizPage(); 
        }
        private object Activate_242_PatronCariPage() { 
            return new global::MineDor.Desktop.Views.PatronCariPage(); 
        }
        private object Activate_245_OzetKutulari() { 
            return new global::MineDor.Desktop.Controls.Grafik.OzetKutulari(); 
        }
        private object Activate_247_PayGrafik() { 
            return new global::MineDor.Desktop.Controls.Grafik.PayGrafik(); 
        }
        private object Activate_254_GrafikTablosu() { 
            return new global::MineDor.Desktop.Controls.Grafik.GrafikTablosu(); 
        }
        private object Activate_256_CizgiGrafik() { 
            return new global::MineDor.Desktop.Controls.Grafik.CizgiGrafik(); 
        }
        private object Activate_257_CokSeriliCizgiGrafik() { 
            return new global::MineDor.Desktop.Controls.Grafik.CokSeriliCizgiGrafik(); 
        }
        private object Activate_263_AynaGrafik() { 
            return new global::MineDor.Desktop.Controls.Grafik.AynaGrafik(); 
        }
        private object Activate_264_PatronCekSenetPage() { 
            return new global::MineDor.Desktop.Views.PatronCekSenetPage(); 
        }
        private object Activate_266_SutunGrafik() { 
            return new global::MineDor.Desktop.Controls.Grafik.SutunGrafik(); 
        }
        private object Activate_267_Rozet() { 
            return new global::MineDor.Desktop.Controls.Grafik.Rozet(); 
        }
        private object Activate_268_PatronHesapPage() { 
            return new global::MineDor.Desktop.Views.PatronHesapPage(); 
        }
        private object Activate_270_YiginGrafik() { 
            return new global::MineDor.Desktop.Controls.Grafik.YiginGrafik(); 
        }
        private object Activate_271_AcilirTablo() { 
            return new global::MineDor.Desktop.Controls.Grafik.AcilirTablo(); 
        }
        private object Activate_272_PatronKrediPage() { 
            return new global::MineDor.Desktop.Views.PatronKrediPage(); 
        }
        private object Activate_274_PatronKrediTaksitPage() { 
            return new global::MineDor.Desktop.Views.PatronKrediTaksitPage(); 
        }
        private object Activate_277_PatronMasrafPage() { 
            return new global::MineDor.Desktop.Views.PatronMasrafPage(); 
        }
        private object Activate_279_PatronMuavinPage() { 
            return new global::MineDor.Desktop.Views.PatronMuavinPage(); 
        }
        private object Activate_281_PatronNakitAkisPage() { 
            return new global::MineDor.Desktop.Views.PatronNakitAkisPage(); 
        }
        private object Activate_283_PatronOdemeCikarilanlarPage() { 
            return new global::MineDor.Desktop.Views.PatronOdemeCikarilanlarPage(); 
        }
        private object Activate_285_PatronOdemeFormPage() { 
            return new global::MineDor.Desktop.Views.PatronOdemeFormPage(); 
        }
        private object Activate_287_PatronOdemelerPage() { 
            return new global::MineDor.Desktop.Views.PatronOdemelerPage(); 
        }
        private object Activate_289_PatronPanoPage() { 
            return new global::MineDor.Desktop.Views.PatronPanoPage(); 
        }
        private object Activate_291_PatronProjePage() { 
            return new global::MineDor.Desktop.Views.PatronProjePage(); 
        }
        private object Activate_293_PatronStokPage() { 
            return new global::MineDor.Desktop.Views.PatronStokPage(); 
        }
        private object Activate_295_KartAltBasligi() { 
            return new global::MineDor.Desktop.Controls.Grafik.KartAltBasligi(); 
        }
        private object Activate_296_PatronVeriDurumuPage() { 
            return new global::MineDor.Desktop.Views.PatronVeriDurumuPage(); 
        }
        private object Activate_298_PdfViewerPage() { 
            return new global::MineDor.Desktop.Views.PdfViewerPage(); 
        }
        private object Activate_299_Pos3dWebViewPage() { 
            return new global::MineDor.Desktop.Views.Pos3dWebViewPage(); 
        }
        private object Activate_300_PosAnaPage() { 
            return new global::MineDor.Desktop.Views.PosAnaPage(); 
        }
        private object Activate_302_PosBankaFormPage() { 
            return new global::MineDor.Desktop.Views.PosBankaFormPage(); 
        }
        private object Activate_304_DataGridCheckBoxColumn() { 
            return new global::CommunityToolkit.WinUI.UI.Controls.DataGridCheckBoxColumn(); 
        }
        private object Activate_305_PosBankaListePage() { 
            return new global::MineDor.Desktop.Views.PosBankaListePage(); 
        }
        private object Activate_307_PosTahsilatDetayPage() { 
            return new global::MineDor.Desktop.Views.PosTahsilatDetayPage(); 
        }
        private object Activate_309_PosTahsilatListePage() { 
            return new global::MineDor.Desktop.Views.PosTahsilatListePage(); 
        }
        private object Activate_311_PrimDetayPage() { 
            return new global::MineDor.Desktop.Views.PrimDetayPage(); 
        }
        private object Activate_313_PrimHesaplamaPage() { 
            return new global::MineDor.Desktop.Views.PrimHesaplamaPage(); 
        }
        private object Activate_315_RolYetkileriPage() { 
            return new global::MineDor.Desktop.Views.RolYetkileriPage(); 
        }
        private object Activate_317_SanalPosEkranPage() { 
            return new global::MineDor.Desktop.Views.SanalPosEkranPage(); 
        }
        private object Activate_320_SatisAnaliziPage() { 
            return new global::MineDor.Desktop.Views.SatisAnaliziPage(); 
        }
        private object Activate_322_SiparisAksiyonLogPage() { 
            return new global::MineDor.Desktop.Views.SiparisAksiyonLogPage(); 
        }
        private object Activate_324_SirketKasaDefteriPage() { 
            return new global::MineDor.Desktop.Views.SirketKasaDefteriPage(); 
        }
        private object Activate_326_SirketKasaEkstrePage() { 
            return new global::MineDor.Desktop.Views.SirketKasaEkstrePage(); 
        }
        private object Activate_328_SirketKasaHareketFormPage() { 
            return new global::MineDor.Desktop.Views.SirketKasaHareketFormPage(); 
        }
        private object Activate_330_SirketKasaPersonelFormPage() { 
            return new global::MineDor.Desktop.Views.SirketKasaPersonelFormPage(); 
        }
        private object Activate_332_SirketKasaPersonelHareketFormPage() { 
            return new global::MineDor.Desktop.Views.SirketKasaPersonelHareketFormPage(); 
        }
        private object Activate_334_SplashPage() { 
            return new global::MineDor.Desktop.Views.SplashPage(); 
        }
        private object Activate_336_StokAcmaPage() { 
            return new global::MineDor.Desktop.Views.StokAcmaPage(); 
        }
        private object Activate_338_StokHareketPage() { 
            return new global::MineDor.Desktop.Views.StokHareketPage(); 
        }
        private object Activate_340_StokListePage() { 
            return new global::MineDor.Desktop.Views.StokListePage(); 
        }
        private object Activate_342_TahsilatBaglantiSartiPage() { 
            return new global::MineDor.Desktop.Views.TahsilatBaglantiSartiPage(); 
        }
        private object Activate_344_TahsilatMakbuzDetayPage() { 
            return new global::MineDor.Desktop.Views.TahsilatMakbuzDetayPage(); 
        }
        private object Activate_346_TahsilatMakbuzPage() { 
            return new global::MineDor.Desktop.Views.TahsilatMakbuzPage(); 
        }
        private object Activate_350_TahsilatRaporuPage() { 
            return new global::MineDor.Desktop.Views.TahsilatRaporuPage(); 
        }
        private object Activate_352_TeklifEkraniPage() { 
            return new global::MineDor.Desktop.Views.TeklifEkraniPage(); 
        }
        private object Activate_353_TeklifKalemleriPage() { 
            return new global::MineDor.Desktop.Views.TeklifKalemleriPage(); 
        }
        private object Activate_355_TeklifListePage() { 
            return new global::MineDor.Desktop.Views.TeklifListePage(); 
        }
        private object Activate_357_TeklifKolonDuzeni() { 
            return new global::MineDor.Desktop.ViewModels.TeklifKolonDuzeni(); 
        }
        private object Activate_358_TeklifOlusturPage() { 
            return new global::MineDor.Desktop.Views.TeklifOlusturPage(); 
        }
        private object Activate_360_VadeDetayPage() { 
            return new global::MineDor.Desktop.Views.VadeDetayPage(); 
        }
        private object Activate_362_VadeOrtalamaCariPage() { 
            return new global::MineDor.Desktop.Views.VadeOrtalamaCariPage(); 
        }
        private object Activate_364_VadeOrtalamaPlasiyerPage() { 
            return new global::MineDor.Desktop.Views.VadeOrtalamaPlasiyerPage(); 
        }
        private object Activate_365_ValormatikPage() { 
            return new global::MineDor.Desktop.Views.ValormatikPage(); 
        }
        private object Activate_367_YeniKonusmaPage() { 
            return new global::MineDor.Desktop.Views.YeniKonusmaPage(); 
        }
        private object Activate_369_YetkiYokPage() { 
            return new global::MineDor.Desktop.Views.YetkiYokPage(); 
        }
        private object Activate_370_TreeViewNode() { 
            return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); 
        }
        private void StaticInitializer_0_XamlControlsResources() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle);
        }
        private void StaticInitializer_5_BayatVeriSeridi() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.BayatVeriSeridi).TypeHandle);
        }
        private void StaticInitializer_8_ICommand() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Windows.Input.ICommand).TypeHandle);
        }
        private void StaticInitializer_9_BelgeCariTasimaIcerik() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.BelgeCariTasimaIcerik).TypeHandle);
        }
        private void StaticInitializer_10_BelgeCariKart() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Core.Models.BelgeCariKart).TypeHandle);
        }
        private void StaticInitializer_13_ProgressRing() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle);
        }
        private void StaticInitializer_16_ProgressRingTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_18_CekGorselIcerik() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.CekGorselIcerik).TypeHandle);
        }
        private void StaticInitializer_19_CekGorselViewModel() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.ViewModels.CekGorselViewModel).TypeHandle);
        }
        private void StaticInitializer_20_ObservableObject() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle);
        }
        private void StaticInitializer_21_CipSeridi() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.CipSeridi).TypeHandle);
        }
        private void StaticInitializer_22_IReadOnlyList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyList<global::MineDor.Desktop.ViewModels.CipGorunumu>).TypeHandle);
        }
        private void StaticInitializer_23_CubukGrafik() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.CubukGrafik).TypeHandle);
        }
        private void StaticInitializer_24_IReadOnlyList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyList<global::MineDor.Core.Patron.CubukVerisi>).TypeHandle);
        }
        private void StaticInitializer_25_CubukTuru() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Core.Patron.CubukTuru).TypeHandle);
        }
        private void StaticInitializer_26_Enum() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle);
        }
        private void StaticInitializer_27_ValueType() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle);
        }
        private void StaticInitializer_29_IReadOnlyList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyList<global::Microsoft.UI.Xaml.Media.Brush>).TypeHandle);
        }
        private void StaticInitializer_30_HataSeridi() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.HataSeridi).TypeHandle);
        }
        private void StaticInitializer_31_Expander() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Expander).TypeHandle);
        }
        private void StaticInitializer_33_ExpandDirection() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ExpandDirection).TypeHandle);
        }
        private void StaticInitializer_36_ExpanderTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_37_HesapOzetiKarti() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.HesapOzetiKarti).TypeHandle);
        }
        private void StaticInitializer_38_HesapOzetiGorunumu() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.ViewModels.HesapOzetiGorunumu).TypeHandle);
        }
        private void StaticInitializer_39_OdemelerGirisKarti() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.OdemelerGirisKarti).TypeHandle);
        }
        private void StaticInitializer_40_PatronDonemSeridi() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.PatronDonemSeridi).TypeHandle);
        }
        private void StaticInitializer_41_PatronDonemi() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Core.Patron.PatronDonemi).TypeHandle);
        }
        private void StaticInitializer_42_UzunMetin() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.UzunMetin).TypeHandle);
        }
        private void StaticInitializer_44_PatronGrupIciKartiGorunumu() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.PatronGrupIciKartiGorunumu).TypeHandle);
        }
        private void StaticInitializer_45_PatronGrupIciKarti() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.ViewModels.PatronGrupIciKarti).TypeHandle);
        }
        private void StaticInitializer_46_ProgressBar() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar).TypeHandle);
        }
        private void StaticInitializer_48_ProgressBarTemplateSettings() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings).TypeHandle);
        }
        private void StaticInitializer_49_PatronRaporSatiriGorunumu() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MineDor.Desktop.Controls.PatronRaporSatiriGorunumu).TypeHandle);
        }
    }
}

#pragma warning restore 1591
