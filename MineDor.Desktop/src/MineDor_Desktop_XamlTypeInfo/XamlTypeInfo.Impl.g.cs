namespace MineDor.Desktop.MineDor_Desktop_XamlTypeInfo
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            var typeName = _typeNameTable[typeIndex];
            var type = _typeTable[typeIndex];

            switch (typeIndex)
            {
                case 0: // Microsoft.UI.Xaml.Controls.XamlControlsResources
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                        userType.Activator = Activate_0_XamlControlsResources;
                        userType.StaticInitializer = StaticInitializer_0_XamlControlsResources;
                        userType.DictionaryAdd = MapAdd_0_XamlControlsResources;
                        userType.AddMemberName(@"UseCompactResources");
                        xamlType = userType;
                    }
                    break;

                case 1:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 2: // System.Object
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 3: // System.Type
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 4: // System.String
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 5: // MineDor.Desktop.Controls.BayatVeriSeridi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_5_BayatVeriSeridi;
                        userType.StaticInitializer = StaticInitializer_5_BayatVeriSeridi;
                        userType.AddMemberName(@"Mesaj");
                        userType.AddMemberName(@"TekrarCommand");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 6: // System.Boolean
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 7: // Microsoft.UI.Xaml.Media.Brush
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 8: // System.Windows.Input.ICommand
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_8_ICommand;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 9: // MineDor.Desktop.Controls.BelgeCariTasimaIcerik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_9_BelgeCariTasimaIcerik;
                        userType.StaticInitializer = StaticInitializer_9_BelgeCariTasimaIcerik;
                        userType.AddMemberName(@"Mevcut");
                        userType.AddMemberName(@"HedefSecici");
                        userType.AddMemberName(@"BilgiMetni");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 10:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_10_BelgeCariKart;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 11:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 12: // Microsoft.UI.Xaml.Controls.IconSource
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 13: // Microsoft.UI.Xaml.Controls.ProgressRing
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_13_ProgressRing;
                        userType.StaticInitializer = StaticInitializer_13_ProgressRing;
                        userType.AddMemberName(@"IsActive");
                        userType.AddMemberName(@"IsIndeterminate");
                        userType.AddMemberName(@"Maximum");
                        userType.AddMemberName(@"Minimum");
                        userType.AddMemberName(@"TemplateSettings");
                        userType.AddMemberName(@"Value");
                        xamlType = userType;
                    }
                    break;

                case 14: // Microsoft.UI.Xaml.Media.VisualTreeHelper
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 15: // System.Double
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 16: // Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_16_ProgressRingTemplateSettings;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 17: // Microsoft.UI.Xaml.Media.Imaging.BitmapImage
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 18: // MineDor.Desktop.Controls.CekGorselIcerik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.StaticInitializer = StaticInitializer_18_CekGorselIcerik;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 19: // MineDor.Desktop.Controls.CekGorselViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_19_CekGorselViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 20: // CommunityToolkit.Mvvm.ComponentModel.ObservableObject
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_20_ObservableObject;
                        xamlType = userType;
                    }
                    break;

                case 21: // MineDor.Desktop.Controls.CipSeridi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_21_CipSeridi;
                        userType.StaticInitializer = StaticInitializer_21_CipSeridi;
                        userType.AddMemberName(@"Cipler");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 22: // System.Collections.Generic.IReadOnlyList<MineDor.Core.Patron.CipKarti>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_22_IReadOnlyList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 23: // MineDor.Desktop.Controls.CubukGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_23_CubukGrafik;
                        userType.StaticInitializer = StaticInitializer_23_CubukGrafik;
                        userType.AddMemberName(@"Veriler");
                        userType.AddMemberName(@"Tur");
                        userType.AddMemberName(@"ArtiFircasi");
                        userType.AddMemberName(@"EksiFircasi");
                        userType.AddMemberName(@"BacakFircalari");
                        userType.AddMemberName(@"GrafikYuksekligi");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 24: // System.Collections.Generic.IReadOnlyList<double>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_24_IReadOnlyList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 25: // MineDor.Core.Patron.CubukTuru
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_25_CubukTuru;
                        userType.AddEnumValue(@"Tek", global::MineDor.Core.Patron.CubukTuru.Tek);
                        userType.AddEnumValue(@"CiftYonlu", global::MineDor.Core.Patron.CubukTuru.CiftYonlu);
                        userType.AddEnumValue(@"Yigin", global::MineDor.Core.Patron.CubukTuru.Yigin);
                        userType.AddEnumValue(@"Uclu", global::MineDor.Core.Patron.CubukTuru.Uclu);
                        xamlType = userType;
                    }
                    break;

                case 26: // System.Enum
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.StaticInitializer = StaticInitializer_26_Enum;
                        xamlType = userType;
                    }
                    break;

                case 27: // System.ValueType
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_27_ValueType;
                        xamlType = userType;
                    }
                    break;

                case 28: // Microsoft.UI.Xaml.Controls.IconElement
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 29: // System.Collections.Generic.IReadOnlyList<string>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_29_IReadOnlyList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 30: // MineDor.Desktop.Controls.HataSeridi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_30_HataSeridi;
                        userType.StaticInitializer = StaticInitializer_30_HataSeridi;
                        userType.AddMemberName(@"Baslik");
                        userType.AddMemberName(@"Mesaj");
                        userType.AddMemberName(@"TekrarCommand");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 31: // Microsoft.UI.Xaml.Controls.Expander
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                        userType.Activator = Activate_31_Expander;
                        userType.StaticInitializer = StaticInitializer_31_Expander;
                        userType.AddMemberName(@"IsExpanded");
                        userType.AddMemberName(@"Header");
                        userType.AddMemberName(@"ExpandDirection");
                        userType.AddMemberName(@"HeaderTemplate");
                        userType.AddMemberName(@"HeaderTemplateSelector");
                        userType.AddMemberName(@"TemplateSettings");
                        xamlType = userType;
                    }
                    break;

                case 32: // Microsoft.UI.Xaml.DataTemplate
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 33: // Microsoft.UI.Xaml.Controls.ExpandDirection
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_33_ExpandDirection;
                        userType.AddEnumValue(@"Down", global::Microsoft.UI.Xaml.Controls.ExpandDirection.Down);
                        userType.AddEnumValue(@"Up", global::Microsoft.UI.Xaml.Controls.ExpandDirection.Up);
                        xamlType = userType;
                    }
                    break;

                case 34: // Microsoft.UI.Xaml.Media.Animation.ScalarNaturalMotionAnimation
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 35: // Microsoft.UI.Xaml.Media.Projection
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 36: // Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_36_ExpanderTemplateSettings;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 37: // MineDor.Desktop.Controls.HesapOzetiKarti
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_37_HesapOzetiKarti;
                        userType.StaticInitializer = StaticInitializer_37_HesapOzetiKarti;
                        userType.AddMemberName(@"Kart");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 38: // MineDor.Desktop.Controls.HesapOzetiGorunumu
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_38_HesapOzetiGorunumu;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 39: // MineDor.Desktop.Controls.OdemelerGirisKarti
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_39_OdemelerGirisKarti;
                        userType.StaticInitializer = StaticInitializer_39_OdemelerGirisKarti;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 40: // MineDor.Desktop.Controls.PatronDonemSeridi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_40_PatronDonemSeridi;
                        userType.StaticInitializer = StaticInitializer_40_PatronDonemSeridi;
                        userType.AddMemberName(@"Donem");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 41: // MineDor.Core.Patron.PatronDonemi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_41_PatronDonemi;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 42: // MineDor.Desktop.Controls.UzunMetin
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_42_UzunMetin;
                        userType.StaticInitializer = StaticInitializer_42_UzunMetin;
                        userType.AddMemberName(@"Metin");
                        userType.AddMemberName(@"Satir");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 43: // Microsoft.UI.Xaml.UIElement
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 44: // MineDor.Desktop.Controls.PatronGrupIciKartiGorunumu
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_44_PatronGrupIciKartiGorunumu;
                        userType.StaticInitializer = StaticInitializer_44_PatronGrupIciKartiGorunumu;
                        userType.AddMemberName(@"Kart");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 45: // MineDor.Desktop.Controls.PatronGrupIciKarti
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_45_PatronGrupIciKarti;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 46: // Microsoft.UI.Xaml.Controls.ProgressBar
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                        userType.Activator = Activate_46_ProgressBar;
                        userType.StaticInitializer = StaticInitializer_46_ProgressBar;
                        userType.AddMemberName(@"IsIndeterminate");
                        userType.AddMemberName(@"ShowError");
                        userType.AddMemberName(@"ShowPaused");
                        userType.AddMemberName(@"TemplateSettings");
                        xamlType = userType;
                    }
                    break;

                case 47: // Microsoft.UI.Xaml.Media.Animation.Timeline
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 48: // Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_48_ProgressBarTemplateSettings;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 49: // MineDor.Desktop.Controls.PatronRaporSatiriGorunumu
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_49_PatronRaporSatiriGorunumu;
                        userType.StaticInitializer = StaticInitializer_49_PatronRaporSatiriGorunumu;
                        userType.AddMemberName(@"Satir");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 50: // MineDor.Desktop.Controls.PatronRaporSatiri
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_50_PatronRaporSatiri;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 51: // MineDor.Desktop.Controls.StokResimOnizleme
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_51_StokResimOnizleme;
                        userType.StaticInitializer = StaticInitializer_51_StokResimOnizleme;
                        userType.AddMemberName(@"StokKodu");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 52:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_52_CursorService;
                        userType.AddMemberName(@"Shape");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 53: // Microsoft.UI.Input.InputSystemCursorShape
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_53_InputSystemCursorShape;
                        userType.AddEnumValue(@"Arrow", global::Microsoft.UI.Input.InputSystemCursorShape.Arrow);
                        userType.AddEnumValue(@"Cross", global::Microsoft.UI.Input.InputSystemCursorShape.Cross);
                        userType.AddEnumValue(@"Hand", global::Microsoft.UI.Input.InputSystemCursorShape.Hand);
                        userType.AddEnumValue(@"Help", global::Microsoft.UI.Input.InputSystemCursorShape.Help);
                        userType.AddEnumValue(@"IBeam", global::Microsoft.UI.Input.InputSystemCursorShape.IBeam);
                        userType.AddEnumValue(@"SizeAll", global::Microsoft.UI.Input.InputSystemCursorShape.SizeAll);
                        userType.AddEnumValue(@"SizeNortheastSouthwest", global::Microsoft.UI.Input.InputSystemCursorShape.SizeNortheastSouthwest);
                        userType.AddEnumValue(@"SizeNorthSouth", global::Microsoft.UI.Input.InputSystemCursorShape.SizeNorthSouth);
                        userType.AddEnumValue(@"SizeNorthwestSoutheast", global::Microsoft.UI.Input.InputSystemCursorShape.SizeNorthwestSoutheast);
                        userType.AddEnumValue(@"SizeWestEast", global::Microsoft.UI.Input.InputSystemCursorShape.SizeWestEast);
                        userType.AddEnumValue(@"UniversalNo", global::Microsoft.UI.Input.InputSystemCursorShape.UniversalNo);
                        userType.AddEnumValue(@"UpArrow", global::Microsoft.UI.Input.InputSystemCursorShape.UpArrow);
                        userType.AddEnumValue(@"Wait", global::Microsoft.UI.Input.InputSystemCursorShape.Wait);
                        userType.AddEnumValue(@"Pin", global::Microsoft.UI.Input.InputSystemCursorShape.Pin);
                        userType.AddEnumValue(@"Person", global::Microsoft.UI.Input.InputSystemCursorShape.Person);
                        userType.AddEnumValue(@"AppStarting", global::Microsoft.UI.Input.InputSystemCursorShape.AppStarting);
                        xamlType = userType;
                    }
                    break;

                case 54: // Microsoft.UI.Xaml.Controls.TitleBar
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_54_TitleBar;
                        userType.StaticInitializer = StaticInitializer_54_TitleBar;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.TitleBar.Content");
                        userType.AddMemberName(@"Content");
                        userType.AddMemberName(@"Title");
                        userType.AddMemberName(@"IconSource");
                        userType.AddMemberName(@"IsBackButtonEnabled");
                        userType.AddMemberName(@"IsBackButtonVisible");
                        userType.AddMemberName(@"IsPaneToggleButtonVisible");
                        userType.AddMemberName(@"LeftHeader");
                        userType.AddMemberName(@"RightHeader");
                        userType.AddMemberName(@"Subtitle");
                        userType.AddMemberName(@"TemplateSettings");
                        xamlType = userType;
                    }
                    break;

                case 55:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 56: // Microsoft.UI.Composition.CompositionBrush
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 57: // Microsoft.UI.Xaml.Controls.TitleBarTemplateSettings
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_57_TitleBarTemplateSettings;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 58: // Microsoft.UI.Xaml.Controls.ImageIconSource
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.IconSource"));
                        userType.Activator = Activate_58_ImageIconSource;
                        userType.StaticInitializer = StaticInitializer_58_ImageIconSource;
                        userType.AddMemberName(@"ImageSource");
                        xamlType = userType;
                    }
                    break;

                case 59: // Microsoft.UI.Xaml.Media.ImageSource
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 60: // MineDor.Desktop.MainWindow
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                        userType.Activator = Activate_60_MainWindow;
                        userType.StaticInitializer = StaticInitializer_60_MainWindow;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 61:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 62: // CommunityToolkit.WinUI.UI.Controls.DataGrid
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_62_DataGrid;
                        userType.StaticInitializer = StaticInitializer_62_DataGrid;
                        userType.AddMemberName(@"ItemsSource");
                        userType.AddMemberName(@"AutoGenerateColumns");
                        userType.AddMemberName(@"IsReadOnly");
                        userType.AddMemberName(@"CanUserSortColumns");
                        userType.AddMemberName(@"CanUserResizeColumns");
                        userType.AddMemberName(@"GridLinesVisibility");
                        userType.AddMemberName(@"HeadersVisibility");
                        userType.AddMemberName(@"SelectionMode");
                        userType.AddMemberName(@"AlternatingRowBackground");
                        userType.AddMemberName(@"Columns");
                        userType.AddMemberName(@"AlternatingRowForeground");
                        userType.AddMemberName(@"AreRowDetailsFrozen");
                        userType.AddMemberName(@"AreRowGroupHeadersFrozen");
                        userType.AddMemberName(@"CanUserReorderColumns");
                        userType.AddMemberName(@"CellStyle");
                        userType.AddMemberName(@"ClipboardCopyMode");
                        userType.AddMemberName(@"ColumnHeaderHeight");
                        userType.AddMemberName(@"ColumnHeaderStyle");
                        userType.AddMemberName(@"ColumnWidth");
                        userType.AddMemberName(@"DataFetchSize");
                        userType.AddMemberName(@"DragIndicatorStyle");
                        userType.AddMemberName(@"DropLocationIndicatorStyle");
                        userType.AddMemberName(@"FrozenColumnCount");
                        userType.AddMemberName(@"HorizontalGridLinesBrush");
                        userType.AddMemberName(@"HorizontalScrollBarVisibility");
                        userType.AddMemberName(@"IsValid");
                        userType.AddMemberName(@"IncrementalLoadingThreshold");
                        userType.AddMemberName(@"IncrementalLoadingTrigger");
                        userType.AddMemberName(@"MaxColumnWidth");
                        userType.AddMemberName(@"MinColumnWidth");
                        userType.AddMemberName(@"RowBackground");
                        userType.AddMemberName(@"RowDetailsTemplate");
                        userType.AddMemberName(@"RowDetailsVisibilityMode");
                        userType.AddMemberName(@"RowForeground");
                        userType.AddMemberName(@"RowHeight");
                        userType.AddMemberName(@"RowHeaderWidth");
                        userType.AddMemberName(@"RowHeaderStyle");
                        userType.AddMemberName(@"RowStyle");
                        userType.AddMemberName(@"SelectedIndex");
                        userType.AddMemberName(@"SelectedItem");
                        userType.AddMemberName(@"VerticalGridLinesBrush");
                        userType.AddMemberName(@"VerticalScrollBarVisibility");
                        userType.AddMemberName(@"CurrentColumn");
                        userType.AddMemberName(@"RowGroupHeaderPropertyNameAlternative");
                        userType.AddMemberName(@"RowGroupHeaderStyles");
                        userType.AddMemberName(@"SelectedItems");
                        xamlType = userType;
                    }
                    break;

                case 63: // System.Collections.IEnumerable
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_63_IEnumerable;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 64: // CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_64_DataGridGridLinesVisibility;
                        userType.AddEnumValue(@"None", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.None);
                        userType.AddEnumValue(@"Horizontal", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.Horizontal);
                        userType.AddEnumValue(@"Vertical", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.Vertical);
                        userType.AddEnumValue(@"All", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.All);
                        xamlType = userType;
                    }
                    break;

                case 65: // CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_65_DataGridHeadersVisibility;
                        userType.AddEnumValue(@"None", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.None);
                        userType.AddEnumValue(@"Column", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.Column);
                        userType.AddEnumValue(@"Row", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.Row);
                        userType.AddEnumValue(@"All", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.All);
                        xamlType = userType;
                    }
                    break;

                case 66: // CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_66_DataGridSelectionMode;
                        userType.AddEnumValue(@"Extended", global::CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode.Extended);
                        userType.AddEnumValue(@"Single", global::CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode.Single);
                        xamlType = userType;
                    }
                    break;

                case 67: // System.Collections.ObjectModel.ObservableCollection<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>"));
                        userType.StaticInitializer = StaticInitializer_67_ObservableCollection;
                        userType.SetIsReturnTypeStub();
                        userType.CollectionAdd = VectorAdd_67_ObservableCollection;
                        xamlType = userType;
                    }
                    break;

                case 68: // System.Collections.ObjectModel.Collection<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.Activator = Activate_68_Collection;
                        userType.StaticInitializer = StaticInitializer_68_Collection;
                        userType.CollectionAdd = VectorAdd_68_Collection;
                        xamlType = userType;
                    }
                    break;

                case 69: // CommunityToolkit.WinUI.UI.Controls.DataGridColumn
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_69_DataGridColumn;
                        userType.AddMemberName(@"ActualWidth");
                        userType.AddMemberName(@"CanUserReorder");
                        userType.AddMemberName(@"CanUserResize");
                        userType.AddMemberName(@"CanUserSort");
                        userType.AddMemberName(@"CellStyle");
                        userType.AddMemberName(@"ClipboardContentBinding");
                        userType.AddMemberName(@"DisplayIndex");
                        userType.AddMemberName(@"DragIndicatorStyle");
                        userType.AddMemberName(@"HeaderStyle");
                        userType.AddMemberName(@"Header");
                        userType.AddMemberName(@"IsAutoGenerated");
                        userType.AddMemberName(@"IsFrozen");
                        userType.AddMemberName(@"IsReadOnly");
                        userType.AddMemberName(@"MaxWidth");
                        userType.AddMemberName(@"MinWidth");
                        userType.AddMemberName(@"SortDirection");
                        userType.AddMemberName(@"Tag");
                        userType.AddMemberName(@"Visibility");
                        userType.AddMemberName(@"Width");
                        xamlType = userType;
                    }
                    break;

                case 70:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 71: // Microsoft.UI.Xaml.Style
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 72: // System.Nullable<CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.SetBoxedType(GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection"));
                        userType.BoxInstance = userType.BoxType<global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection>;
                        userType.StaticInitializer = StaticInitializer_72_Nullable;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 73: // CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_73_DataGridSortDirection;
                        userType.AddEnumValue(@"Ascending", global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection.Ascending);
                        userType.AddEnumValue(@"Descending", global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection.Descending);
                        xamlType = userType;
                    }
                    break;

                case 74: // Microsoft.UI.Xaml.Visibility
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 75: // CommunityToolkit.WinUI.UI.Controls.DataGridLength
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.StaticInitializer = StaticInitializer_75_DataGridLength;
                        userType.CreateFromStringMethod = (x) => { return global::CommunityToolkit.WinUI.UI.Controls.DataGridLength.ConvertFromString(x); };
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 76: // CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_76_DataGridClipboardCopyMode;
                        userType.AddEnumValue(@"None", global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode.None);
                        userType.AddEnumValue(@"ExcludeHeader", global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode.ExcludeHeader);
                        userType.AddEnumValue(@"IncludeHeader", global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode.IncludeHeader);
                        xamlType = userType;
                    }
                    break;

                case 77: // Microsoft.UI.Xaml.Controls.DataTemplateSelector
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 78:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 79: // CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_79_DataGridRowDetailsVisibilityMode;
                        userType.AddEnumValue(@"VisibleWhenSelected", global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode.VisibleWhenSelected);
                        userType.AddEnumValue(@"Visible", global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode.Visible);
                        userType.AddEnumValue(@"Collapsed", global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode.Collapsed);
                        xamlType = userType;
                    }
                    break;

                case 80: // System.Collections.ObjectModel.ObservableCollection<Microsoft.UI.Xaml.Style>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Microsoft.UI.Xaml.Style>"));
                        userType.StaticInitializer = StaticInitializer_80_ObservableCollection;
                        userType.SetIsReturnTypeStub();
                        userType.CollectionAdd = VectorAdd_80_ObservableCollection;
                        xamlType = userType;
                    }
                    break;

                case 81: // System.Collections.ObjectModel.Collection<Microsoft.UI.Xaml.Style>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.Activator = Activate_81_Collection;
                        userType.StaticInitializer = StaticInitializer_81_Collection;
                        userType.CollectionAdd = VectorAdd_81_Collection;
                        xamlType = userType;
                    }
                    break;

                case 82: // System.Collections.IList
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_82_IList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 83: // CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn"));
                        userType.Activator = Activate_83_DataGridTextColumn;
                        userType.StaticInitializer = StaticInitializer_83_DataGridTextColumn;
                        userType.AddMemberName(@"FontFamily");
                        userType.AddMemberName(@"FontSize");
                        userType.AddMemberName(@"FontStyle");
                        userType.AddMemberName(@"FontWeight");
                        userType.AddMemberName(@"Foreground");
                        xamlType = userType;
                    }
                    break;

                case 84: // CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn"));
                        userType.StaticInitializer = StaticInitializer_84_DataGridBoundColumn;
                        userType.AddMemberName(@"Binding");
                        userType.AddMemberName(@"ClipboardContentBinding");
                        userType.AddMemberName(@"EditingElementStyle");
                        userType.AddMemberName(@"ElementStyle");
                        xamlType = userType;
                    }
                    break;

                case 85: // Microsoft.UI.Xaml.Media.FontFamily
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 86: // Windows.UI.Text.FontStyle
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_86_FontStyle;
                        userType.AddEnumValue(@"Normal", global::Windows.UI.Text.FontStyle.Normal);
                        userType.AddEnumValue(@"Oblique", global::Windows.UI.Text.FontStyle.Oblique);
                        userType.AddEnumValue(@"Italic", global::Windows.UI.Text.FontStyle.Italic);
                        xamlType = userType;
                    }
                    break;

                case 87: // Windows.UI.Text.FontWeight
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.StaticInitializer = StaticInitializer_87_FontWeight;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 88: // CommunityToolkit.WinUI.UI.Controls.DataGridTemplateColumn
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn"));
                        userType.Activator = Activate_88_DataGridTemplateColumn;
                        userType.StaticInitializer = StaticInitializer_88_DataGridTemplateColumn;
                        userType.AddMemberName(@"CellTemplate");
                        userType.AddMemberName(@"CellEditingTemplate");
                        xamlType = userType;
                    }
                    break;

                case 89: // MineDor.Desktop.Views.Raporlar.AracSevkRaporuPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_89_AracSevkRaporuPage;
                        userType.StaticInitializer = StaticInitializer_89_AracSevkRaporuPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 90:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 91: // MineDor.Desktop.Views.Raporlar.AracSevkRaporuViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_91_AracSevkRaporuViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 92: // CommunityToolkit.WinUI.UI.Controls.DataGridColumnHeader
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                        userType.Activator = Activate_92_DataGridColumnHeader;
                        userType.StaticInitializer = StaticInitializer_92_DataGridColumnHeader;
                        userType.AddMemberName(@"SeparatorBrush");
                        userType.AddMemberName(@"SeparatorVisibility");
                        xamlType = userType;
                    }
                    break;

                case 93:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_93_AramaKutusu;
                        userType.AddMemberName(@"OdaktaTumunuSec");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 94: // Microsoft.UI.Xaml.Controls.SelectorBar
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_94_SelectorBar;
                        userType.StaticInitializer = StaticInitializer_94_SelectorBar;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.SelectorBar.Items");
                        userType.AddMemberName(@"Items");
                        userType.AddMemberName(@"SelectedItem");
                        xamlType = userType;
                    }
                    break;

                case 95: // System.Collections.Generic.IList<Microsoft.UI.Xaml.Controls.SelectorBarItem>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_95_IList;
                        userType.SetIsReturnTypeStub();
                        userType.CollectionAdd = VectorAdd_95_IList;
                        xamlType = userType;
                    }
                    break;

                case 96: // Microsoft.UI.Xaml.Controls.SelectorBarItem
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemContainer"));
                        userType.Activator = Activate_96_SelectorBarItem;
                        userType.StaticInitializer = StaticInitializer_96_SelectorBarItem;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.ItemContainer.Child");
                        userType.AddMemberName(@"Text");
                        userType.AddMemberName(@"Icon");
                        xamlType = userType;
                    }
                    break;

                case 97: // Microsoft.UI.Xaml.Controls.ItemContainer
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_97_ItemContainer;
                        userType.StaticInitializer = StaticInitializer_97_ItemContainer;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.ItemContainer.Child");
                        userType.AddMemberName(@"Child");
                        userType.AddMemberName(@"IsSelected");
                        xamlType = userType;
                    }
                    break;

                case 98:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 99: // Microsoft.UI.Xaml.Controls.InfoBar
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_99_InfoBar;
                        userType.StaticInitializer = StaticInitializer_99_InfoBar;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.InfoBar.Content");
                        userType.AddMemberName(@"Content");
                        userType.AddMemberName(@"IsOpen");
                        userType.AddMemberName(@"IsClosable");
                        userType.AddMemberName(@"Severity");
                        userType.AddMemberName(@"ActionButton");
                        userType.AddMemberName(@"CloseButtonCommand");
                        userType.AddMemberName(@"CloseButtonCommandParameter");
                        userType.AddMemberName(@"CloseButtonStyle");
                        userType.AddMemberName(@"ContentTemplate");
                        userType.AddMemberName(@"IconSource");
                        userType.AddMemberName(@"IsIconVisible");
                        userType.AddMemberName(@"Message");
                        userType.AddMemberName(@"TemplateSettings");
                        userType.AddMemberName(@"Title");
                        xamlType = userType;
                    }
                    break;

                case 100: // Microsoft.UI.Xaml.Controls.InfoBarSeverity
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_100_InfoBarSeverity;
                        userType.AddEnumValue(@"Informational", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational);
                        userType.AddEnumValue(@"Success", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success);
                        userType.AddEnumValue(@"Warning", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning);
                        userType.AddEnumValue(@"Error", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);
                        xamlType = userType;
                    }
                    break;

                case 101:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 102: // Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_102_InfoBarTemplateSettings;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 103: // Microsoft.UI.Xaml.Controls.WebView2
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                        userType.Activator = Activate_103_WebView2;
                        userType.StaticInitializer = StaticInitializer_103_WebView2;
                        userType.AddMemberName(@"CanGoBack");
                        userType.AddMemberName(@"CanGoForward");
                        userType.AddMemberName(@"CoreWebView2");
                        userType.AddMemberName(@"DefaultBackgroundColor");
                        userType.AddMemberName(@"Source");
                        xamlType = userType;
                    }
                    break;

                case 104:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 105: // Microsoft.Web.WebView2.Core.CoreWebView2
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_105_CoreWebView2;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 106: // Windows.UI.Color
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.StaticInitializer = StaticInitializer_106_Color;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 107: // System.Uri
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_107_Uri;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 108: // MineDor.Desktop.Views.BekleyenlerPage.BekleyenIrsaliyePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_108_BekleyenIrsaliyePage;
                        userType.StaticInitializer = StaticInitializer_108_BekleyenIrsaliyePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 109: // MineDor.Desktop.Views.BekleyenlerPage.BekleyenIrsaliyeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_109_BekleyenIrsaliyeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 110: // MineDor.Desktop.Views.BekleyenlerPage.BekleyenSiparisPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_110_BekleyenSiparisPage;
                        userType.StaticInitializer = StaticInitializer_110_BekleyenSiparisPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.AddMemberName(@"Bildirim");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 111: // MineDor.Desktop.Views.BekleyenlerPage.BekleyenSiparisViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_111_BekleyenSiparisViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 112: // MineDor.Desktop.Views.BekleyenlerPage.BildirimViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_112_BildirimViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 113: // Microsoft.UI.Xaml.Thickness
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.StaticInitializer = StaticInitializer_113_Thickness;
                        userType.AddMemberName(@"Left");
                        userType.AddMemberName(@"Top");
                        userType.AddMemberName(@"Right");
                        userType.AddMemberName(@"Bottom");
                        xamlType = userType;
                    }
                    break;

                case 114: // MineDor.Desktop.ViewModels.FiyatlamaSatirKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_114_FiyatlamaSatirKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_114_FiyatlamaSatirKolonDuzeni;
                        userType.AddMemberName(@"Isk1Genislik");
                        userType.AddMemberName(@"Isk2Genislik");
                        userType.AddMemberName(@"Isk3Genislik");
                        userType.AddMemberName(@"StokAdiGenislik");
                        userType.AddMemberName(@"KunyeTarihGenislik");
                        userType.AddMemberName(@"KunyeMiktarGenislik");
                        userType.AddMemberName(@"KunyeBelgeGenislik");
                        userType.AddMemberName(@"KunyeNetGenislik");
                        userType.AddMemberName(@"MiktarEskiGenislik");
                        userType.AddMemberName(@"FiyatEskiGenislik");
                        userType.AddMemberName(@"IskEskiGenislik");
                        userType.AddMemberName(@"ListeGenislik");
                        userType.AddMemberName(@"ListeEskiGenislik");
                        userType.AddMemberName(@"MiktarKolonGenislik");
                        userType.AddMemberName(@"FiyatKolonGenislik");
                        userType.AddMemberName(@"ListeKolonGenislik");
                        userType.AddMemberName(@"DegisimAdGenislik");
                        userType.AddMemberName(@"DegisimMiktarGenislik");
                        userType.AddMemberName(@"DegisimFiyatGenislik");
                        userType.AddMemberName(@"DegisimIskontoGenislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 115: // Microsoft.UI.Xaml.GridLength
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                        userType.StaticInitializer = StaticInitializer_115_GridLength;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 116: // MineDor.Desktop.Controls.AkanPanel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                        userType.Activator = Activate_116_AkanPanel;
                        userType.StaticInitializer = StaticInitializer_116_AkanPanel;
                        userType.AddMemberName(@"ColumnSpacing");
                        userType.AddMemberName(@"RowSpacing");
                        userType.AddMemberName(@"RowVerticalAlignment");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 117: // Microsoft.UI.Xaml.Media.Geometry
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 118: // Microsoft.UI.Xaml.Shapes.Shape
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 119: // MineDor.Desktop.Controls.KagitFircalari
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_119_KagitFircalari;
                        userType.AddMemberName(@"DegisenDeger");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 120: // MineDor.Desktop.Controls.BeyazKagitYuzey
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_120_BeyazKagitYuzey;
                        userType.StaticInitializer = StaticInitializer_120_BeyazKagitYuzey;
                        userType.AddMemberName(@"Vm");
                        userType.AddMemberName(@"Arg");
                        userType.AddMemberName(@"KunyeTarih");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 121: // MineDor.Desktop.ViewModels.FiyatlandirmaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_121_FiyatlandirmaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 122:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_122_FiyatlamaDetayArg;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 123: // MineDor.Desktop.Views.Bildirim.BildirimGonderPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_123_BildirimGonderPage;
                        userType.StaticInitializer = StaticInitializer_123_BildirimGonderPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 124: // MineDor.Desktop.Views.Bildirim.BildirimGonderViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_124_BildirimGonderViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 125: // MineDor.Desktop.Views.CariIslemler.CariAcmaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_125_CariAcmaPage;
                        userType.StaticInitializer = StaticInitializer_125_CariAcmaPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 126: // MineDor.Desktop.Views.CariIslemler.CariAcmaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_126_CariAcmaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 127: // MineDor.Desktop.Views.CariIslemler.CariDetayPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_127_CariDetayPage;
                        userType.StaticInitializer = StaticInitializer_127_CariDetayPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 128: // MineDor.Desktop.Views.CariIslemler.CariDetayViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.HareketFoyViewModelBase"));
                        userType.StaticInitializer = StaticInitializer_128_CariDetayViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 129: // MineDor.Desktop.ViewModels.HareketFoyViewModelBase
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_129_HareketFoyViewModelBase;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 130: // MineDor.Desktop.ViewModels.CariKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_130_CariKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_130_CariKolonDuzeni;
                        userType.AddMemberName(@"KodGenislik");
                        userType.AddMemberName(@"IsimGenislik");
                        userType.AddMemberName(@"BaglantiGenislik");
                        userType.AddMemberName(@"TutarGenislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 131:
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 132: // Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyoutItem"));
                        userType.Activator = Activate_132_RadioMenuFlyoutItem;
                        userType.StaticInitializer = StaticInitializer_132_RadioMenuFlyoutItem;
                        userType.AddMemberName(@"GroupName");
                        userType.AddMemberName(@"IsChecked");
                        userType.AddMemberName(@"AreCheckStatesEnabled");
                        xamlType = userType;
                    }
                    break;

                case 133: // Microsoft.UI.Xaml.Input.StandardUICommand
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 134: // Microsoft.UI.Xaml.Controls.MenuFlyoutItem
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 135: // MineDor.Desktop.Views.CariIslemler.CariListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_135_CariListePage;
                        userType.StaticInitializer = StaticInitializer_135_CariListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 136: // MineDor.Desktop.Views.CariIslemler.CariListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_136_CariListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 137: // MineDor.Desktop.Views.Raporlar.CariRaporPlasiyerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_137_CariRaporPlasiyerPage;
                        userType.StaticInitializer = StaticInitializer_137_CariRaporPlasiyerPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 138: // MineDor.Desktop.Views.Raporlar.CariRaporPlasiyerViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_138_CariRaporPlasiyerViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 139: // MineDor.Desktop.Views.Raporlar.CekSenetPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_139_CekSenetPage;
                        userType.StaticInitializer = StaticInitializer_139_CekSenetPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 140: // MineDor.Desktop.Views.Raporlar.CekSenetViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_140_CekSenetViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 141: // MineDor.Desktop.Views.Raporlar.EBelgeXmlPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_141_EBelgeXmlPage;
                        userType.StaticInitializer = StaticInitializer_141_EBelgeXmlPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 142: // MineDor.Desktop.Views.Raporlar.EBelgeXmlViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_142_EBelgeXmlViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 143: // MineDor.Desktop.Views.Bildirim.Sparkline
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_143_Sparkline;
                        userType.StaticInitializer = StaticInitializer_143_Sparkline;
                        userType.AddMemberName(@"Values");
                        userType.AddMemberName(@"LineBrush");
                        userType.AddMemberName(@"StrokeThickness");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 144: // MineDor.Desktop.Views.FabrikaSiparisOnerisiPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_144_FabrikaSiparisOnerisiPage;
                        userType.StaticInitializer = StaticInitializer_144_FabrikaSiparisOnerisiPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 145: // MineDor.Desktop.Views.FabrikaSiparisOnerisiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_145_FabrikaSiparisOnerisiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 146: // MineDor.Desktop.Views.Faturalar.FaturaKalemleriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_146_FaturaKalemleriPage;
                        userType.StaticInitializer = StaticInitializer_146_FaturaKalemleriPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 147: // MineDor.Desktop.Views.Faturalar.FaturaKalemleriViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_147_FaturaKalemleriViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 148: // MineDor.Desktop.Views.Faturalar.FaturaSubePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_148_FaturaSubePage;
                        userType.StaticInitializer = StaticInitializer_148_FaturaSubePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 149: // MineDor.Desktop.Views.Faturalar.FaturaSubeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_149_FaturaSubeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 150: // MineDor.Desktop.Views.Ayarlar2.FirmaFaturaBilgileriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_150_FirmaFaturaBilgileriPage;
                        userType.StaticInitializer = StaticInitializer_150_FirmaFaturaBilgileriPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 151: // MineDor.Desktop.Views.Ayarlar2.FirmaIbanBilgileriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_151_FirmaIbanBilgileriPage;
                        userType.StaticInitializer = StaticInitializer_151_FirmaIbanBilgileriPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 152: // MineDor.Desktop.ViewModels.FiyatlamaKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_152_FiyatlamaKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_152_FiyatlamaKolonDuzeni;
                        userType.AddMemberName(@"DurumGenislik");
                        userType.AddMemberName(@"CariGenislik");
                        userType.AddMemberName(@"BelgeGenislik");
                        userType.AddMemberName(@"PlasiyerGenislik");
                        userType.AddMemberName(@"KalemGenislik");
                        userType.AddMemberName(@"TarihGenislik");
                        userType.AddMemberName(@"TutarGenislik");
                        userType.AddMemberName(@"CariAdMaxGenislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.AddMemberName(@"KartGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 153: // MineDor.Desktop.ViewModels.FiyatlamaSatirTemplateSelector
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
                        userType.Activator = Activate_153_FiyatlamaSatirTemplateSelector;
                        userType.StaticInitializer = StaticInitializer_153_FiyatlamaSatirTemplateSelector;
                        userType.AddMemberName(@"KagitTemplate");
                        userType.AddMemberName(@"GunTemplate");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 154: // Microsoft.UI.Xaml.Controls.ItemsRepeater
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                        userType.Activator = Activate_154_ItemsRepeater;
                        userType.StaticInitializer = StaticInitializer_154_ItemsRepeater;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                        userType.AddMemberName(@"ItemTemplate");
                        userType.AddMemberName(@"ItemsSource");
                        userType.AddMemberName(@"Layout");
                        userType.AddMemberName(@"Background");
                        userType.AddMemberName(@"HorizontalCacheLength");
                        userType.AddMemberName(@"ItemTransitionProvider");
                        userType.AddMemberName(@"ItemsSourceView");
                        userType.AddMemberName(@"VerticalCacheLength");
                        xamlType = userType;
                    }
                    break;

                case 155: // Microsoft.UI.Xaml.Controls.Layout
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.StaticInitializer = StaticInitializer_155_Layout;
                        userType.AddMemberName(@"IndexBasedLayoutOrientation");
                        xamlType = userType;
                    }
                    break;

                case 156: // Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_156_ItemCollectionTransitionProvider;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 157: // Microsoft.UI.Xaml.Controls.ItemsSourceView
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_157_ItemsSourceView;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 158: // Microsoft.UI.Xaml.Controls.UniformGridLayout
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                        userType.Activator = Activate_158_UniformGridLayout;
                        userType.StaticInitializer = StaticInitializer_158_UniformGridLayout;
                        userType.AddMemberName(@"Orientation");
                        userType.AddMemberName(@"MinItemWidth");
                        userType.AddMemberName(@"MinColumnSpacing");
                        userType.AddMemberName(@"MinRowSpacing");
                        userType.AddMemberName(@"ItemsStretch");
                        userType.AddMemberName(@"ItemsJustification");
                        userType.AddMemberName(@"MaximumRowsOrColumns");
                        userType.AddMemberName(@"MinItemHeight");
                        xamlType = userType;
                    }
                    break;

                case 159: // Microsoft.UI.Xaml.Controls.VirtualizingLayout
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                        userType.Activator = Activate_159_VirtualizingLayout;
                        userType.StaticInitializer = StaticInitializer_159_VirtualizingLayout;
                        xamlType = userType;
                    }
                    break;

                case 160: // Microsoft.UI.Xaml.Controls.Orientation
                    {
                        xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, type);
                    }
                    break;

                case 161: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_161_UniformGridLayoutItemsStretch;
                        userType.AddEnumValue(@"None", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None);
                        userType.AddEnumValue(@"Fill", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill);
                        userType.AddEnumValue(@"Uniform", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform);
                        xamlType = userType;
                    }
                    break;

                case 162: // Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_162_UniformGridLayoutItemsJustification;
                        userType.AddEnumValue(@"Start", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start);
                        userType.AddEnumValue(@"Center", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center);
                        userType.AddEnumValue(@"End", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End);
                        userType.AddEnumValue(@"SpaceAround", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround);
                        userType.AddEnumValue(@"SpaceBetween", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween);
                        userType.AddEnumValue(@"SpaceEvenly", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly);
                        xamlType = userType;
                    }
                    break;

                case 163: // Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_163_IndexBasedLayoutOrientation;
                        userType.AddEnumValue(@"None", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
                        userType.AddEnumValue(@"TopToBottom", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
                        userType.AddEnumValue(@"LeftToRight", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);
                        xamlType = userType;
                    }
                    break;

                case 164: // MineDor.Desktop.Views.Fiyatlandirma.FiyatlandirmaListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_164_FiyatlandirmaListePage;
                        userType.StaticInitializer = StaticInitializer_164_FiyatlandirmaListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 165: // MineDor.Desktop.Views.Fiyatlandirma.FiyatlandirmaListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_165_FiyatlandirmaListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 166: // MineDor.Desktop.Views.Fiyatlandirma.FiyatlandirmaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_166_FiyatlandirmaPage;
                        userType.StaticInitializer = StaticInitializer_166_FiyatlandirmaPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 167: // MineDor.Desktop.Views.GelenMesajlar.GelenBelgelerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_167_GelenBelgelerPage;
                        userType.StaticInitializer = StaticInitializer_167_GelenBelgelerPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 168: // MineDor.Desktop.Views.GelenMesajlar.GelenBelgeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_168_GelenBelgeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 169: // MineDor.Desktop.Views.GeriBildirimler.GeriBildirimListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_169_GeriBildirimListePage;
                        userType.StaticInitializer = StaticInitializer_169_GeriBildirimListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 170: // MineDor.Desktop.Views.GeriBildirimler.GeriBildirimListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_170_GeriBildirimListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 171: // MineDor.Desktop.Views.GeriBildirimler.GeriBildirimThreadPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_171_GeriBildirimThreadPage;
                        userType.StaticInitializer = StaticInitializer_171_GeriBildirimThreadPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 172: // MineDor.Desktop.Views.GeriBildirimler.GeriBildirimThreadViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_172_GeriBildirimThreadViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 173: // MineDor.Desktop.Views.GeriBildirimler.GeriBildirimYeniPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_173_GeriBildirimYeniPage;
                        userType.StaticInitializer = StaticInitializer_173_GeriBildirimYeniPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 174: // MineDor.Desktop.Views.GeriBildirimler.GeriBildirimYeniViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_174_GeriBildirimYeniViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 175: // MineDor.Desktop.Views.GeriBildirimYonetimPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_175_GeriBildirimYonetimPage;
                        userType.StaticInitializer = StaticInitializer_175_GeriBildirimYonetimPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 176: // MineDor.Desktop.ViewModels.GRFirmaKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_176_GRFirmaKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_176_GRFirmaKolonDuzeni;
                        userType.AddMemberName(@"KodGenislik");
                        userType.AddMemberName(@"AdGenislik");
                        userType.AddMemberName(@"TutarGenislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 177: // MineDor.Desktop.ViewModels.GRCariAramaKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_177_GRCariAramaKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_177_GRCariAramaKolonDuzeni;
                        userType.AddMemberName(@"AdGenislik");
                        userType.AddMemberName(@"KovaGenislik");
                        userType.AddMemberName(@"TutarGenislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 178: // MineDor.Desktop.Views.GrupRaporlari.GRFirmalarPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_178_GRFirmalarPage;
                        userType.StaticInitializer = StaticInitializer_178_GRFirmalarPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 179: // MineDor.Desktop.Views.GrupRaporlari.GRFirmalarViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_179_GRFirmalarViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 180: // MineDor.Desktop.Views.GrupRaporlari.GRHareketlerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_180_GRHareketlerPage;
                        userType.StaticInitializer = StaticInitializer_180_GRHareketlerPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 181: // MineDor.Desktop.Views.GrupRaporlari.GRHareketlerViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.HareketFoyViewModelBase"));
                        userType.StaticInitializer = StaticInitializer_181_GRHareketlerViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 182: // MineDor.Desktop.ViewModels.GRKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_182_GRKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_182_GRKolonDuzeni;
                        userType.AddMemberName(@"AdGenislik");
                        userType.AddMemberName(@"TutarGenislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 183: // MineDor.Desktop.Views.GrupRaporlari.GRSorumlulukPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_183_GRSorumlulukPage;
                        userType.StaticInitializer = StaticInitializer_183_GRSorumlulukPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 184: // MineDor.Desktop.Views.GrupRaporlari.GRSorumlulukViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_184_GRSorumlulukViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 185: // MineDor.Desktop.Controls.UyarlanirIzgara
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                        userType.Activator = Activate_185_UyarlanirIzgara;
                        userType.StaticInitializer = StaticInitializer_185_UyarlanirIzgara;
                        userType.AddMemberName(@"KpiKurali");
                        userType.AddMemberName(@"SutunAraligi");
                        userType.AddMemberName(@"SatirAraligi");
                        userType.AddMemberName(@"MinSutunGenisligi");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 186: // MineDor.Desktop.Views.HomePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_186_HomePage;
                        userType.StaticInitializer = StaticInitializer_186_HomePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.AddMemberName(@"Izleyici");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 187: // MineDor.Desktop.Views.HomeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_187_HomeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 188: // MineDor.Desktop.Views.KagitBittiIzleyici
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_188_KagitBittiIzleyici;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 189: // MineDor.Desktop.Views.IrsaliyeDetayPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_189_IrsaliyeDetayPage;
                        userType.StaticInitializer = StaticInitializer_189_IrsaliyeDetayPage;
                        userType.AddMemberName(@"Irsaliye");
                        userType.AddMemberName(@"IadeMi");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 190:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_190_BekleyenIrsaliye;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 191: // MineDor.Desktop.Views.IrsaliyeEkraniPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_191_IrsaliyeEkraniPage;
                        userType.StaticInitializer = StaticInitializer_191_IrsaliyeEkraniPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 192: // MineDor.Desktop.Views.IrsaliyeFiyatLogPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_192_IrsaliyeFiyatLogPage;
                        userType.StaticInitializer = StaticInitializer_192_IrsaliyeFiyatLogPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 193: // MineDor.Desktop.Views.IrsaliyeFiyatLogViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_193_IrsaliyeFiyatLogViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 194: // MineDor.Desktop.Views.IrsaliyeOlusturPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_194_IrsaliyeOlusturPage;
                        userType.StaticInitializer = StaticInitializer_194_IrsaliyeOlusturPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 195: // MineDor.Desktop.Views.IrsaliyeOlusturViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_195_IrsaliyeOlusturViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 196: // Microsoft.UI.Xaml.Controls.RadioButtons
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                        userType.Activator = Activate_196_RadioButtons;
                        userType.StaticInitializer = StaticInitializer_196_RadioButtons;
                        userType.SetContentPropertyName(@"Microsoft.UI.Xaml.Controls.RadioButtons.Items");
                        userType.AddMemberName(@"Items");
                        userType.AddMemberName(@"Header");
                        userType.AddMemberName(@"MaxColumns");
                        userType.AddMemberName(@"SelectedIndex");
                        userType.AddMemberName(@"HeaderTemplate");
                        userType.AddMemberName(@"ItemTemplate");
                        userType.AddMemberName(@"ItemsSource");
                        userType.AddMemberName(@"SelectedItem");
                        xamlType = userType;
                    }
                    break;

                case 197:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_197_IList;
                        userType.SetIsReturnTypeStub();
                        userType.CollectionAdd = VectorAdd_197_IList;
                        xamlType = userType;
                    }
                    break;

                case 198: // MineDor.Desktop.Views.Ayarlar2.IskontoHesaplamaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_198_IskontoHesaplamaPage;
                        userType.StaticInitializer = StaticInitializer_198_IskontoHesaplamaPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 199: // MineDor.Desktop.Views.Ayarlar2.IskontoHesaplamaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_199_IskontoHesaplamaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 200: // MineDor.Desktop.Views.Tahsilatlar.KartTahsilatMakbuzPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_200_KartTahsilatMakbuzPage;
                        userType.StaticInitializer = StaticInitializer_200_KartTahsilatMakbuzPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 201: // MineDor.Desktop.Views.Tahsilatlar.KartTahsilatMakbuzViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_201_KartTahsilatMakbuzViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 202: // MineDor.Desktop.Views.Tahsilatlar.KartTahsilatPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_202_KartTahsilatPage;
                        userType.StaticInitializer = StaticInitializer_202_KartTahsilatPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 203: // MineDor.Desktop.Views.Tahsilatlar.KartTahsilatViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_203_KartTahsilatViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 204: // MineDor.Desktop.Views.Raporlar.KarZararRaporuPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_204_KarZararRaporuPage;
                        userType.StaticInitializer = StaticInitializer_204_KarZararRaporuPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 205: // MineDor.Desktop.Views.Raporlar.KarZararRaporuViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_205_KarZararRaporuViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 206: // MineDor.Desktop.Views.Raporlar.KasaDefteriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_206_KasaDefteriPage;
                        userType.StaticInitializer = StaticInitializer_206_KasaDefteriPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 207: // MineDor.Desktop.Views.Raporlar.KasaDefteriViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_207_KasaDefteriViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 208: // MineDor.Desktop.Views.Ayarlar2.KatalogListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_208_KatalogListePage;
                        userType.StaticInitializer = StaticInitializer_208_KatalogListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 209: // MineDor.Desktop.Views.Ayarlar2.KatalogListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_209_KatalogListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 210: // MineDor.Desktop.Views.Raporlar.KdvTakipPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_210_KdvTakipPage;
                        userType.StaticInitializer = StaticInitializer_210_KdvTakipPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 211: // MineDor.Desktop.Views.Raporlar.KdvTakipViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_211_KdvTakipViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 212: // MineDor.Desktop.Views.Ayarlar2.KomisyonDahilAyarPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_212_KomisyonDahilAyarPage;
                        userType.StaticInitializer = StaticInitializer_212_KomisyonDahilAyarPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 213: // MineDor.Desktop.Views.Ayarlar2.KomisyonDahilAyarViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_213_KomisyonDahilAyarViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 214: // MineDor.Desktop.Views.Ayarlar2.KomisyonOranlariPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_214_KomisyonOranlariPage;
                        userType.StaticInitializer = StaticInitializer_214_KomisyonOranlariPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 215: // MineDor.Desktop.Views.Ayarlar2.KomisyonOranlariViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_215_KomisyonOranlariViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 216: // MineDor.Desktop.Views.Ayarlar2.KonumPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_216_KonumPage;
                        userType.StaticInitializer = StaticInitializer_216_KonumPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 217: // MineDor.Desktop.Views.Konusmalar.KonusmaListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_217_KonusmaListePage;
                        userType.StaticInitializer = StaticInitializer_217_KonusmaListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 218: // MineDor.Desktop.Views.Konusmalar.KonusmaListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_218_KonusmaListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 219: // MineDor.Desktop.Views.Ayarlar2.KrediKartiFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_219_KrediKartiFormPage;
                        userType.StaticInitializer = StaticInitializer_219_KrediKartiFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 220: // MineDor.Desktop.Views.Ayarlar2.KrediKartiFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_220_KrediKartiFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 221: // MineDor.Desktop.Views.Ayarlar2.KrediKartiListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_221_KrediKartiListePage;
                        userType.StaticInitializer = StaticInitializer_221_KrediKartiListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 222: // MineDor.Desktop.Views.Ayarlar2.KrediKartiListesiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_222_KrediKartiListesiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 223: // Microsoft.UI.Xaml.Controls.DropDownButton
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
                        userType.Activator = Activate_223_DropDownButton;
                        userType.StaticInitializer = StaticInitializer_223_DropDownButton;
                        xamlType = userType;
                    }
                    break;

                case 224: // MineDor.Desktop.Views.Ayarlar2.KullaniciYonetimiPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_224_KullaniciYonetimiPage;
                        userType.StaticInitializer = StaticInitializer_224_KullaniciYonetimiPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 225: // MineDor.Desktop.Views.Ayarlar2.KullaniciYonetimiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_225_KullaniciYonetimiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 226: // MineDor.Desktop.Views.LoginPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_226_LoginPage;
                        userType.StaticInitializer = StaticInitializer_226_LoginPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 227: // MineDor.Desktop.Views.LoginViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_227_LoginViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 228: // MineDor.Desktop.Views.MesajEkraniPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_228_MesajEkraniPage;
                        userType.StaticInitializer = StaticInitializer_228_MesajEkraniPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 229: // MineDor.Desktop.Views.MesajEkraniViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_229_MesajEkraniViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 230: // MineDor.Desktop.Views.MuadilSinavlari.MuadilFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_230_MuadilFormPage;
                        userType.StaticInitializer = StaticInitializer_230_MuadilFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 231: // MineDor.Desktop.Views.MuadilSinavlari.MuadilFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_231_MuadilFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 232: // MineDor.Desktop.Views.MuadilSinavlari.MuadilListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_232_MuadilListePage;
                        userType.StaticInitializer = StaticInitializer_232_MuadilListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 233: // MineDor.Desktop.Views.MuadilSinavlari.MuadilListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_233_MuadilListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 234: // MineDor.Desktop.Views.Ekranlar.MusteriHesapPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_234_MusteriHesapPage;
                        userType.StaticInitializer = StaticInitializer_234_MusteriHesapPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 235: // MineDor.Desktop.Views.Ekranlar.MusteriHesapViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_235_MusteriHesapViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 236: // MineDor.Desktop.Views.MutabakatCari.MutabakatCariPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_236_MutabakatCariPage;
                        userType.StaticInitializer = StaticInitializer_236_MutabakatCariPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 237: // MineDor.Desktop.Views.MutabakatCari.MutabakatViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_237_MutabakatViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 238: // MineDor.Desktop.Views.MutabakatCari.MutabakatPlasiyerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_238_MutabakatPlasiyerPage;
                        userType.StaticInitializer = StaticInitializer_238_MutabakatPlasiyerPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 239: // MineDor.Desktop.Controls.MasonryPanel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                        userType.Activator = Activate_239_MasonryPanel;
                        userType.StaticInitializer = StaticInitializer_239_MasonryPanel;
                        userType.AddMemberName(@"DesiredColumnWidth");
                        userType.AddMemberName(@"ColumnSpacing");
                        userType.AddMemberName(@"RowSpacing");
                        userType.AddMemberName(@"MaxColumns");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 240: // MineDor.Desktop.Views.MusteriYonetimi.NabizPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_240_NabizPage;
                        userType.StaticInitializer = StaticInitializer_240_NabizPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 241: // MineDor.Desktop.Views.MusteriYonetimi.NabizViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_241_NabizViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 242: // MineDor.Desktop.Views.Patron.PatronCariPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_242_PatronCariPage;
                        userType.StaticInitializer = StaticInitializer_242_PatronCariPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 243: // MineDor.Desktop.Views.Patron.PatronCariViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronEkranTabani"));
                        userType.StaticInitializer = StaticInitializer_243_PatronCariViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 244: // MineDor.Desktop.ViewModels.PatronEkranTabani
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_244_PatronEkranTabani;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 245: // MineDor.Desktop.Controls.OzetKutulari
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_245_OzetKutulari;
                        userType.StaticInitializer = StaticInitializer_245_OzetKutulari;
                        userType.AddMemberName(@"Kutular");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 246: // System.Collections.Generic.IReadOnlyList<MineDor.Desktop.Controls.OzetKutusu>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_246_IReadOnlyList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 247: // MineDor.Desktop.Controls.Grafik.PayGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.GrafikTabani"));
                        userType.Activator = Activate_247_PayGrafik;
                        userType.StaticInitializer = StaticInitializer_247_PayGrafik;
                        userType.AddMemberName(@"Liste");
                        userType.AddMemberName(@"Renkler");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 248: // MineDor.Desktop.Controls.Grafik.GrafikTabani
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.StaticInitializer = StaticInitializer_248_GrafikTabani;
                        userType.AddMemberName(@"Baslik");
                        userType.AddMemberName(@"Aciklama");
                        userType.AddMemberName(@"Tablo");
                        userType.AddMemberName(@"TamBicim");
                        userType.AddMemberName(@"BosMetin");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 249:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_249_PayListesi;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 250: // MineDor.Desktop.Controls.Grafik.TabloModu
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_250_TabloModu;
                        userType.AddEnumValue(@"Gizli", global::MineDor.Desktop.Controls.Grafik.TabloModu.Gizli);
                        userType.AddEnumValue(@"Acilir", global::MineDor.Desktop.Controls.Grafik.TabloModu.Acilir);
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 251: // System.Func<string, string>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                        userType.StaticInitializer = StaticInitializer_251_Func;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 252: // System.MulticastDelegate
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                        userType.StaticInitializer = StaticInitializer_252_MulticastDelegate;
                        xamlType = userType;
                    }
                    break;

                case 253: // System.Delegate
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_253_Delegate;
                        xamlType = userType;
                    }
                    break;

                case 254: // MineDor.Desktop.Controls.Grafik.GrafikTablosu
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_254_GrafikTablosu;
                        userType.StaticInitializer = StaticInitializer_254_GrafikTablosu;
                        userType.AddMemberName(@"Tablo");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 255:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                        userType.StaticInitializer = StaticInitializer_255_GrafikTabloVerisi;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 256: // MineDor.Desktop.Controls.Grafik.CizgiGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.CokSeriliCizgiGrafik"));
                        userType.Activator = Activate_256_CizgiGrafik;
                        userType.StaticInitializer = StaticInitializer_256_CizgiGrafik;
                        userType.AddMemberName(@"Noktalar");
                        userType.AddMemberName(@"Alan");
                        userType.AddMemberName(@"Renk");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 257: // MineDor.Desktop.Controls.Grafik.CokSeriliCizgiGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.EksenliGrafik"));
                        userType.Activator = Activate_257_CokSeriliCizgiGrafik;
                        userType.StaticInitializer = StaticInitializer_257_CokSeriliCizgiGrafik;
                        userType.AddMemberName(@"SifiriKapsa");
                        userType.AddMemberName(@"Seriler");
                        userType.AddMemberName(@"Eksen");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 258: // MineDor.Desktop.Controls.Grafik.EksenliGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.GrafikTabani"));
                        userType.StaticInitializer = StaticInitializer_258_EksenliGrafik;
                        userType.AddMemberName(@"Yukseklik");
                        userType.AddMemberName(@"EksenBicimi");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 259: // System.Collections.Generic.IReadOnlyList<MineDor.Core.Grafik.OlcekDegeri>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_259_IReadOnlyList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 260: // System.Collections.Generic.IReadOnlyList<MineDor.Desktop.Controls.Grafik.CokSeriliCizgiGrafik.Seri>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_260_IReadOnlyList;
                        userType.SetIsReturnTypeStub();
                        xamlType = userType;
                    }
                    break;

                case 261: // MineDor.Core.Grafik.SeriEkseni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_261_SeriEkseni;
                        userType.AddEnumValue(@"Zaman", global::MineDor.Core.Grafik.SeriEkseni.Zaman);
                        userType.AddEnumValue(@"Kalem", global::MineDor.Core.Grafik.SeriEkseni.Kalem);
                        xamlType = userType;
                    }
                    break;

                case 262: // MineDor.Desktop.Controls.Grafik.GrafikYuksekligi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                        userType.StaticInitializer = StaticInitializer_262_GrafikYuksekligi;
                        userType.AddEnumValue(@"Kisa", global::MineDor.Desktop.Controls.Grafik.GrafikYuksekligi.Kisa);
                        userType.AddEnumValue(@"Normal", global::MineDor.Desktop.Controls.Grafik.GrafikYuksekligi.Normal);
                        userType.AddEnumValue(@"Uzun", global::MineDor.Desktop.Controls.Grafik.GrafikYuksekligi.Uzun);
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 263: // MineDor.Desktop.Controls.Grafik.AynaGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.EksenliGrafik"));
                        userType.Activator = Activate_263_AynaGrafik;
                        userType.StaticInitializer = StaticInitializer_263_AynaGrafik;
                        userType.AddMemberName(@"Noktalar");
                        userType.AddMemberName(@"YukariBaslik");
                        userType.AddMemberName(@"AsagiBaslik");
                        userType.AddMemberName(@"YukariRenk");
                        userType.AddMemberName(@"AsagiRenk");
                        userType.AddMemberName(@"Eksen");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 264: // MineDor.Desktop.Views.Patron.PatronCekSenetPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_264_PatronCekSenetPage;
                        userType.StaticInitializer = StaticInitializer_264_PatronCekSenetPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 265: // MineDor.Desktop.Views.Patron.PatronCekSenetViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronEkranTabani"));
                        userType.StaticInitializer = StaticInitializer_265_PatronCekSenetViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 266: // MineDor.Desktop.Controls.Grafik.SutunGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.EksenliGrafik"));
                        userType.Activator = Activate_266_SutunGrafik;
                        userType.StaticInitializer = StaticInitializer_266_SutunGrafik;
                        userType.AddMemberName(@"Noktalar");
                        userType.AddMemberName(@"Renk");
                        userType.AddMemberName(@"EksiRenk");
                        userType.AddMemberName(@"Eksen");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 267: // MineDor.Desktop.Controls.Rozet
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_267_Rozet;
                        userType.StaticInitializer = StaticInitializer_267_Rozet;
                        userType.AddMemberName(@"Metin");
                        userType.AddMemberName(@"Renk");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 268: // MineDor.Desktop.Views.Patron.PatronHesapPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_268_PatronHesapPage;
                        userType.StaticInitializer = StaticInitializer_268_PatronHesapPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 269: // MineDor.Desktop.Views.Patron.PatronHesapViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronEkranTabani"));
                        userType.StaticInitializer = StaticInitializer_269_PatronHesapViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 270: // MineDor.Desktop.Controls.Grafik.YiginGrafik
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.Controls.Grafik.EksenliGrafik"));
                        userType.Activator = Activate_270_YiginGrafik;
                        userType.StaticInitializer = StaticInitializer_270_YiginGrafik;
                        userType.AddMemberName(@"Noktalar");
                        userType.AddMemberName(@"KesinBaslik");
                        userType.AddMemberName(@"TahminiBaslik");
                        userType.AddMemberName(@"Renk");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 271: // MineDor.Desktop.Controls.Grafik.AcilirTablo
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_271_AcilirTablo;
                        userType.StaticInitializer = StaticInitializer_271_AcilirTablo;
                        userType.AddMemberName(@"Etiket");
                        userType.AddMemberName(@"Tablo");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 272: // MineDor.Desktop.Views.Patron.PatronKrediPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_272_PatronKrediPage;
                        userType.StaticInitializer = StaticInitializer_272_PatronKrediPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 273: // MineDor.Desktop.Views.Patron.PatronKrediViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronEkranTabani"));
                        userType.StaticInitializer = StaticInitializer_273_PatronKrediViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 274: // MineDor.Desktop.Views.Patron.PatronKrediTaksitPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_274_PatronKrediTaksitPage;
                        userType.StaticInitializer = StaticInitializer_274_PatronKrediTaksitPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 275: // MineDor.Desktop.Views.Patron.PatronKrediTaksitViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronRaporEkrani"));
                        userType.StaticInitializer = StaticInitializer_275_PatronKrediTaksitViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 276: // MineDor.Desktop.ViewModels.PatronRaporEkrani
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_276_PatronRaporEkrani;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 277: // MineDor.Desktop.Views.Patron.PatronMasrafPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_277_PatronMasrafPage;
                        userType.StaticInitializer = StaticInitializer_277_PatronMasrafPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 278: // MineDor.Desktop.Views.Patron.PatronMasrafViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronRaporEkrani"));
                        userType.StaticInitializer = StaticInitializer_278_PatronMasrafViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 279: // MineDor.Desktop.Views.Patron.PatronMuavinPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_279_PatronMuavinPage;
                        userType.StaticInitializer = StaticInitializer_279_PatronMuavinPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 280: // MineDor.Desktop.Views.Patron.PatronMuavinViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronRaporEkrani"));
                        userType.StaticInitializer = StaticInitializer_280_PatronMuavinViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 281: // MineDor.Desktop.Views.Patron.PatronNakitAkisPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_281_PatronNakitAkisPage;
                        userType.StaticInitializer = StaticInitializer_281_PatronNakitAkisPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 282: // MineDor.Desktop.Views.Patron.PatronNakitAkisViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronRaporEkrani"));
                        userType.StaticInitializer = StaticInitializer_282_PatronNakitAkisViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 283: // MineDor.Desktop.Views.Patron.PatronOdemeCikarilanlarPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_283_PatronOdemeCikarilanlarPage;
                        userType.StaticInitializer = StaticInitializer_283_PatronOdemeCikarilanlarPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 284: // MineDor.Desktop.Views.Patron.PatronOdemeCikarilanlarViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_284_PatronOdemeCikarilanlarViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 285: // MineDor.Desktop.Views.Patron.PatronOdemeFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_285_PatronOdemeFormPage;
                        userType.StaticInitializer = StaticInitializer_285_PatronOdemeFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 286: // MineDor.Desktop.Views.Patron.PatronOdemeFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_286_PatronOdemeFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 287: // MineDor.Desktop.Views.Patron.PatronOdemelerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_287_PatronOdemelerPage;
                        userType.StaticInitializer = StaticInitializer_287_PatronOdemelerPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 288: // MineDor.Desktop.Views.Patron.PatronOdemelerViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_288_PatronOdemelerViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 289: // MineDor.Desktop.Views.Patron.PatronPanoPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_289_PatronPanoPage;
                        userType.StaticInitializer = StaticInitializer_289_PatronPanoPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 290: // MineDor.Desktop.Views.Patron.PatronPanoViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronEkranTabani"));
                        userType.StaticInitializer = StaticInitializer_290_PatronPanoViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 291: // MineDor.Desktop.Views.Patron.PatronProjePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_291_PatronProjePage;
                        userType.StaticInitializer = StaticInitializer_291_PatronProjePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 292: // MineDor.Desktop.Views.Patron.PatronProjeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronRaporEkrani"));
                        userType.StaticInitializer = StaticInitializer_292_PatronProjeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 293: // MineDor.Desktop.Views.Patron.PatronStokPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_293_PatronStokPage;
                        userType.StaticInitializer = StaticInitializer_293_PatronStokPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 294: // MineDor.Desktop.Views.Patron.PatronStokViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronRaporEkrani"));
                        userType.StaticInitializer = StaticInitializer_294_PatronStokViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 295: // MineDor.Desktop.Controls.KartAltBasligi
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                        userType.Activator = Activate_295_KartAltBasligi;
                        userType.StaticInitializer = StaticInitializer_295_KartAltBasligi;
                        userType.AddMemberName(@"Metin");
                        userType.AddMemberName(@"Ek");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 296: // MineDor.Desktop.Views.Patron.PatronVeriDurumuPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_296_PatronVeriDurumuPage;
                        userType.StaticInitializer = StaticInitializer_296_PatronVeriDurumuPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 297: // MineDor.Desktop.Views.Patron.PatronVeriDurumuViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("MineDor.Desktop.ViewModels.PatronEkranTabani"));
                        userType.StaticInitializer = StaticInitializer_297_PatronVeriDurumuViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 298: // MineDor.Desktop.Views.PdfViewerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_298_PdfViewerPage;
                        userType.StaticInitializer = StaticInitializer_298_PdfViewerPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 299:
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_299_Pos3dWebViewPage;
                        userType.StaticInitializer = StaticInitializer_299_Pos3dWebViewPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 300: // MineDor.Desktop.Views.PosIslemleri.PosAnaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_300_PosAnaPage;
                        userType.StaticInitializer = StaticInitializer_300_PosAnaPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 301: // MineDor.Desktop.Views.PosIslemleri.PosAnaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_301_PosAnaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 302: // MineDor.Desktop.Views.PosIslemleri.PosBankaFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_302_PosBankaFormPage;
                        userType.StaticInitializer = StaticInitializer_302_PosBankaFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 303: // MineDor.Desktop.Views.PosIslemleri.PosBankaFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_303_PosBankaFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 304: // CommunityToolkit.WinUI.UI.Controls.DataGridCheckBoxColumn
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn"));
                        userType.Activator = Activate_304_DataGridCheckBoxColumn;
                        userType.StaticInitializer = StaticInitializer_304_DataGridCheckBoxColumn;
                        userType.AddMemberName(@"IsThreeState");
                        xamlType = userType;
                    }
                    break;

                case 305: // MineDor.Desktop.Views.PosIslemleri.PosBankaListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_305_PosBankaListePage;
                        userType.StaticInitializer = StaticInitializer_305_PosBankaListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 306: // MineDor.Desktop.Views.PosIslemleri.PosBankaListesiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_306_PosBankaListesiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 307: // MineDor.Desktop.Views.PosIslemleri.PosTahsilatDetayPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_307_PosTahsilatDetayPage;
                        userType.StaticInitializer = StaticInitializer_307_PosTahsilatDetayPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 308: // MineDor.Desktop.Views.PosIslemleri.PosTahsilatDetayViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_308_PosTahsilatDetayViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 309: // MineDor.Desktop.Views.PosIslemleri.PosTahsilatListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_309_PosTahsilatListePage;
                        userType.StaticInitializer = StaticInitializer_309_PosTahsilatListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 310: // MineDor.Desktop.Views.PosIslemleri.PosTahsilatListesiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_310_PosTahsilatListesiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 311: // MineDor.Desktop.Views.Bildirim.PrimDetayPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_311_PrimDetayPage;
                        userType.StaticInitializer = StaticInitializer_311_PrimDetayPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 312: // MineDor.Desktop.Views.Bildirim.PrimDetayViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_312_PrimDetayViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 313: // MineDor.Desktop.Views.Bildirim.PrimHesaplamaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_313_PrimHesaplamaPage;
                        userType.StaticInitializer = StaticInitializer_313_PrimHesaplamaPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 314: // MineDor.Desktop.Views.Bildirim.PrimHesaplamaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_314_PrimHesaplamaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 315: // MineDor.Desktop.Views.Ayarlar2.RolYetkileriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_315_RolYetkileriPage;
                        userType.StaticInitializer = StaticInitializer_315_RolYetkileriPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 316: // MineDor.Desktop.Views.Ayarlar2.RolYetkileriViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_316_RolYetkileriViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 317: // MineDor.Desktop.Views.Tahsilatlar.SanalPosEkranPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_317_SanalPosEkranPage;
                        userType.StaticInitializer = StaticInitializer_317_SanalPosEkranPage;
                        userType.AddMemberName(@"KartGec");
                        userType.AddMemberName(@"Gecilen");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 318: // MineDor.Desktop.Views.Tahsilatlar.KartGecViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_318_KartGecViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 319: // MineDor.Desktop.Views.Tahsilatlar.GecilenKartlarViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_319_GecilenKartlarViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 320: // MineDor.Desktop.Views.Raporlar.SatisAnaliziPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_320_SatisAnaliziPage;
                        userType.StaticInitializer = StaticInitializer_320_SatisAnaliziPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 321: // MineDor.Desktop.Views.Raporlar.SatisAnaliziViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_321_SatisAnaliziViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 322: // MineDor.Desktop.Views.SiparisAksiyonLogPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_322_SiparisAksiyonLogPage;
                        userType.StaticInitializer = StaticInitializer_322_SiparisAksiyonLogPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 323: // MineDor.Desktop.Views.SiparisAksiyonLogViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_323_SiparisAksiyonLogViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 324: // MineDor.Desktop.Views.Raporlar.SirketKasaDefteriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_324_SirketKasaDefteriPage;
                        userType.StaticInitializer = StaticInitializer_324_SirketKasaDefteriPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 325: // MineDor.Desktop.Views.Raporlar.SirketKasaDefteriViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_325_SirketKasaDefteriViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 326: // MineDor.Desktop.Views.Kasa.SirketKasaEkstrePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_326_SirketKasaEkstrePage;
                        userType.StaticInitializer = StaticInitializer_326_SirketKasaEkstrePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.AddMemberName(@"DuzenlemeAcik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 327: // MineDor.Desktop.Views.Kasa.SirketKasaEkstreViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_327_SirketKasaEkstreViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 328: // MineDor.Desktop.Views.Kasa.SirketKasaHareketFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_328_SirketKasaHareketFormPage;
                        userType.StaticInitializer = StaticInitializer_328_SirketKasaHareketFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 329: // MineDor.Desktop.Views.Kasa.SirketKasaHareketFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_329_SirketKasaHareketFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 330: // MineDor.Desktop.Views.Kasa.SirketKasaPersonelFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_330_SirketKasaPersonelFormPage;
                        userType.StaticInitializer = StaticInitializer_330_SirketKasaPersonelFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 331: // MineDor.Desktop.Views.Kasa.SirketKasaPersonelFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_331_SirketKasaPersonelFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 332: // MineDor.Desktop.Views.Kasa.SirketKasaPersonelHareketFormPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_332_SirketKasaPersonelHareketFormPage;
                        userType.StaticInitializer = StaticInitializer_332_SirketKasaPersonelHareketFormPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 333: // MineDor.Desktop.Views.Kasa.SirketKasaPersonelHareketFormViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_333_SirketKasaPersonelHareketFormViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 334: // MineDor.Desktop.Views.SplashPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_334_SplashPage;
                        userType.StaticInitializer = StaticInitializer_334_SplashPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 335: // MineDor.Desktop.Views.SplashViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_335_SplashViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 336: // MineDor.Desktop.Views.Stoklar.StokAcmaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_336_StokAcmaPage;
                        userType.StaticInitializer = StaticInitializer_336_StokAcmaPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 337: // MineDor.Desktop.Views.Stoklar.StokAcmaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_337_StokAcmaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 338: // MineDor.Desktop.Views.Stoklar.StokHareketPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_338_StokHareketPage;
                        userType.StaticInitializer = StaticInitializer_338_StokHareketPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 339: // MineDor.Desktop.Views.Stoklar.StokHareketViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_339_StokHareketViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 340: // MineDor.Desktop.Views.Stoklar.StokListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_340_StokListePage;
                        userType.StaticInitializer = StaticInitializer_340_StokListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 341: // MineDor.Desktop.Views.Stoklar.StokListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_341_StokListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 342: // MineDor.Desktop.Views.Tahsilatlar.TahsilatBaglantiSartiPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_342_TahsilatBaglantiSartiPage;
                        userType.StaticInitializer = StaticInitializer_342_TahsilatBaglantiSartiPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 343: // MineDor.Desktop.Views.Tahsilatlar.TahsilatBaglantiSartiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_343_TahsilatBaglantiSartiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 344: // MineDor.Desktop.Views.MakbuzDetayPage.TahsilatMakbuzDetayPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_344_TahsilatMakbuzDetayPage;
                        userType.StaticInitializer = StaticInitializer_344_TahsilatMakbuzDetayPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 345: // MineDor.Desktop.Views.MakbuzDetayPage.TahsilatMakbuzDetayViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_345_TahsilatMakbuzDetayViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 346: // MineDor.Desktop.Views.Tahsilatlar.TahsilatMakbuzPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_346_TahsilatMakbuzPage;
                        userType.StaticInitializer = StaticInitializer_346_TahsilatMakbuzPage;
                        userType.AddMemberName(@"Kes");
                        userType.AddMemberName(@"Teslim");
                        userType.AddMemberName(@"Bildirim");
                        userType.AddMemberName(@"BildirimYetkisi");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 347: // MineDor.Desktop.Views.Tahsilatlar.TahsilatMakbuzKesViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_347_TahsilatMakbuzKesViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 348: // MineDor.Desktop.Views.Tahsilatlar.TeslimTakibiViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_348_TeslimTakibiViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 349: // MineDor.Desktop.Views.Tahsilatlar.TahsilatBildirimViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_349_TahsilatBildirimViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 350: // MineDor.Desktop.Views.Raporlar.TahsilatRaporuPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_350_TahsilatRaporuPage;
                        userType.StaticInitializer = StaticInitializer_350_TahsilatRaporuPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 351: // MineDor.Desktop.Views.Raporlar.TahsilatRaporuViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_351_TahsilatRaporuViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 352: // MineDor.Desktop.Views.TeklifEkraniPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_352_TeklifEkraniPage;
                        userType.StaticInitializer = StaticInitializer_352_TeklifEkraniPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 353: // MineDor.Desktop.Views.Ekranlar.TeklifKalemleriPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_353_TeklifKalemleriPage;
                        userType.StaticInitializer = StaticInitializer_353_TeklifKalemleriPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 354: // MineDor.Desktop.Views.Ekranlar.TeklifKalemleriViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_354_TeklifKalemleriViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 355: // MineDor.Desktop.Views.TeklifListePage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_355_TeklifListePage;
                        userType.StaticInitializer = StaticInitializer_355_TeklifListePage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 356: // MineDor.Desktop.Views.TeklifListeViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_356_TeklifListeViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 357: // MineDor.Desktop.ViewModels.TeklifKolonDuzeni
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.Activator = Activate_357_TeklifKolonDuzeni;
                        userType.StaticInitializer = StaticInitializer_357_TeklifKolonDuzeni;
                        userType.AddMemberName(@"KodGenislik");
                        userType.AddMemberName(@"AdGenislik");
                        userType.AddMemberName(@"MiktarGenislik");
                        userType.AddMemberName(@"ListeGenislik");
                        userType.AddMemberName(@"FiyatGenislik");
                        userType.AddMemberName(@"Isk1Genislik");
                        userType.AddMemberName(@"Isk2Genislik");
                        userType.AddMemberName(@"Isk3Genislik");
                        userType.AddMemberName(@"ToplamGenislik");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 358: // MineDor.Desktop.Views.TeklifOlusturPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_358_TeklifOlusturPage;
                        userType.StaticInitializer = StaticInitializer_358_TeklifOlusturPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 359: // MineDor.Desktop.Views.TeklifOlusturViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_359_TeklifOlusturViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 360: // MineDor.Desktop.Views.AcikHesap.VadeDetayPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_360_VadeDetayPage;
                        userType.StaticInitializer = StaticInitializer_360_VadeDetayPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 361: // MineDor.Desktop.Views.AcikHesap.VadeDetayViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_361_VadeDetayViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 362: // MineDor.Desktop.Views.VadeOrtalamaCariPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_362_VadeOrtalamaCariPage;
                        userType.StaticInitializer = StaticInitializer_362_VadeOrtalamaCariPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 363: // MineDor.Desktop.Views.VadeOrtalamaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_363_VadeOrtalamaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 364: // MineDor.Desktop.Views.AcikHesap.VadeOrtalamaPlasiyerPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_364_VadeOrtalamaPlasiyerPage;
                        userType.StaticInitializer = StaticInitializer_364_VadeOrtalamaPlasiyerPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 365: // MineDor.Desktop.Views.Raporlar.ValormatikPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_365_ValormatikPage;
                        userType.StaticInitializer = StaticInitializer_365_ValormatikPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 366: // MineDor.Desktop.Views.Raporlar.ValormatikViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_366_ValormatikViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 367: // MineDor.Desktop.Views.Konusmalar.YeniKonusmaPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_367_YeniKonusmaPage;
                        userType.StaticInitializer = StaticInitializer_367_YeniKonusmaPage;
                        userType.AddMemberName(@"ViewModel");
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 368: // MineDor.Desktop.Views.Konusmalar.YeniKonusmaViewModel
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                        userType.StaticInitializer = StaticInitializer_368_YeniKonusmaViewModel;
                        userType.SetIsReturnTypeStub();
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 369: // MineDor.Desktop.Views.YetkiYokPage
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                        userType.Activator = Activate_369_YetkiYokPage;
                        userType.StaticInitializer = StaticInitializer_369_YetkiYokPage;
                        userType.SetIsLocalType();
                        xamlType = userType;
                    }
                    break;

                case 370: // Microsoft.UI.Xaml.Controls.TreeViewNode
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                        userType.Activator = Activate_370_TreeViewNode;
                        userType.StaticInitializer = StaticInitializer_370_TreeViewNode;
                        userType.AddMemberName(@"Children");
                        userType.AddMemberName(@"Content");
                        userType.AddMemberName(@"Depth");
                        userType.AddMemberName(@"HasChildren");
                        userType.AddMemberName(@"HasUnrealizedChildren");
                        userType.AddMemberName(@"IsExpanded");
                        userType.AddMemberName(@"Parent");
                        userType.SetIsBindable();
                        xamlType = userType;
                    }
                    break;

                case 371: // System.Collections.Generic.IList<object>
                    {
                        var userType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, type, null);
                        userType.StaticInitializer = StaticInitializer_371_IList;
                        userType.SetIsReturnTypeStub();
                        userType.CollectionAdd = VectorAdd_371_IList;
                        xamlType = userType;
                    }
                    break;
            }
            return xamlType;
        }

    }
}
