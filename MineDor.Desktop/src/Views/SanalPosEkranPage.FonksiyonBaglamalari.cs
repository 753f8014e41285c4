/*
 * Pushes the virtual POS page's view-model values into its XAML elements through the nested
 * bindings class. Update_ walks the page's Gecilen, KartGec and FormKaydirici objects. Each
 * per-property Update_ method either writes a value straight into an element with
 * XamlBindingSetters or records an Invoke_ method in PendingFunctionBindings under a string key.
 * CompleteUpdate then runs each recorded Invoke_ once, so results of XamlHelpers functions
 * (visibilities, brushes, opacity, border thickness) are applied after the direct values of the
 * same pass. Every step is gated by the phase bitmask: VeriEvresi for values and KomutEvresi for
 * commands.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Sanal POS ekranı: alışveriş özeti, 3D/Non-3D seçimi, kart bilgileri, cari seçimi ve geçilen kartlar listesi.
/// </summary>
public sealed partial class SanalPosEkranPage : Page
{
    private partial class SanalPosEkranPage_obj1_Bindings
    {
        // Değer bağlamaları ve komut bağlamaları için güncelleme evreleri.
        private const int VeriEvresi = -1073741823;
        /// <summary>
        /// As 32-bit patterns, VeriEvresi is 0xC0000001 (bits 31, 30 and 0) and KomutEvresi is
        /// 0x80000001 (bits 31 and 0). A phase with bit 0 or bit 31 set therefore passes both the
        /// value and the command checks. A phase holding only bit 30 passes the value check alone,
        /// and phase 0 passes neither.
        /// </summary>
        private const int KomutEvresi = -2147483647;

        // Cari bulunamadı uyarısı.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3619894775(int phase)
        {
            // Both conditions must hold: TryGet_KartGec_CariBulunamadi must succeed and the phase
            // must carry a value bit. Otherwise obj102 keeps the Visibility it last had.
            if (TryGet_KartGec_CariBulunamadi(out var bulunamadi) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj102, XamlHelpers.BoolToVisibility(bulunamadi));
            }
        }

        // Seçilen cari kutusu ve adım ikonu.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3359653582(int phase)
        {
            if (TryGet_KartGec_CariSecildi(out var secildi) && (phase & VeriEvresi) != 0)
            {
                // The value is converted once and the result is written to two elements, so the
                // box obj103 and the step icon obj125 always receive the same Visibility from this
                // method.
                var gorunurluk = XamlHelpers.BoolToVisibility(secildi);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj103, gorunurluk);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj125, gorunurluk);
            }
        }

        // Cari bakiye satırı.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1264216051(int phase)
        {
            // Same gate as the other Invoke_ methods: a failed TryGet leaves obj104's Visibility
            // untouched rather than resetting it.
            if (TryGet_KartGec_CariBakiyeSatiriVar(out var satirVar) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj104, XamlHelpers.BoolToVisibility(satirVar));
            }
        }

        // Bakiyeyi tutara yaz düğmesi: görünürlük, opaklık, zemin ve kenar.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2644259485(int phase)
        {
            // obj106 is the button targeted by this method and the next three, each setting a
            // different property. Visibility comes from CariBakiyeDugmeVar and opacity from
            // CariBakiyeDugmeAktif. Background and border both come from CariBakiyeDurum.
            if (TryGet_KartGec_CariBakiyeDugmeVar(out var dugmeVar) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj106, XamlHelpers.BoolToVisibility(dugmeVar));
            }
        }

        /// <summary>
        /// Opacity follows a separate view-model value from visibility, so the two can change
        /// independently on the same button.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeDugmeOpakligi_2000873809(int phase)
        {
            if (TryGet_KartGec_CariBakiyeDugmeAktif(out var aktif) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj106, XamlHelpers.BakiyeDugmeOpakligi(aktif));
            }
        }

        /// <summary>
        /// This method and the next read CariBakiyeDurum independently through their own TryGet
        /// call, each writing one brush property of obj106.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeDugmeZemin_1593075949(int phase)
        {
            if (TryGet_KartGec_CariBakiyeDurum(out BakiyeDurumu durum) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Background(obj106, XamlHelpers.BakiyeDugmeZemin(durum), null);
            }
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeDugmeKenar_1593075949(int phase)
        {
            if (TryGet_KartGec_CariBakiyeDurum(out BakiyeDurumu durum) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(obj106, XamlHelpers.BakiyeDugmeKenar(durum), null);
            }
        }

        // Bakiye ipucu metni.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2136912329(int phase)
        {
            // Visibility of the hint element obj107 depends only on CariBakiyeIpucuVar, not on the
            // button's values above.
            if (TryGet_KartGec_CariBakiyeIpucuVar(out var ipucuVar) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj107, XamlHelpers.BoolToVisibility(ipucuVar));
            }
        }

        // Bakiye metni ve ikonu bakiye durumuna göre renklenir.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_1593075949(int phase)
        {
            // The same BakiyeDurumu value also drives the button brushes above, so the text, the
            // icon and the button are all coloured from one state.
            if (TryGet_KartGec_CariBakiyeDurum(out BakiyeDurumu durum) && (phase & VeriEvresi) != 0)
            {
                // One brush instance is computed and assigned to both the TextBlock obj116 and the
                // icon obj117.
                var firca = XamlHelpers.BakiyeBrush(durum);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj116, firca, null);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground(obj117, firca, null);
            }
        }

        // Cari seçim detayı.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_405024467(int phase)
        {
            // The string itself, not a flag, decides the visibility of obj118. Which strings count
            // as shown is left to XamlHelpers.StringToVisibility.
            if (TryGet_KartGec_CariSecimDetay(out string detay) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj118, XamlHelpers.StringToVisibility(detay));
            }
        }

        // Cari alanının hata çerçevesi.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_4225496488(int phase)
        {
            // This method and the next both target Border obj122 from CariVurgu: one sets the
            // brush, the other the thickness.
            if (TryGet_KartGec_CariVurgu(out var vurgu) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderBrush(obj122, XamlHelpers.HataCerceveBrush(vurgu), null);
            }
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_4225496488(int phase)
        {
            if (TryGet_KartGec_CariVurgu(out var vurgu) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj122, XamlHelpers.HataCerceveKalinlik(vurgu));
            }
        }

        // Cari adım göstergesi: zemin, yazı rengi ve numara/ikon geçişi.
        private void Invoke_MineDor_Desktop_XamlHelpers_M_AdimZemin_3359653582(int phase)
        {
            // The step indicator uses three elements driven by CariSecildi: obj123's background
            // here, obj124's foreground and visibility, and obj125's foreground (its visibility is
            // set in the BoolToVisibility_3359653582 method above).
            if (TryGet_KartGec_CariSecildi(out var secildi) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj123, XamlHelpers.AdimZemin(secildi), null);
            }
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_AdimYazi_3359653582(int phase)
        {
            if (TryGet_KartGec_CariSecildi(out var secildi) && (phase & VeriEvresi) != 0)
            {
                // One brush is shared by the step number text obj124 and the icon obj125.
                var firca = XamlHelpers.AdimYazi(secildi);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj124, firca, null);
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground(obj125, firca, null);
            }
        }

        /// <summary>
        /// obj124 takes its Visibility from InverseBoolToVisibility here, while obj125 takes its
        /// Visibility from BoolToVisibility on the same CariSecildi value.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3359653582(int phase)
        {
            if (TryGet_KartGec_CariSecildi(out var secildi) && (phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj124, XamlHelpers.InverseBoolToVisibility(secildi));
            }
        }

        // Bekleyen fonksiyon bağlamalarını tek seferde uygular.
        private void CompleteUpdate(int phase)
        {
            // The dictionary is detached and replaced before any delegate runs. Enumeration then
            // works on the old instance, and anything queued while a delegate runs lands in the
            // new one. Those entries wait for the next CompleteUpdate instead of changing the
            // collection mid-loop.
            var bekleyenler = PendingFunctionBindings;
            PendingFunctionBindings = new Dictionary<string, InvokeFunctionDelegate>();
            // Entries are keyed by function name, so each queued function runs at most once per
            // call however many Update_ methods queued it.
            foreach (var bagla in bekleyenler.Values)
            {
                // The same phase is passed on, and each Invoke_ tests it against VeriEvresi again
                // before writing.
                bagla(phase);
            }
        }

        /// <summary>
        /// Entry point for a full pass over the page. Direct values are written first, then every
        /// function binding is queued, then CompleteUpdate applies them.
        /// </summary>
        private void Update_(SanalPosEkranPage sayfa, int phase)
        {
            // A null page skips only the three sub-object updates. The queueing below and
            // CompleteUpdate still run.
            if (sayfa is not null && (phase & VeriEvresi) != 0)
            {
                Update_Gecilen(sayfa.Gecilen, phase);
                Update_KartGec(sayfa.KartGec, phase);
                Update_FormKaydirici(sayfa.FormKaydirici, phase);
            }

            // Every function binding is queued on each pass, whether or not its source changed.
            // Entries already queued by property-level methods are overwritten under the same key.
            // For example, BoolToVisibility_3837384757 is queued by Update_Gecilen_HataVar and
            // again here, but runs once. Each queue method checks the value bit itself, so a
            // command-only phase queues nothing.
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3837384757(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4161322204(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3564071458(phase);
            Update_MineDor_Desktop_XamlHelpers_M_Not_1358572083(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3051804385(phase);
            Update_MineDor_Desktop_XamlHelpers_M_Uc3dKutuBrush_3978681882(phase);
            Update_MineDor_Desktop_XamlHelpers_M_Uc3dKenarBrush_3978681882(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1756400462(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3194881975(phase);
            Update_MineDor_Desktop_XamlHelpers_M_OdemeAlBrush_1215852679(phase);
            Update_MineDor_Desktop_XamlHelpers_M_Not_2814836958(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2814836958(phase);
            Update_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_1506447483(phase);
            Update_MineDor_Desktop_XamlHelpers_M_NullToVisibility_1506447483(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2445091346(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3056406609(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1953319037(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3016526077(phase);
            Update_MineDor_Desktop_XamlHelpers_M_KartNoGoster_2417976831(phase);
            Update_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_906719763(phase);
            Update_MineDor_Desktop_XamlHelpers_M_KartSemaEtiket_2591487206(phase);
            Update_MineDor_Desktop_XamlHelpers_M_NullToVisibility_906719763(phase);
            Update_MineDor_Desktop_XamlHelpers_M_SktGoster_2927950788(phase);
            Update_MineDor_Desktop_XamlHelpers_M_KartSahibiGoster_2336868590(phase);
            Update_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_812748140(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4164118360(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4139023802(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2642011783(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_552033806(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1101703904(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_1356941152(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_1356941152(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3712741598(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3712741598(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_1659891388(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_1659891388(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2550378052(phase);
            Update_MineDor_Desktop_XamlHelpers_M_AdimZemin_258114141(phase);
            Update_MineDor_Desktop_XamlHelpers_M_AdimYazi_258114141(phase);
            Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_258114141(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_258114141(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3276671587(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3276671587(phase);
            Update_MineDor_Desktop_XamlHelpers_M_AdimZemin_450456427(phase);
            Update_MineDor_Desktop_XamlHelpers_M_AdimYazi_450456427(phase);
            Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_450456427(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_450456427(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_937203790(phase);
            Update_MineDor_Desktop_XamlHelpers_M_CountToVisibility_2212557498(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3619894775(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3359653582(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1264216051(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2644259485(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BakiyeDugmeOpakligi_2000873809(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BakiyeDugmeZemin_1593075949(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BakiyeDugmeKenar_1593075949(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2136912329(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_1593075949(phase);
            Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_405024467(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_4225496488(phase);
            Update_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_4225496488(phase);
            Update_MineDor_Desktop_XamlHelpers_M_AdimZemin_3359653582(phase);
            Update_MineDor_Desktop_XamlHelpers_M_AdimYazi_3359653582(phase);
            Update_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_3359653582(phase);
            // This call must stay last. Every direct value above is then written before the queued
            // functions run, and nothing queued in this pass is left pending.
            CompleteUpdate(phase);
        }

        // Geçilen kartlar listesi: liste, yükleniyor/hata durumu, gün gezintisi ve özet.
        private void Update_Gecilen(GecilenKartlarViewModel gecilen, int phase)
        {
            // Listener tracking is updated before the null check, so it receives a null view model
            // too.
            bindingsTracking.UpdateChildListeners_Gecilen(gecilen);
            if (gecilen is null)
            {
                return;
            }

            // Value and command blocks alternate to keep a fixed property order, and each block
            // tests its own bits. A phase with bit 0 set runs all five blocks; a phase with only
            // bit 30 set runs the value blocks alone.
            if ((phase & VeriEvresi) != 0)
            {
                Update_Gecilen_HataVar(gecilen.HataVar, phase);
                Update_Gecilen_Kartlar(gecilen.Kartlar, phase);
                Update_Gecilen_BosMu(gecilen.BosMu, phase);
                Update_Gecilen_IsLoading(gecilen.IsLoading, phase);
                Update_Gecilen_ErrorMessage(gecilen.ErrorMessage, phase);
            }

            if ((phase & KomutEvresi) != 0)
            {
                Update_Gecilen_OncekiGunCommand(gecilen.OncekiGunCommand, phase);
                Update_Gecilen_SonrakiGunCommand(gecilen.SonrakiGunCommand, phase);
            }

            if ((phase & VeriEvresi) != 0)
            {
                Update_Gecilen_BugunMu(gecilen.BugunMu, phase);
            }

            if ((phase & KomutEvresi) != 0)
            {
                Update_Gecilen_BuguneCommand(gecilen.BuguneCommand, phase);
            }

            if ((phase & VeriEvresi) != 0)
            {
                Update_Gecilen_OzetText(gecilen.OzetText, phase);
                Update_Gecilen_GunText(gecilen.GunText, phase);
            }
        }

        /// <summary>
        /// The bool parameter is not used here; only the function entry is recorded for
        /// CompleteUpdate.
        /// </summary>
        private void Update_Gecilen_HataVar(bool hataVar, int phase) =>
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3837384757(phase);

        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3837384757(int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                // Indexer assignment replaces an existing entry under the same key instead of
                // throwing as Add would, which is what lets the same function be queued
                // repeatedly.
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3837384757"] =
                    Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3837384757;
            }
        }

        private void Update_Gecilen_Kartlar(BulkObservableCollection<GecilenKart> kartlar, int phase)
        {
            // Listeners for the collection are refreshed before ItemsSource is set. Both happen
            // even when kartlar is null, and the null is passed through to obj35.
            bindingsTracking.UpdateChildListeners_Gecilen_Kartlar(kartlar);
            if ((phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj35, kartlar, null);
            }
        }

        /// <summary>
        /// As with HataVar, the value is ignored and only the visibility function is queued.
        /// </summary>
        private void Update_Gecilen_BosMu(bool bosMu, int phase) =>
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4161322204(phase);

        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4161322204(int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4161322204"] =
                    Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4161322204;
            }
        }

        /// <summary>
        /// Two effects from one value: the queued visibility function, and the ProgressRing obj37's
        /// IsActive set directly.
        /// </summary>
        private void Update_Gecilen_IsLoading(bool yukleniyor, int phase)
        {
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3564071458(phase);
            if ((phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_IsActive(obj37, yukleniyor);
            }
        }

        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3564071458(int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3564071458"] =
                    Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3564071458;
            }
        }

        private void Update_Gecilen_ErrorMessage(string hataMesaji, int phase)
        {
            // The error text on obj38 is written whatever HataVar is. Whether it is seen depends
            // on the queued visibility function.
            if ((phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj38, hataMesaji, null);
            }
        }

        /// <summary>
        /// Commands are written only when the phase carries command bits. The previous-day,
        /// next-day and today buttons obj39, obj41 and obj42 each get their own command.
        /// </summary>
        private void Update_Gecilen_OncekiGunCommand(IAsyncRelayCommand komut, int phase)
        {
            if ((phase & KomutEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj39, komut, null);
            }
        }

        private void Update_Gecilen_SonrakiGunCommand(IAsyncRelayCommand komut, int phase)
        {
            if ((phase & KomutEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj41, komut, null);
            }
        }

        /// <summary>
        /// BugunMu only queues the Not function; the value itself is not used here.
        /// </summary>
        private void Update_Gecilen_BugunMu(bool bugunMu, int phase) =>
            Update_MineDor_Desktop_XamlHelpers_M_Not_1358572083(phase);

        private void Update_MineDor_Desktop_XamlHelpers_M_Not_1358572083(int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_Not_1358572083"] =
                    Invoke_MineDor_Desktop_XamlHelpers_M_Not_1358572083;
            }
        }

        private void Update_Gecilen_BuguneCommand(IAsyncRelayCommand komut, int phase)
        {
            if ((phase & KomutEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj42, komut, null);
            }
        }

        private void Update_Gecilen_OzetText(string ozet, int phase)
        {
            // The visibility function is queued here only for a non-null text. Update_ still
            // queues it for every pass, so a null text does not prevent it from running.
            if (ozet != null)
            {
                Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3051804385(phase);
            }

            // Text on obj43 is set even when ozet is null.
            if ((phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj43, ozet, null);
            }
        }

        private void Update_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3051804385(int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_StringToVisibility_3051804385"] =
                    Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3051804385;
            }
        }

        /// <summary>
        /// GunText goes straight to obj44 with no function binding.
        /// </summary>
        private void Update_Gecilen_GunText(string gun, int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj44, gun, null);
            }
        }

        // Kart geçiş formu: 3D/Non-3D, kart bilgileri, özet, tutar ve cari alanları.
        private void Update_KartGec(KartGecViewModel kartGec, int phase)
        {
            // Same pattern as Update_Gecilen: listener tracking first, even for null, then an
            // early return when kartGec is null.
            bindingsTracking.UpdateChildListeners_KartGec(kartGec);
            if (kartGec is null)
            {
                return;
            }

            // Values are written in a fixed order across alternating value and command blocks.
            // Each property method decides whether it writes directly, queues a function, or both.
            if ((phase & VeriEvresi) != 0)
            {
                Update_KartGec_Uc3dKullan(kartGec.Uc3dKullan, phase);
                Update_KartGec_Non3dGorunur(kartGec.Non3dGorunur, phase);
                Update_KartGec_HataVar(kartGec.HataVar, phase);
            }

            // BaslatCommand sits in its own command block between two value blocks.
            if ((phase & KomutEvresi) != 0)
            {
                Update_KartGec_BaslatCommand(kartGec.BaslatCommand, phase);
            }

            if ((phase & VeriEvresi) != 0)
            {
                Update_KartGec_FormGecerli(kartGec.FormGecerli, phase);
                Update_KartGec_IsLoading(kartGec.IsLoading, phase);
            }

            if ((phase & KomutEvresi) != 0)
            {
                Update_KartGec_BilgiMetni(kartGec.BilgiMetni, phase);
            }

            // This value block covers the summary texts, card fields, instalment rows, amount and
            // account fields. Each entry reads one property of kartGec at the time of the call.
            if ((phase & VeriEvresi) != 0)
            {
                Update_KartGec_IslemDurumMetni(kartGec.IslemDurumMetni, phase);
                Update_KartGec_AcquirerLogo(kartGec.AcquirerLogo, phase);
                Update_KartGec_OdemeAlMetni(kartGec.OdemeAlMetni, phase);
                Update_KartGec_DogrulamaHatasi(kartGec.DogrulamaHatasi, phase);
                Update_KartGec_Uc3dAciklama(kartGec.Uc3dAciklama, phase);
                Update_KartGec_Non3dUyariGorunur(kartGec.Non3dUyariGorunur, phase);
                Update_KartGec_OzetAcquirerText(kartGec.OzetAcquirerText, phase);
                Update_KartGec_OzetKomisyonNotu(kartGec.OzetKomisyonNotu, phase);
                Update_KartGec_OzetAylikText(kartGec.OzetAylikText, phase);
                Update_KartGec_OzetCekilecekText(kartGec.OzetCekilecekText, phase);
                Update_KartGec_OzetTaksitText(kartGec.OzetTaksitText, phase);
                Update_KartGec_OzetTutarText(kartGec.OzetTutarText, phase);
                Update_KartGec_OzetCariText(kartGec.OzetCariText, phase);
                Update_KartGec_KartNo(kartGec.KartNo, phase);
                Update_KartGec_SemaLogo(kartGec.SemaLogo, phase);
                Update_KartGec_KartSema(kartGec.KartSema, phase);
                Update_KartGec_Skt(kartGec.Skt, phase);
                Update_KartGec_KartSahibi(kartGec.KartSahibi, phase);
                Update_KartGec_BankaLogo(kartGec.BankaLogo, phase);
                Update_KartGec_OzetBankaText(kartGec.OzetBankaText, phase);
                Update_KartGec_TaksitAcik(kartGec.TaksitAcik, phase);
                Update_KartGec_TaksitSatirlari(kartGec.TaksitSatirlari, phase);
                Update_KartGec_KartNoGecersizUyari(kartGec.KartNoGecersizUyari, phase);
                Update_KartGec_BinBilgi(kartGec.BinBilgi, phase);
                Update_KartGec_SktGecmis(kartGec.SktGecmis, phase);
                Update_KartGec_Cvv(kartGec.Cvv, phase);
                Update_KartGec_CvvHatali(kartGec.CvvHatali, phase);
                Update_KartGec_SktKenarVurgu(kartGec.SktKenarVurgu, phase);
                Update_KartGec_KartNoHatali(kartGec.KartNoHatali, phase);
                Update_KartGec_KartLogoVar(kartGec.KartLogoVar, phase);
                Update_KartGec_KartBilgisiTamam(kartGec.KartBilgisiTamam, phase);
                Update_KartGec_Tutar(kartGec.Tutar, phase);
                Update_KartGec_TutarVurgu(kartGec.TutarVurgu, phase);
                Update_KartGec_TutarGecerli(kartGec.TutarGecerli, phase);
                Update_KartGec_CariYukleniyor(kartGec.CariYukleniyor, phase);
                Update_KartGec_CariOnerileri(kartGec.CariOnerileri, phase);
                Update_KartGec_CariBulunamadi(kartGec.CariBulunamadi, phase);
                Update_KartGec_CariSecildi(kartGec.CariSecildi, phase);
                Update_KartGec_CariBakiyeSatiriVar(kartGec.CariBakiyeSatiriVar, phase);
                Update_KartGec_CariBakiyeEtiket(kartGec.CariBakiyeEtiket, phase);
            }

            // The command that writes the account balance into the amount is assigned only in
            // command phases.
            if ((phase & KomutEvresi) != 0)
            {
                Update_KartGec_CariBakiyesiniTutaraYazCommand(kartGec.CariBakiyesiniTutaraYazCommand, phase);
            }

            if ((phase & VeriEvresi) != 0)
            {
                Update_KartGec_CariBakiyeDugmeVar(kartGec.CariBakiyeDugmeVar, phase);
                Update_KartGec_CariBakiyeDugmeAktif(kartGec.CariBakiyeDugmeAktif, phase);
                // CariBakiyeDurum is the value that the button background, button border and
                // balance brush Invoke_ methods above read through TryGet_KartGec_CariBakiyeDurum.
                Update_KartGec_CariBakiyeDurum(kartGec.CariBakiyeDurum, phase);
                Update_KartGec_CariBakiyeIpucuVar(kartGec.CariBakiyeIpucuVar, phase);
                Update_KartGec_CariBakiyeTutarMetni(kartGec.CariBakiyeTutarMetni, phase);
                Update_KartGec_CariSecimDetay(kartGec.CariSecimDetay, phase);
                Update_KartGec_CariBulunamadiMetni(kartGec.CariBulunamadiMetni, phase);
                Update_KartGec_CariAramaMetni(kartGec.CariAramaMetni, phase);
                // CariVurgu is the value read by the account border brush and thickness methods
                // for obj122.
                Update_KartGec_CariVurgu(kartGec.CariVurgu, phase);
            }
        }

        // 3D kutusu: seçim işareti ve kutu/kenar renkleri.
        private void Update_KartGec_Uc3dKullan(bool uc3dKullan, int phase)
        {
            // Both brush functions are only queued here. They run in CompleteUpdate, after
            // IsChecked on obj58 has already been written below.
            Update_MineDor_Desktop_XamlHelpers_M_Uc3dKutuBrush_3978681882(phase);
            Update_MineDor_Desktop_XamlHelpers_M_Uc3dKenarBrush_3978681882(phase);
            if ((phase & VeriEvresi) != 0)
            {
                // The checked state of obj58 is written directly from uc3dKullan, separately from
                // the box and border brushes.
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj58, uc3dKullan, null);
            }
        }

        private void Update_MineDor_Desktop_XamlHelpers_M_Uc3dKutuBrush_3978681882(int phase)
        {
            if ((phase & VeriEvresi) != 0)
            {
                // Keyed by name like the other queue methods, so repeated queueing from
                // Update_KartGec_Uc3dKullan and Update_ results in one run.
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_Uc3dKutuBrush_3978681882"] =
                    Invoke_MineDor_Desktop_XamlHelpers_M_Uc3dKutuBrush_3978681882;
            }
        }
    }
}
