/*
 * Copies values from the page's view model into its controls, one updater per bound path: strings
 * become TextBlock text, two collections become ItemsControl sources, an integer becomes Run text
 * and a command is set on a button. Every updater writes only when its phase argument has bit 0,
 * NOT_PHASED or, for most, DATA_CHANGED set. Updaters for boolean properties write no control
 * themselves; they store an Invoke delegate in the shared PendingFunctionBindings under a fixed
 * key, and the stored helper does the styling or visibility work when it is later run. The
 * EIrsaliye and ApiCokme objects each fan out to their own string updaters and skip all of them
 * when the object is null.
 */
namespace MineDor.Desktop.Views
{
    public sealed partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NabizPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            /// <summary>
            /// Writes the string into the TextBlock held in obj105, and a null string is passed on
            /// unchanged. The mask accepts bit 0, NOT_PHASED or DATA_CHANGED. For example, a phase
            /// value that has only bit 1 set fails the test unless one of the two named flags is
            /// also set, so a later phase pass leaves the text as it was.
            /// </summary>
            private void Update_ViewModel_IadeFiyatlama_BekleyenBelgeMetni(global::System.String obj, int phase)
            {
                // DATA_CHANGED is part of this mask, so a change notification rewrites the text on
                // its own, even outside the first phase.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj105, obj, null);
                }
            }

            /// <summary>
            /// Follows the same pattern as the updater above but targets obj106. The text updaters
            /// in this class differ only in the field they write, so pointing a value at another
            /// TextBlock means changing that one field name.
            /// </summary>
            private void Update_ViewModel_IadeFiyatlama_BekleyenMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj106, obj, null);
                }
            }

            /// <summary>
            /// Sets no control here. It stores the Invoke delegate under its own key in
            /// PendingFunctionBindings, and the green background helper runs when the pending
            /// entries are processed. DATA_CHANGED is not in this mask, so the entry is recorded
            /// only on a bit-0 or unphased pass and not on a change notification alone.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizYesilArka_371857150(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    // The key string and the delegate name share the same suffix. If one is
                    // renamed, the other must be renamed with it, or the entry is stored under a
                    // name that nothing else in this class uses.
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizYesilArka_371857150"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizYesilArka_371857150;
                }
            }

            /// <summary>
            /// Follows the same rule as the green registration: it takes no value and is scheduled
            /// only on bit-0 or unphased passes, here for the amber background helper.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizAmberArka_371857150(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizAmberArka_371857150"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizAmberArka_371857150;
                }
            }

            /// <summary>
            /// Writes obj110 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_IadeFiyatlama_AyFiyatlanmayanMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj110, obj, null);
                }
            }

            /// <summary>
            /// Schedules the amber text helper. Like the other IadeFiyatlama colour entries, it
            /// leaves out DATA_CHANGED, so it is queued only on the first or unphased pass.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizAmberYazi_371857150(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizAmberYazi_371857150"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizAmberYazi_371857150;
                }
            }

            /// <summary>
            /// Writes obj111 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_IadeFiyatlama_AyFiyatlananMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj111, obj, null);
                }
            }

            /// <summary>
            /// Schedules the green text helper under the same bit-0 or NOT_PHASED rule as the green
            /// background entry.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizYesilYazi_371857150(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizYesilYazi_371857150"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizYesilYazi_371857150;
                }
            }

            /// <summary>
            /// Writes obj112 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_IadeFiyatlama_AyBelgeMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj112, obj, null);
                }
            }

            /// <summary>
            /// Writes obj116 under the usual three-flag test, like the two "today" updaters that
            /// follow.
            /// </summary>
            private void Update_ViewModel_IadeFiyatlama_BugunFiyatlanmayanMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj116, obj, null);
                }
            }

            private void Update_ViewModel_IadeFiyatlama_BugunFiyatlananMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj117, obj, null);
                }
            }

            private void Update_ViewModel_IadeFiyatlama_BugunBelgeMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj118, obj, null);
                }
            }

            /// <summary>
            /// Passes each of the EIrsaliye object's nine string members to its own updater, with
            /// the same phase. When obj is null nothing is called, so the nine TextBlocks keep what
            /// they last showed instead of being cleared. The outer phase test repeats the one
            /// inside each child, so a phase that fails it skips reading all nine members of obj.
            /// </summary>
            private void Update_ViewModel_EIrsaliye(global::MineDor.Core.Models.NabizEIrsaliye obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // The nine children write separate fields (obj119 to obj123 and obj128 to
                        // obj131), so changing their order has no effect on what is displayed.
                        Update_ViewModel_EIrsaliye_ModMetni(obj.ModMetni, phase);
                        Update_ViewModel_EIrsaliye_SonGonderimMetni(obj.SonGonderimMetni, phase);
                        Update_ViewModel_EIrsaliye_BarajMetni(obj.BarajMetni, phase);
                        Update_ViewModel_EIrsaliye_SiradakiMetni(obj.SiradakiMetni, phase);
                        Update_ViewModel_EIrsaliye_EnEskiMetni(obj.EnEskiMetni, phase);
                        Update_ViewModel_EIrsaliye_BoslukMetni(obj.BoslukMetni, phase);
                        Update_ViewModel_EIrsaliye_SiraUyumsuzMetni(obj.SiraUyumsuzMetni, phase);
                        Update_ViewModel_EIrsaliye_YasiAsanMetni(obj.YasiAsanMetni, phase);
                        Update_ViewModel_EIrsaliye_BekleyenMetni(obj.BekleyenMetni, phase);
                    }
                }
            }

            /// <summary>
            /// Writes obj119 under the usual three-flag test, like the other EIrsaliye string
            /// children below.
            /// </summary>
            private void Update_ViewModel_EIrsaliye_ModMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj119, obj, null);
                }
            }

            private void Update_ViewModel_EIrsaliye_SonGonderimMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj120, obj, null);
                }
            }

            private void Update_ViewModel_EIrsaliye_BarajMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj121, obj, null);
                }
            }

            private void Update_ViewModel_EIrsaliye_SiradakiMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj122, obj, null);
                }
            }

            private void Update_ViewModel_EIrsaliye_EnEskiMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj123, obj, null);
                }
            }

            /// <summary>
            /// The boolean argument is not read here. Both the warning background and warning text
            /// helpers are scheduled, and they take the current value when their delegates run.
            /// Leaving out either call would leave that element's helper unscheduled for this
            /// change.
            /// </summary>
            private void Update_ViewModel_EIrsaliyeYasSorunu(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_3650352827(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_3650352827(phase);
            }

            /// <summary>
            /// Unlike the IadeFiyatlama colour entries, this mask includes DATA_CHANGED, so a
            /// change to the bound boolean queues the warning helper again.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_3650352827(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizUyariArka_3650352827"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_3650352827;
                }
            }

            /// <summary>
            /// Works like the age-warning updater, but schedules the critical background and
            /// critical text helpers. The boolean value is again not used here.
            /// </summary>
            private void Update_ViewModel_EIrsaliyeHizaSorunu(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_1717785882(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_1717785882(phase);
            }

            /// <summary>
            /// Includes DATA_CHANGED, so the critical background entry is queued again whenever the
            /// bound boolean reports a change.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_1717785882(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizKritikArka_1717785882"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_1717785882;
                }
            }

            /// <summary>
            /// Writes obj128 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_EIrsaliye_BoslukMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj128, obj, null);
                }
            }

            /// <summary>
            /// This is the text half of the critical pair started above. It has the same key suffix
            /// and the same mask.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_1717785882(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_1717785882"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_1717785882;
                }
            }

            private void Update_ViewModel_EIrsaliye_SiraUyumsuzMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj129, obj, null);
                }
            }

            private void Update_ViewModel_EIrsaliye_YasiAsanMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj130, obj, null);
                }
            }

            /// <summary>
            /// This is the text half of the EIrsaliye warning pair. Its suffix 3650352827 keeps it
            /// apart from the API warning entries that end in 4003547537, so both pairs can be
            /// pending at the same time.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_3650352827(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_3650352827"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_3650352827;
                }
            }

            private void Update_ViewModel_EIrsaliye_BekleyenMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj131, obj, null);
                }
            }

            /// <summary>
            /// Schedules a single visibility helper. Seven BoolToVisibility entries appear in this
            /// class, and each has its own numeric suffix, so each one is a separate key and a
            /// separate pending entry.
            /// </summary>
            private void Update_ViewModel_ApiSonCokmeVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3711880785(phase);
            }

            /// <summary>
            /// Stores the delegate under the suffix 3711880785. The mask includes DATA_CHANGED, so
            /// a change to the boolean queues a new visibility evaluation.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3711880785(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3711880785"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3711880785;
                }
            }

            /// <summary>
            /// Schedules the BoolToVisibility entry with suffix 1235613879. As with the others, the
            /// boolean argument itself is not passed to it.
            /// </summary>
            private void Update_ViewModel_ApiCokmeYok(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1235613879(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1235613879(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1235613879"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1235613879;
                }
            }

            /// <summary>
            /// Writes obj134 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiSonMakineMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj134, obj, null);
                }
            }

            /// <summary>
            /// Schedules the BoolToVisibility entry with suffix 1790750179.
            /// </summary>
            private void Update_ViewModel_ApiSonMakineVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1790750179(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1790750179(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1790750179"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1790750179;
                }
            }

            /// <summary>
            /// Passes each of the ApiCokme object's six string members to its own updater with the
            /// same phase. A null object skips all six, so obj135, obj137, obj140 and obj144 to
            /// obj146 keep their earlier text.
            /// </summary>
            private void Update_ViewModel_ApiCokme(global::MineDor.Core.Models.NabizApiCokme obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // Each child runs its own phase test again. A child called from somewhere
                        // else with a different phase is still filtered on its own.
                        Update_ViewModel_ApiCokme_Uyari(obj.Uyari, phase);
                        Update_ViewModel_ApiCokme_KayitlarBaslik(obj.KayitlarBaslik, phase);
                        Update_ViewModel_ApiCokme_SonCokmeSebep(obj.SonCokmeSebep, phase);
                        Update_ViewModel_ApiCokme_MakineKapanmasiMetni(obj.MakineKapanmasiMetni, phase);
                        Update_ViewModel_ApiCokme_Son30GunMetni(obj.Son30GunMetni, phase);
                        Update_ViewModel_ApiCokme_Son7GunMetni(obj.Son7GunMetni, phase);
                    }
                }
            }

            /// <summary>
            /// Writes obj135 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiCokme_Uyari(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj135, obj, null);
                }
            }

            /// <summary>
            /// Schedules the BoolToVisibility entry with suffix 529819614.
            /// </summary>
            private void Update_ViewModel_ApiUyariVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_529819614(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_529819614(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_529819614"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_529819614;
                }
            }

            /// <summary>
            /// Schedules the BoolToVisibility entry with suffix 2384017684.
            /// </summary>
            private void Update_ViewModel_ApiKayitVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2384017684(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2384017684(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2384017684"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2384017684;
                }
            }

            /// <summary>
            /// Writes obj137 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiCokme_KayitlarBaslik(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj137, obj, null);
                }
            }

            /// <summary>
            /// The child-listener update runs before the phase test and outside it. The tracker
            /// therefore switches to the new collection on every call, even when the ItemsSource
            /// write below is skipped. Otherwise, later changes inside the collection could stay
            /// tied to the previous instance.
            /// </summary>
            private void Update_ViewModel_ApiCokmeKayitlari(BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ApiCokmeKayitlari(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Hands the collection itself to obj138 as its ItemsSource, which accepts null
                    // like any other value.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj138, obj, null);
                }
            }

            /// <summary>
            /// Writes obj139 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiSonCokmeMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj139, obj, null);
                }
            }

            /// <summary>
            /// One boolean queues three helpers: a red or amber text entry and the crash background
            /// and crash text entries. All three share the suffix 628574850, and all three are
            /// queued on the same passes.
            /// </summary>
            private void Update_ViewModel_ApiCokme7Var(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_NabizKirmiziAmberYazi_628574850(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizCokmeArka_628574850(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizCokmeYazi_628574850(phase);
            }

            /// <summary>
            /// Includes DATA_CHANGED, like the other crash-related registrations.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizKirmiziAmberYazi_628574850(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizKirmiziAmberYazi_628574850"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizKirmiziAmberYazi_628574850;
                }
            }

            /// <summary>
            /// Writes obj140 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiCokme_SonCokmeSebep(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj140, obj, null);
                }
            }

            /// <summary>
            /// Schedules the BoolToVisibility entry with suffix 900021794.
            /// </summary>
            private void Update_ViewModel_ApiSonCokmeSebepVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_900021794(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_900021794(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_900021794"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_900021794;
                }
            }

            /// <summary>
            /// This is the background member of the 628574850 group. It is queued alongside the two
            /// text entries.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizCokmeArka_628574850(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizCokmeArka_628574850"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizCokmeArka_628574850;
                }
            }

            /// <summary>
            /// Schedules the positive background and positive text helpers as one pair, each under
            /// the suffix 3672094964. The boolean itself is left for the helpers to read.
            /// </summary>
            private void Update_ViewModel_ApiCokme30Yok(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3672094964(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3672094964(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3672094964(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3672094964"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizOlumluArka_3672094964;
                }
            }

            /// <summary>
            /// Schedules the warning background and warning text helpers with suffix 4003547537.
            /// These keys differ from the EIrsaliye warning keys, so one does not replace the other
            /// in PendingFunctionBindings.
            /// </summary>
            private void Update_ViewModel_ApiMakineVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_4003547537(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_4003547537(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_4003547537(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizUyariArka_4003547537"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariArka_4003547537;
                }
            }

            /// <summary>
            /// Writes obj144 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiCokme_MakineKapanmasiMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj144, obj, null);
                }
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_4003547537(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_4003547537"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizUyariYazi_4003547537;
                }
            }

            /// <summary>
            /// Writes obj145 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiCokme_Son30GunMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj145, obj, null);
                }
            }

            /// <summary>
            /// This is the text half of the positive pair. It is queued on the same passes as its
            /// background entry.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3672094964(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3672094964"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizOlumluYazi_3672094964;
                }
            }

            private void Update_ViewModel_ApiCokme_Son7GunMetni(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj146, obj, null);
                }
            }

            /// <summary>
            /// Completes the 628574850 group with the crash text helper.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizCokmeYazi_628574850(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizCokmeYazi_628574850"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizCokmeYazi_628574850;
                }
            }

            /// <summary>
            /// Writes obj147 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_ApiCokmeAltYazi(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj147, obj, null);
                }
            }

            /// <summary>
            /// Writes obj148 under the usual three-flag test. The number arrives already as a
            /// string, so no formatting happens here.
            /// </summary>
            private void Update_ViewModel_BugunHataSayisi(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj148, obj, null);
                }
            }

            /// <summary>
            /// Schedules only the KarRengi helper with suffix 591576487. The error count text
            /// itself is written separately, by the BugunHataSayisi updater.
            /// </summary>
            private void Update_ViewModel_BugunHataVar(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_KarRengi_591576487(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_KarRengi_591576487(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_KarRengi_591576487"] = Invoke_MineDor_Desktop_XamlHelpers_M_KarRengi_591576487;
                }
            }

            /// <summary>
            /// Writes obj149 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_BugunToplamCagri(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj149, obj, null);
                }
            }

            /// <summary>
            /// Writes obj150 under the usual three-flag test.
            /// </summary>
            private void Update_ViewModel_BugunAktifKullanici(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj150, obj, null);
                }
            }

            /// <summary>
            /// Schedules the BoolToVisibility entry with suffix 3293843925, which is the last of
            /// the seven visibility keys.
            /// </summary>
            private void Update_ViewModel_OnlineKullanicilarBos(global::System.Boolean obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293843925(phase);
            }

            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293843925(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293843925"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3293843925;
                }
            }

            /// <summary>
            /// Follows the same order as the crash-record list: listeners are updated on every
            /// call, and then obj152's ItemsSource is set only when the phase test passes.
            /// </summary>
            private void Update_ViewModel_OnlineKullanicilar(BulkObservableCollection<global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_OnlineKullanicilar(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj152, obj, null);
                }
            }

            /// <summary>
            /// Unlike the string updaters, this one formats an integer for a Run inside text rather
            /// than a whole TextBlock.
            /// </summary>
            private void Update_ViewModel_OnlineSayi(global::System.Int32 obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // ToString uses the current culture, so 12 becomes "12" and 0 becomes "0". The
                    // Run therefore always shows a number and is never empty.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(obj153, obj.ToString(), null);
                }
            }

            /// <summary>
            /// DATA_CHANGED is not in this mask. The button's command in obj156 is set on bit-0 or
            /// unphased passes, and a change notification alone does not replace it.
            /// </summary>
            private void Update_ViewModel_ElleYenileCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj156, obj, null);
                }
            }

            /// <summary>
            /// Writes obj157 under the usual three-flag test, so the time text refreshes on every
            /// change notification.
            /// </summary>
            private void Update_ViewModel_SonGuncellemeText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj157, obj, null);
                }
            }

        }
    }
}
