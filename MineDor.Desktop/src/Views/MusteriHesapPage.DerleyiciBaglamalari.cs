/*
 * Pushes data from account objects into the controls of MusteriHesapPage's item templates, with
 * one bindings class per template: PortalHesapGrMerkezDto rows, PortalHesapCariDto rows and
 * PortalHesapSatiri view-model rows. Connect first stores each template element under its
 * connection id. The data root then arrives either through the root element's DataContextChanged
 * event or through ProcessBindings when a list container fills the item, and phase-0 processing
 * unhooks that event so the container alone drives later updates. Update_ writes text and Tag
 * values straight into controls and registers Boolean-to-Visibility conversions by name in
 * PendingFunctionBindings, and the Invoke_ methods that perform those conversions read the root
 * through TryGet_ helpers. Every write is gated by a phase bitmask, so full updates and phase 0
 * apply values and later list phases do not.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Net.Http;
using global::System.Text.Json;
using global::System.Text.Json.Serialization;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Automation;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Controls.Primitives;
using global::Microsoft.UI.Xaml.Data;
using global::Microsoft.UI.Xaml.Input;
using global::Microsoft.UI.Xaml.Interop;
using global::Microsoft.UI.Xaml.Markup;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Media.Animation;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
namespace MineDor.Desktop.Views
{
    public sealed partial class MusteriHesapPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Services.IGeriIsteyenSayfa {
        private partial class MusteriHesapPage_obj26_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            /// <summary>
            /// Copies each displayed field of a PortalHesapGrMerkezDto into its controls for one
            /// update pass. The mask -2147483647 is 0x80000001, so it passes for a full update
            /// (NOT_PHASED, 0x80000000) and for list phase 0 (1 &lt;&lt; 0 = 1, and 1 &amp;
            /// 0x80000001 = 1). It fails for phase 1 (1 &lt;&lt; 1 = 2, and 2 &amp; 0x80000001 =
            /// 0), so that pass writes nothing here.
            /// </summary>
            private void Update_(global::MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto obj, int phase)
            {
                // Field pushes need a non-null item. With null, the text blocks keep whatever they
                // showed before.
                if ((null != obj) && ((phase & (-2147483647))) != 0)
                {
                    this.Update_SrmrkKodu(obj.SrmrkKodu, phase);
                    this.Update_AciklamaMetni(obj.AciklamaMetni, phase);
                    this.Update_Sorunlu(obj.Sorunlu, phase);
                    this.Update_KovaKimligi(obj.KovaKimligi, phase);
                    this.Update_RozetKritik(obj.RozetKritik, phase);
                    this.Update_RozetMetni(obj.RozetMetni, phase);
                }
                // This check has no null test, so a null item sets obj27's Tag to null while the
                // text blocks keep their old values.
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj27, obj, null);
                }
                // The three function bindings are re-registered on every pass whatever obj is, and
                // CompleteUpdate then receives the same phase value.
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_3752543144(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_3752543144(phase);
                this.CompleteUpdate(phase);
            }
            /// <summary>
            /// SrmrkKodu goes into obj28's Text, under the same full-or-phase-0 mask as every other
            /// field here.
            /// </summary>
            private void Update_SrmrkKodu(global::System.String obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj28, obj, null);
                }
            }
            /// <summary>
            /// AciklamaMetni becomes the Text of obj29.
            /// </summary>
            private void Update_AciklamaMetni(global::System.String obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj29, obj, null);
                }
            }
            /// <summary>
            /// The Boolean argument is not read. Sorunlu feeds a function binding, so this only
            /// re-registers the BoolToVisibility invoker instead of writing to a control directly.
            /// </summary>
            private void Update_Sorunlu(global::System.Boolean obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158(phase);
            }
            /// <summary>
            /// Registers the invoker under its fixed name in PendingFunctionBindings. Because the
            /// dictionary is keyed by that name, registering again in the same pass replaces the
            /// entry rather than adding another one.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158(int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158"] = this.Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158;
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158"] = this.Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3391812158;
                }
            }
            /// <summary>
            /// KovaKimligi is shown in obj30's Text.
            /// </summary>
            private void Update_KovaKimligi(global::System.String obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj30, obj, null);
                }
            }
            /// <summary>
            /// RozetKritik drives two function bindings, a background one and a text one, so both
            /// invokers are re-registered together whenever this field is pushed.
            /// </summary>
            private void Update_RozetKritik(global::System.Boolean obj, int phase)
            {
                this.Update_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_3752543144(phase);
                this.Update_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_3752543144(phase);
            }
            /// <summary>
            /// Queues the NabizKritikArka invoker, and only on full or phase-0 passes. On any later
            /// phase nothing is registered.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_3752543144(int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizKritikArka_3752543144"] = this.Invoke_MineDor_Desktop_XamlHelpers_M_NabizKritikArka_3752543144;
                }
            }
            /// <summary>
            /// RozetMetni becomes the Text of obj32.
            /// </summary>
            private void Update_RozetMetni(global::System.String obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj32, obj, null);
                }
            }
            /// <summary>
            /// Queues the NabizKritikYazi invoker under the same mask and keying rule as the
            /// background one.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_3752543144(int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_3752543144"] = this.Invoke_MineDor_Desktop_XamlHelpers_M_NabizKritikYazi_3752543144;
                }
            }
            /// <summary>
            /// Holds the bindings object only through a WeakReference, so this tracker by itself
            /// does not keep the bindings, or the controls they reference, alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class MusteriHesapPage_obj26_BindingsTracking
            {
                private global::System.WeakReference<MusteriHesapPage.MusteriHesapPage_obj26_Bindings> weakRefToBindingObj;
                public MusteriHesapPage_obj26_BindingsTracking(MusteriHesapPage.MusteriHesapPage_obj26_Bindings obj)
                {
                    // The reference is taken at construction time and is never replaced with a new
                    // target; it can only be cleared.
                    this.weakRefToBindingObj = new global::System.WeakReference<MusteriHesapPage.MusteriHesapPage_obj26_Bindings>(obj);
                }
                /// <summary>
                /// Returns the bindings object while it is still alive. Once the target has been
                /// collected, it drops the weak reference, calls ReleaseAllListeners, and returns
                /// null on every later call without checking again.
                /// </summary>
                public MusteriHesapPage.MusteriHesapPage_obj26_Bindings TryGetBindingObject()
                {
                    MusteriHesapPage.MusteriHesapPage_obj26_Bindings bindings = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            // Clearing the field first means later calls skip both TryGetTarget
                            // and the release step, so the release runs once at most.
                            this.weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
                public void ReleaseAllListeners()
                {
                }
            }
            /// <summary>
            /// Signature shared by the invokers stored in PendingFunctionBindings. Each takes the
            /// phase bitmask and applies its own mask to it.
            /// </summary>
            private delegate void InvokeFunctionDelegate(global::System.Int32 phase);
        }
        /// <summary>
        /// Binds a PortalHesapCariDto to a template with a Grid root (id 41) and two text blocks
        /// (ids 42 and 43) that show CariKod and CariUnvan. This class keeps no function-binding
        /// queue and no tracking object.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private class MusteriHesapPage_obj41_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            /// <summary>
            /// Holds the last non-null data object. Update pushes from this field, and SetDataRoot
            /// never sets it back to null.
            /// </summary>
            private global::MineDor.Api.Client.Dtos.PortalHesapCariDto dataRoot;
            /// <summary>
            /// Set by phase-0 processing or by a full Update. While it is true, Initialize does
            /// nothing.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// NOT_PHASED is 0x80000000, the sign bit. It marks a full update, which every
            /// 0x80000001 mask in this class accepts.
            /// </summary>
            private const int NOT_PHASED = (int)(-2147483648);
            private const int DATA_CHANGED = (int)(0x40000000);
            /// <summary>
            /// Guards the one-time removal of the DataContextChanged handler in ProcessBindings.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The root Grid is held weakly, which is why ProcessBindings checks that its Target is
            /// still a Grid before using it.
            /// </summary>
            private global::System.WeakReference obj41;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj42;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj43;
            public MusteriHesapPage_obj41_Bindings()
            {
            }
            /// <summary>
            /// Stores each element the template hands over by connection id. Unknown ids fall to
            /// default and are ignored. Only id 41, the root, is wrapped in a WeakReference.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 41:
                        this.obj41 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 42:
                        this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 43:
                        this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// Path used while the template is not driven by a list container. A non-null new
            /// DataContext becomes the root and triggers a full update, while a null one leaves the
            /// controls as they are.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Adapter for the container-content-changing event. It forwards the item, index and
            /// phase and returns the next phase wanted, which the overload always sets to -1, so no
            /// further phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                this.ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                this.Recycle();
            }
            /// <summary>
            /// At phase 0, sets the data root, unhooks DataContextChanged once so the list
            /// container drives updates, and marks the bindings initialized. The item is then
            /// pushed with mask 1 &lt;&lt; phase: phase 0 gives 1 and updates both text blocks,
            /// while phase 2 gives 4, matches no mask and writes nothing.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                    if (phase == 0)
                    {
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        // Runs once per bindings object. If the Grid has already been collected,
                        // the flag is still set and there is nothing to unhook.
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            if (this.obj41.Target is global::Microsoft.UI.Xaml.Controls.Grid element0)
                            {
                                element0.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                    }
                    // Pushes the item passed in rather than dataRoot, so on later phases the
                    // argument is what gets checked against the mask.
                    this.Update_(global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.PortalHesapCariDto>(item), 1 << (int)phase);
            }
            public void Recycle()
            {
            }
            // IMusteriHesapPage_Bindings
            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Pushes dataRoot with NOT_PHASED, which passes the 0x80000001 masks, and then marks
            /// the bindings initialized. With a null root, Update_ writes nothing but initialized
            /// still becomes true.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            public void StopTracking()
            {
            }
            /// <summary>
            /// Every id raises an ArgumentException, because this template declares no elements
            /// that load on demand.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Accepts any non-null object, casts it to PortalHesapCariDto and returns true. Null
            /// returns false and keeps the old root, which makes DataContextChangedHandler skip its
            /// update.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Api.Client.Dtos.PortalHesapCariDto>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Writes nothing when the item is null or the phase fails the mask. Unlike the
            /// group-centre template, this class sets no Tag.
            /// </summary>
            private void Update_(global::MineDor.Api.Client.Dtos.PortalHesapCariDto obj, int phase)
            {
                if ((null != obj) && ((phase & (-2147483647))) != 0)
                {
                    this.Update_CariKod(obj.CariKod, phase);
                    this.Update_CariUnvan(obj.CariUnvan, phase);
                }
            }
            /// <summary>
            /// CariKod becomes obj42's Text.
            /// </summary>
            private void Update_CariKod(global::System.String obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj42, obj, null);
                }
            }
            /// <summary>
            /// CariUnvan becomes obj43's Text.
            /// </summary>
            private void Update_CariUnvan(global::System.String obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj43, obj, null);
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class MusteriHesapPage_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, MusteriHesapPage.IMusteriHesapPage_Bindings
        {
            /// <summary>
            /// Root object for the account-row template: a PortalHesapSatiri view model whose
            /// Boolean properties, read through the TryGet_ helpers, drive the Visibility of the
            /// row's panels and buttons.
            /// </summary>
            private global::MineDor.Desktop.ViewModels.PortalHesapSatiri dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (int)(-2147483648);
            private const int DATA_CHANGED = (int)(0x40000000);
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The Border root (id 3) is held weakly so its DataContextChanged handler can be
            /// removed if the Border still exists. The other elements are held strongly for as long
            /// as the bindings object lives.
            /// </summary>
            private global::System.WeakReference obj3;
            private global::Microsoft.UI.Xaml.Controls.Button obj4;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj5;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj6;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj7;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj8;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj9;
            private global::Microsoft.UI.Xaml.Controls.Button obj10;
            private global::Microsoft.UI.Xaml.Controls.Button obj11;
            private global::Microsoft.UI.Xaml.Controls.Button obj12;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj13;
            private global::Microsoft.UI.Xaml.Controls.Button obj14;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj15;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj16;
            private global::Microsoft.UI.Xaml.Controls.Button obj22;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj23;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj24;
            private global::Microsoft.UI.Xaml.Controls.Button obj33;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj34;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj35;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj36;
            private global::Microsoft.UI.Xaml.Controls.Button obj37;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj38;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj39;
            private global::Microsoft.UI.Xaml.Controls.Button obj44;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj45;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj46;
            private global::Microsoft.UI.Xaml.Controls.Border obj47;
            private global::Microsoft.UI.Xaml.Controls.Border obj48;
            private global::Microsoft.UI.Xaml.Controls.Border obj49;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj50;
            /// <summary>
            /// Created in the constructor with a back-reference to this object. Its
            /// ReleaseAllListeners is called on Recycle, on StopTracking and on every SetDataRoot.
            /// </summary>
            private MusteriHesapPage_obj3_BindingsTracking bindingsTracking;
            /// <summary>
            /// Invokers queued by name for a later pass. Keying by name means that queuing the same
            /// function again replaces its entry instead of adding a second one.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, MusteriHesapPage_obj3_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, MusteriHesapPage_obj3_Bindings.InvokeFunctionDelegate>();
            public MusteriHesapPage_obj3_Bindings()
            {
                this.bindingsTracking = new MusteriHesapPage_obj3_BindingsTracking(this);
            }
            /// <summary>
            /// Each listed connection id maps to exactly one field. Any id not listed falls to
            /// default and is ignored. Only id 3, the root Border, is stored weakly.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 3:
                        this.obj3 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target));
                        break;
                    case 4:
                        this.obj4 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 5:
                        this.obj5 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 6:
                        this.obj6 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 7:
                        this.obj7 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 8:
                        this.obj8 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 9:
                        this.obj9 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 10:
                        this.obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 11:
                        this.obj11 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 12:
                        this.obj12 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 13:
                        this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 14:
                        this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 15:
                        this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 16:
                        this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 22:
                        this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 23:
                        this.obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 24:
                        this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 33:
                        this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 34:
                        this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                        break;
                    case 35:
                        this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 36:
                        this.obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 37:
                        this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 38:
                        this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 39:
                        this.obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                        break;
                    case 44:
                        this.obj44 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 45:
                        this.obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 46:
                        this.obj46 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 47:
                        this.obj47 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 48:
                        this.obj48 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 49:
                        this.obj49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 50:
                        this.obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// A non-null DataContext becomes the root and triggers a full update. A null one only
            /// releases tracking inside SetDataRoot and leaves the controls unchanged.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Forwards the container event to the overload below and returns its nextPhase, which
            /// is always -1.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                this.ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                this.Recycle();
            }
            /// <summary>
            /// Follows the same phase rules as the cari template, but here the DataContextChanged
            /// handler is removed from the Border root. At phase 0 the root is set, at most once
            /// the handler is unhooked, and then the item goes to Update_ with mask 1 &lt;&lt;
            /// phase.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                    if (phase == 0)
                    {
                        nextPhase = -1;
                        this.SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            // If the weak Border has already been collected, the flag stays set
                            // and the handler removal is skipped.
                            if (this.obj3.Target is global::Microsoft.UI.Xaml.Controls.Border element0)
                            {
                                element0.DataContextChanged -= this.DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                    }
                    this.Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.PortalHesapSatiri>(item), 1 << (int)phase);
            }
            /// <summary>
            /// Recycling only releases listeners. dataRoot and initialized are left as they are
            /// until the next phase-0 pass overwrites them.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }
            // IMusteriHesapPage_Bindings
            public void Initialize()
            {
                // A full update runs here only when no phase-0 pass or earlier Update has already
                // marked the bindings initialized.
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            /// <summary>
            /// Releases listeners and clears initialized, so the next Initialize performs a full
            /// Update again.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Any id raises an ArgumentException, because no element in this row is loaded on
                // demand.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Tracking on the old root is released first, even when null is passed and false is
            /// returned. In that case dataRoot keeps the previous view model.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.PortalHesapSatiri>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Reads DetayGoster from the root. With a null root it outputs false and returns
            /// false, so the caller returns early and leaves the control untouched instead of
            /// hiding it.
            /// </summary>
            private bool TryGet_DetayGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.DetayGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// Always succeeds and hands back dataRoot, which may be null. Each property reader
            /// above and below performs its own null check.
            /// </summary>
            private bool TryGet_(out global::MineDor.Desktop.ViewModels.PortalHesapSatiri val)
            {
                val = this.dataRoot;
                return true;
            }
            /// <summary>
            /// GrHesabiMi is read with the same null rule and feeds obj6's Visibility.
            /// </summary>
            private bool TryGet_GrHesabiMi(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.GrHesabiMi;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// VknBolumuGoster is read with the same null rule and feeds obj7's Visibility.
            /// </summary>
            private bool TryGet_VknBolumuGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.VknBolumuGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// TavanBolumuGoster is read with the same null rule and feeds obj9's Visibility.
            /// </summary>
            private bool TryGet_TavanBolumuGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.TavanBolumuGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// Aktif is read with the same null rule and feeds the Visibility of both obj10 and
            /// obj11.
            /// </summary>
            private bool TryGet_Aktif(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.Aktif;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// With a null root, each reader from here down returns false together with a default
            /// false value, just like TryGet_DetayGoster.
            /// </summary>
            private bool TryGet_PasifRozetiGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.PasifRozetiGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            private bool TryGet_TavanDuzenleGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.TavanDuzenleGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            private bool TryGet_VknDurumGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.VknDurumGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            private bool TryGet_GrDurumGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.GrDurumGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            private bool TryGet_MerkezAtanmis(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.MerkezAtanmis;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// MerkezUyariGoster follows the same read-or-fail pattern, so a missing root never
            /// reaches the property getter.
            /// </summary>
            private bool TryGet_MerkezUyariGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.MerkezUyariGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            private bool TryGet_CarilerDurumGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.CarilerDurumGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            private bool TryGet_GrMi(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.GrMi;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// EkMerkezRozetiGoster follows the same pattern: a false return means there was no
            /// root, not that the flag was false.
            /// </summary>
            private bool TryGet_EkMerkezRozetiGoster(out global::System.Boolean val)
            {
                global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj;
                if (this.TryGet_(out obj) &&
                    (obj != null))
                {
                    val = obj.EkMerkezRozetiGoster;
                    return true;
                }
                val = default(global::System.Boolean);
                return false;
            }
            /// <summary>
            /// Invoker for DetayGoster. It returns without touching obj5 when there is no root;
            /// otherwise it converts the flag with XamlHelpers.BoolToVisibility and sets obj5. Its
            /// mask -1073741823 is 0xC0000001, so besides full and phase-0 passes it also accepts a
            /// phase value that carries DATA_CHANGED (0x40000000).
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3823263349(int phase)
            {
                bool val_1;
                if (!this.TryGet_DetayGoster(out val_1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility val_0 = MineDor.Desktop.XamlHelpers.BoolToVisibility(val_1);
                // The conversion happens before this check, so when the phase fails the mask the
                // computed Visibility is simply discarded.
                if ((phase & (-1073741823)) != 0)
                {
                    MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj5, val_0);
                }
            }
            /// <summary>
            /// Sets obj6's Visibility from GrHesabiMi, and only on full or phase-0 passes, because
            /// the mask is 0x80000001.
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1533675701(int phase)
            {
                bool val_1;
                if (!this.TryGet_GrHesabiMi(out val_1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility val_0 = MineDor.Desktop.XamlHelpers.BoolToVisibility(val_1);
                if ((phase & (-2147483647)) != 0)
                {
                    MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj6, val_0);
                }
            }
            /// <summary>
            /// Sets obj7's Visibility from VknBolumuGoster. With no root it returns early and
            /// leaves obj7 unchanged.
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2035114375(int phase)
            {
                bool val_1;
                if (!this.TryGet_VknBolumuGoster(out val_1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility val_0 = MineDor.Desktop.XamlHelpers.BoolToVisibility(val_1);
                if ((phase & (-2147483647)) != 0)
                {
                    MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj7, val_0);
                }
            }
            /// <summary>
            /// Sets obj9's Visibility from TavanBolumuGoster under the 0x80000001 mask.
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1092153506(int phase)
            {
                bool val_1;
                if (!this.TryGet_TavanBolumuGoster(out val_1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility val_0 = MineDor.Desktop.XamlHelpers.BoolToVisibility(val_1);
                if ((phase & (-2147483647)) != 0)
                {
                    MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj9, val_0);
                }
            }
            /// <summary>
            /// Aktif sets obj10 and obj11 to the same Visibility in one step, so this binding never
            /// leaves the two buttons showing different states.
            /// </summary>
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_553338777(int phase)
            {
                bool val_1;
                if (!this.TryGet_Aktif(out val_1))
                {
                    return;
                }
                Microsoft.UI.Xaml.Visibility val_0 = MineDor.Desktop.XamlHelpers.BoolToVisibility(val_1);
                if ((phase & (-2147483647)) != 0)
                {
                    MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj10, val_0);
                    MusteriHesapPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj11, val_0);
                }
            }
        }
    }
}
