/*
 * Reads values from the KartGec view model and from the Gecilen source through TryGet accessors,
 * passes each one through a XamlHelpers function, and writes the result onto a numbered UI element
 * field through the page's XamlBindingSetters. Every KartGec accessor here goes through
 * TryGet_KartGec and reports failure with a default value when that call fails or yields a null
 * view model. When a fetch fails the matching Invoke method writes nothing, so the element keeps
 * its last value. Each Invoke method takes a phase mask and writes only when bit 31, bit 30 or bit
 * 0 is set. Several sources drive more than one element or property; for example, KartBilgisiTamam
 * sets obj91's background, obj92's foreground and visibility, and obj93's foreground and
 * visibility.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace MineDor.Desktop.Views;

public sealed partial class SanalPosEkranPage : Page, IComponentConnector
{
    private partial class SanalPosEkranPage_obj1_Bindings : IComponentConnector, ISanalPosEkranPage_Bindings
    {
        /// <summary>
        /// Returns true with TutarVurgu when TryGet_KartGec succeeds and gives back a non-null view
        /// model, and false with val set to false otherwise. The obj96 invokers near the end of
        /// this class both depend on it, one for the border brush and one for the border thickness.
        /// </summary>
        private bool TryGet_KartGec_TutarVurgu(out global::System.Boolean val)
        {
            // The null test is separate from the success flag. If TryGet_KartGec returns true but
            // hands back null, the method still takes the failure path, so no property is ever
            // read from a null reference.
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.TutarVurgu;
                return true;
            }

            // An out parameter must be assigned on every path. Callers here ignore val when the
            // method returns false, so this default never reaches an element.
            val = default;
            return false;
        }

        /// <summary>
        /// TutarGecerli feeds the four invokers with suffix 450456427. Together they set obj97's
        /// background, obj98's text foreground and visibility, and obj99's icon foreground and
        /// visibility.
        /// </summary>
        private bool TryGet_KartGec_TutarGecerli(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.TutarGecerli;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// Feeds only the BoolToVisibility invoker for obj100. A false return leaves obj100's
        /// visibility as it was.
        /// </summary>
        private bool TryGet_KartGec_CariYukleniyor(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariYukleniyor;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// Works in two steps: it fetches the collection first, then reads Count. Unlike its
        /// sibling accessors, it also tests the collection itself for null. If the view model is
        /// present but its CariOnerileri is null, this returns false, and CountToVisibility is
        /// never called for obj101.
        /// </summary>
        private bool TryGet_KartGec_CariOnerileri_Count(out global::System.Int32 val)
        {
            // Example: with the view model present and three suggestions, this returns true with
            // val = 3. With the view model present and a null collection, the collection accessor
            // returns true with null, this check rejects it, and the method returns false with val
            // = 0.
            if (TryGet_KartGec_CariOnerileri(out BulkObservableCollection<global::MineDor.Core.Models.PosCariArama> ptarg) && ptarg is not null)
            {
                val = ptarg.Count;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// Returns true whenever the view model can be reached, even when CariOnerileri itself is
        /// null. The null test on the collection is left to the Count accessor above.
        /// </summary>
        private bool TryGet_KartGec_CariOnerileri(out BulkObservableCollection<global::MineDor.Core.Models.PosCariArama> val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariOnerileri;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// This accessor and the ones down to CariVurgu share one shape: they read a single
        /// property straight off the view model, and they return false with the type's default when
        /// the view model is missing or null.
        /// </summary>
        private bool TryGet_KartGec_CariBulunamadi(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariBulunamadi;
                return true;
            }

            val = default;
            return false;
        }

        private bool TryGet_KartGec_CariSecildi(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariSecildi;
                return true;
            }

            val = default;
            return false;
        }

        private bool TryGet_KartGec_CariBakiyeSatiriVar(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariBakiyeSatiriVar;
                return true;
            }

            val = default;
            return false;
        }

        private bool TryGet_KartGec_CariBakiyeDugmeVar(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariBakiyeDugmeVar;
                return true;
            }

            val = default;
            return false;
        }

        private bool TryGet_KartGec_CariBakiyeDugmeAktif(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariBakiyeDugmeAktif;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// On failure, val is default(BakiyeDurumu). Because the method also returns false in that
        /// case, callers should treat the value as "no reading" rather than as a real state.
        /// </summary>
        private bool TryGet_KartGec_CariBakiyeDurum(out global::MineDor.Core.Models.BakiyeDurumu val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariBakiyeDurum;
                return true;
            }

            val = default;
            return false;
        }

        private bool TryGet_KartGec_CariBakiyeIpucuVar(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariBakiyeIpucuVar;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// This string read can return true while val is null, if the view model's CariSecimDetay
        /// is null. A true return only means the view model was reached. On failure, val is null as
        /// well.
        /// </summary>
        private bool TryGet_KartGec_CariSecimDetay(out global::System.String val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariSecimDetay;
                return true;
            }

            val = default;
            return false;
        }

        private bool TryGet_KartGec_CariVurgu(out global::System.Boolean val)
        {
            if (TryGet_KartGec(out global::MineDor.Desktop.ViewModels.KartGecViewModel ptarg) && ptarg is not null)
            {
                val = ptarg.CariVurgu;
                return true;
            }

            val = default;
            return false;
        }

        /// <summary>
        /// Sets obj34's visibility from the Gecilen HataVar flag. Every invoker below repeats the
        /// same steps: fetch the source, convert it, then write to the target only if the phase
        /// mask allows. If the fetch fails, nothing is written.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3837384757(
            global::System.Int32 phase)
        {
            if (TryGet_Gecilen_HataVar(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                // The mask combines bits 31, 30 and 0. Worked values: phase 1 gives 1 & mask = 1,
                // so the setter runs. Phase 2 gives 0, so it is skipped. Phase int.MinValue equals
                // 1 << 31, so it also runs. Any phase that carries at least one of these bits
                // updates the element.
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj34, __value);
                }
            }
        }

        /// <summary>
        /// Same steps, with Gecilen BosMu setting obj36's visibility. A failed fetch leaves obj36
        /// untouched.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4161322204(
            global::System.Int32 phase)
        {
            if (TryGet_Gecilen_BosMu(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj36, __value);
                }
            }
        }

        /// <summary>
        /// Uses Gecilen IsLoading for obj37. This is a different source from the KartGec IsLoading
        /// flag that drives obj48 and obj49 further down.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3564071458(
            global::System.Int32 phase)
        {
            if (TryGet_Gecilen_IsLoading(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj37, __value);
                }
            }
        }

        /// <summary>
        /// The converter here is XamlHelpers.Not rather than a visibility helper. Its result is
        /// written to obj41's IsEnabled, so this element's enabled state follows BugunMu through
        /// that helper.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_Not_1358572083(
            global::System.Int32 phase)
        {
            if (TryGet_Gecilen_BugunMu(out global::System.Boolean p0))
            {
                global::System.Boolean __value = global::MineDor.Desktop.XamlHelpers.Not(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj41, __value);
                }
            }
        }

        /// <summary>
        /// Gecilen OzetText goes through StringToVisibility onto obj43. How a null or empty string
        /// maps to a Visibility is decided inside that helper, not here.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3051804385(
            global::System.Int32 phase)
        {
            if (TryGet_Gecilen_OzetText(out global::System.String p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj43, __value);
                }
            }
        }

        /// <summary>
        /// Uc3dKullan is fetched separately by this invoker and the next one. Both share suffix
        /// 3978681882: this one sets obj46's Background, and the next sets its BorderBrush.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_Uc3dKutuBrush_3978681882(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_Uc3dKullan(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.Uc3dKutuBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj46, __value, default);
                }
            }
        }

        /// <summary>
        /// Reads the same Uc3dKullan flag as the invoker above but applies Uc3dKenarBrush. When
        /// both run on the same phase, obj46's fill and border are computed from one flag value.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_Uc3dKenarBrush_3978681882(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_Uc3dKullan(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.Uc3dKenarBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderBrush(obj46, __value, default);
                }
            }
        }

        /// <summary>
        /// obj46's visibility comes from a different source, Non3dGorunur. A change to that flag
        /// can therefore show or hide obj46 without touching its brushes, and the reverse is also
        /// true.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1756400462(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_Non3dGorunur(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj46, __value);
                }
            }
        }

        /// <summary>
        /// The KartGec HataVar flag sets obj47's visibility. It is independent of the Gecilen
        /// HataVar used for obj34 above.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3194881975(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_HataVar(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj47, __value);
                }
            }
        }

        /// <summary>
        /// FormGecerli goes through OdemeAlBrush into obj48's Background. obj48 also receives
        /// IsEnabled from the next invoker, so two separate view-model properties control this one
        /// control.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_OdemeAlBrush_1215852679(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_FormGecerli(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.OdemeAlBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_Background(obj48, __value, default);
                }
            }
        }

        /// <summary>
        /// The KartGec IsLoading flag passes through Not and is written to obj48's IsEnabled. A
        /// failed view-model fetch leaves obj48 in whatever enabled state it already had.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_Not_2814836958(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_IsLoading(out global::System.Boolean p0))
            {
                global::System.Boolean __value = global::MineDor.Desktop.XamlHelpers.Not(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj48, __value);
                }
            }
        }

        /// <summary>
        /// The same IsLoading flag goes through BoolToVisibility onto obj49. One property therefore
        /// drives both obj48's enabled state and obj49's visibility, and each invoker fetches it on
        /// its own.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2814836958(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_IsLoading(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj49, __value);
                }
            }
        }

        /// <summary>
        /// AcquirerLogo is an ImageSource passed to NotNullToVisibility for obj53. The next invoker
        /// sends the same logo through NullToVisibility for obj54, so one logo value updates both
        /// elements.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_1506447483(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_AcquirerLogo(out global::Microsoft.UI.Xaml.Media.ImageSource p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.NotNullToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj53, __value);
                }
            }
        }

        /// <summary>
        /// Reads AcquirerLogo again rather than reusing the value from the obj53 invoker. Each
        /// invoker stands alone and can be called on its own.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NullToVisibility_1506447483(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_AcquirerLogo(out global::Microsoft.UI.Xaml.Media.ImageSource p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.NullToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj54, __value);
                }
            }
        }

        /// <summary>
        /// Non3dUyariGorunur sets obj60's visibility. It is a separate property from Non3dGorunur,
        /// which controls obj46.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2445091346(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_Non3dUyariGorunur(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj60, __value);
                }
            }
        }

        /// <summary>
        /// This invoker and the next two map summary strings onto visibilities: OzetAcquirerText
        /// onto obj61, OzetKomisyonNotu onto obj62 and OzetAylikText onto obj63. Each follows its
        /// own string, so any subset of the three can be shown.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3056406609(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_OzetAcquirerText(out global::System.String p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj61, __value);
                }
            }
        }

        /// <summary>
        /// OzetKomisyonNotu sets obj62's visibility through StringToVisibility. A failed fetch
        /// leaves it unchanged.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_1953319037(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_OzetKomisyonNotu(out global::System.String p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj62, __value);
                }
            }
        }

        /// <summary>
        /// OzetAylikText sets obj63's visibility. This is the last of the three summary-line
        /// invokers.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_3016526077(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_OzetAylikText(out global::System.String p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj63, __value);
                }
            }
        }

        /// <summary>
        /// The element's Text receives the output of KartNoGoster, not the raw KartNo string. Any
        /// formatting of the card number shown in obj69 therefore lives in that helper.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_KartNoGoster_2417976831(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartNo(out global::System.String p0))
            {
                global::System.String __value = global::MineDor.Desktop.XamlHelpers.KartNoGoster(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj69, __value, default);
                }
            }
        }

        /// <summary>
        /// One computed Visibility is written to two elements, obj70 and obj90. Both always receive
        /// the same value from the same SemaLogo reading.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_906719763(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_SemaLogo(out global::Microsoft.UI.Xaml.Media.ImageSource p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.NotNullToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj70, __value);
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj90, __value);
                }
            }
        }

        /// <summary>
        /// KartSema goes through KartSemaEtiket into obj71's Text. obj71's visibility, however,
        /// comes from SemaLogo in the invoker after this one.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_KartSemaEtiket_2591487206(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartSema(out global::System.String p0))
            {
                global::System.String __value = global::MineDor.Desktop.XamlHelpers.KartSemaEtiket(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj71, __value, default);
                }
            }
        }

        /// <summary>
        /// Sends SemaLogo through NullToVisibility onto obj71. The same logo drives obj70 and obj90
        /// through NotNullToVisibility above, so all three elements follow one value.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NullToVisibility_906719763(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_SemaLogo(out global::Microsoft.UI.Xaml.Media.ImageSource p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.NullToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj71, __value);
                }
            }
        }

        /// <summary>
        /// Skt goes through SktGoster into obj72's Text. The displayed text is the helper's output
        /// for the raw value.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_SktGoster_2927950788(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_Skt(out global::System.String p0))
            {
                global::System.String __value = global::MineDor.Desktop.XamlHelpers.SktGoster(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj72, __value, default);
                }
            }
        }

        /// <summary>
        /// KartSahibi goes through KartSahibiGoster into obj73's Text.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_KartSahibiGoster_2336868590(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartSahibi(out global::System.String p0))
            {
                global::System.String __value = global::MineDor.Desktop.XamlHelpers.KartSahibiGoster(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj73, __value, default);
                }
            }
        }

        /// <summary>
        /// Works like the SemaLogo invoker: BankaLogo's visibility is written to both obj74 and
        /// obj89 in one step, using the same value.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_NotNullToVisibility_812748140(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_BankaLogo(out global::Microsoft.UI.Xaml.Media.ImageSource p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.NotNullToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj74, __value);
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj89, __value);
                }
            }
        }

        /// <summary>
        /// OzetBankaText sets obj75's visibility through StringToVisibility.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_4164118360(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_OzetBankaText(out global::System.String p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj75, __value);
                }
            }
        }

        /// <summary>
        /// TaksitAcik sets obj77's visibility.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_4139023802(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TaksitAcik(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj77, __value);
                }
            }
        }

        /// <summary>
        /// KartNoGecersizUyari sets obj79's visibility. It is separate from KartNoHatali, which
        /// controls obj87's border further down.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2642011783(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartNoGecersizUyari(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj79, __value);
                }
            }
        }

        /// <summary>
        /// BinBilgi is a string that sets obj80's visibility through StringToVisibility.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_StringToVisibility_552033806(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_BinBilgi(out global::System.String p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.StringToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj80, __value);
                }
            }
        }

        /// <summary>
        /// SktGecmis sets obj81's visibility. It is independent of SktKenarVurgu, which controls
        /// obj85's border.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1101703904(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_SktGecmis(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj81, __value);
                }
            }
        }

        /// <summary>
        /// CvvHatali drives obj83's BorderBrush here and its BorderThickness in the next invoker.
        /// Both HataCerceve helpers receive the same flag.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_1356941152(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_CvvHatali(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.HataCerceveBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderBrush(obj83, __value, default);
                }
            }
        }

        /// <summary>
        /// Writes a Thickness rather than a brush. When this invoker and the one above run for the
        /// same phase, obj83's colour and width come from one CvvHatali reading.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_1356941152(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_CvvHatali(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Thickness __value = global::MineDor.Desktop.XamlHelpers.HataCerceveKalinlik(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj83, __value);
                }
            }
        }

        /// <summary>
        /// SktKenarVurgu controls obj85's border brush, paired with the thickness invoker that
        /// follows.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3712741598(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_SktKenarVurgu(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.HataCerceveBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderBrush(obj85, __value, default);
                }
            }
        }

        /// <summary>
        /// Sets obj85's BorderThickness from the same SktKenarVurgu flag.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3712741598(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_SktKenarVurgu(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Thickness __value = global::MineDor.Desktop.XamlHelpers.HataCerceveKalinlik(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj85, __value);
                }
            }
        }

        /// <summary>
        /// KartNoHatali controls obj87's border brush here and its thickness in the next invoker.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_1659891388(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartNoHatali(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.HataCerceveBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderBrush(obj87, __value, default);
                }
            }
        }

        /// <summary>
        /// Sets obj87's BorderThickness through HataCerceveKalinlik from KartNoHatali.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_1659891388(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartNoHatali(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Thickness __value = global::MineDor.Desktop.XamlHelpers.HataCerceveKalinlik(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj87, __value);
                }
            }
        }

        /// <summary>
        /// KartLogoVar sets obj88's visibility. It is a separate property from the BankaLogo and
        /// SemaLogo images that control obj89 and obj90.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2550378052(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartLogoVar(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj88, __value);
                }
            }
        }

        /// <summary>
        /// KartBilgisiTamam feeds four invokers with suffix 258114141. This one sets obj91's
        /// background through AdimZemin.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_AdimZemin_258114141(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartBilgisiTamam(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.AdimZemin(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj91, __value, default);
                }
            }
        }

        /// <summary>
        /// The same brush is written through two different setters. TextBlock and IconElement each
        /// define their own Foreground property, so obj92 and obj93 need separate setter calls.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_AdimYazi_258114141(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartBilgisiTamam(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.AdimYazi(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj92, __value, default);
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground(obj93, __value, default);
                }
            }
        }

        /// <summary>
        /// obj92's visibility goes through InverseBoolToVisibility, while obj93 in the next invoker
        /// uses BoolToVisibility. The same flag thus reaches the two elements through different
        /// helpers.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_258114141(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartBilgisiTamam(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj92, __value);
                }
            }
        }

        /// <summary>
        /// Sets obj93's visibility from KartBilgisiTamam. It completes the set of four targets
        /// driven by that flag.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_258114141(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_KartBilgisiTamam(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj93, __value);
                }
            }
        }

        /// <summary>
        /// TutarVurgu controls obj96's border brush, matching the CvvHatali, SktKenarVurgu and
        /// KartNoHatali border pairs above.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveBrush_3276671587(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TutarVurgu(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.HataCerceveBrush(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderBrush(obj96, __value, default);
                }
            }
        }

        /// <summary>
        /// Sets obj96's BorderThickness from the same TutarVurgu flag.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_HataCerceveKalinlik_3276671587(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TutarVurgu(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Thickness __value = global::MineDor.Desktop.XamlHelpers.HataCerceveKalinlik(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj96, __value);
                }
            }
        }

        /// <summary>
        /// Follows the same structure as the KartBilgisiTamam group, but reads TutarGecerli:
        /// obj97's background comes from AdimZemin.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_AdimZemin_450456427(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TutarGecerli(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.AdimZemin(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj97, __value, default);
                }
            }
        }

        /// <summary>
        /// Writes the AdimYazi brush to obj98 as a TextBlock and to obj99 as an IconElement, so two
        /// setter calls are needed.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_AdimYazi_450456427(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TutarGecerli(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Media.Brush __value = global::MineDor.Desktop.XamlHelpers.AdimYazi(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj98, __value, default);
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_IconElement_Foreground(obj99, __value, default);
                }
            }
        }

        /// <summary>
        /// Sets obj98's visibility through InverseBoolToVisibility from TutarGecerli.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_InverseBoolToVisibility_450456427(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TutarGecerli(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.InverseBoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj98, __value);
                }
            }
        }

        /// <summary>
        /// Sets obj99's visibility through BoolToVisibility from the same TutarGecerli flag.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_450456427(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_TutarGecerli(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj99, __value);
                }
            }
        }

        /// <summary>
        /// CariYukleniyor sets obj100's visibility. It relies on the accessor defined at the top of
        /// this class.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_937203790(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_CariYukleniyor(out global::System.Boolean p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj100, __value);
                }
            }
        }

        /// <summary>
        /// Takes its integer from the Count accessor. Example: with three suggestions,
        /// CountToVisibility receives 3 and its result is written to obj101. With a null collection
        /// or no view model, the fetch fails and obj101 keeps its previous visibility.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_CountToVisibility_2212557498(
            global::System.Int32 phase)
        {
            if (TryGet_KartGec_CariOnerileri_Count(out global::System.Int32 p0))
            {
                global::Microsoft.UI.Xaml.Visibility __value = global::MineDor.Desktop.XamlHelpers.CountToVisibility(p0);

                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    SanalPosEkranPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj101, __value);
                }
            }
        }
    }
}
