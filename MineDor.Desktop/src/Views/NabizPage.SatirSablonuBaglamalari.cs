/*
 * Fills the rows of the Nabiz page's item templates from their row objects: NabizHataGoruntu for
 * obj3, NabizEndpointGoruntu for obj11 and NabizApiCokmeKaydiGoruntu for obj19. Each binding
 * object keeps a data root and control references, which Connect stores for obj11 and obj19. A
 * refresh runs through Update_, which writes text straight into TextBlocks and queues XamlHelpers
 * brush and visibility calls in PendingFunctionBindings under a fixed string key. CompleteUpdate
 * then runs every queued helper once. An integer phase mask gates every write: NOT_PHASED marks a
 * full refresh, and bit 0 marks the first phase of a list container.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using WinRT;
using MineDor.Desktop.Controls;

#pragma warning disable 0169
#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    public sealed partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class NabizPage_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, NabizPage.INabizPage_Bindings
        {
            // Update methods for each path node used in binding steps.
            private void Update_(global::MineDor.Desktop.ViewModels.NabizHataGoruntu obj, int phase)
            {
                // Row properties are read only when a row exists and the mask holds NOT_PHASED or
                // bit 0. With a null row nothing is written, so obj5, obj7, obj8 and obj9 keep
                // their previous text. The queueing calls below still run, because each one checks
                // the mask on its own.
                if (obj != null && (phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Order among these four calls does not change the outcome. They only set text
                    // or queue helpers, and no helper runs before CompleteUpdate.
                    Update_Method(obj.Method, phase);
                    Update_Route(obj.Route, phase);
                    Update_StatusCode(obj.StatusCode, phase);
                    Update_AdetText(obj.AdetText, phase);
                }
                // These four helpers are queued even when the row is null or Method is null. A key
                // that Update_Method or Update_StatusCode already added is overwritten with the
                // same delegate, so each helper still ends up queued once. For example,
                // Update_Method queues NabizMethodArka and this line sets the same key again,
                // leaving one entry.
                Update_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizStatusArka_1107839345(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizStatusYazi_1107839345(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(phase);
                // This runs after all direct text writes, so the queued brush helpers run last in
                // the pass.
                CompleteUpdate(phase);
            }

            // Update the binding for path: Method
            private void Update_Method(string obj, int phase)
            {
                // A null Method skips queueing here. On the Update_ path the same two helpers are
                // queued again afterwards, so the check only matters when this method is reached
                // some other way.
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(phase);
                    Update_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(phase);
                }
                // The text is still written when Method is null, so obj9 receives the null value.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj9, obj, null);
                }
            }

            /// <summary>
            /// Only records the helper under a fixed key; the Invoke_ method runs later from
            /// CompleteUpdate. Keying by name means several triggers in one pass lead to a single
            /// helper call.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047;
                }
            }

            // Update the binding for path: Route
            private void Update_Route(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj5, obj, null);
                }
            }

            // Update the binding for path: StatusCode
            private void Update_StatusCode(int obj, int phase)
            {
                // StatusCode feeds two helpers, the status background and the status text brush,
                // so both are queued whenever the code is refreshed.
                Update_MineDor_Desktop_XamlHelpers_M_NabizStatusArka_1107839345(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizStatusYazi_1107839345(phase);
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // The int is turned into text with ToString. For example, a StatusCode of 404
                    // sets obj8's Text to "404".
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj8, obj.ToString(), null);
                }
            }

            /// <summary>
            /// Queues NabizStatusArka under its key. If the key is already pending, it is replaced
            /// with the same delegate, so it runs once per CompleteUpdate.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizStatusArka_1107839345(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizStatusArka_1107839345"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizStatusArka_1107839345;
                }
            }

            // Update the binding for path: AdetText
            private void Update_AdetText(string obj, int phase)
            {
                // AdetText goes straight into obj7 with no helper involved.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj7, obj, null);
                }
            }

            /// <summary>
            /// Both status helpers are queued from Update_StatusCode and again from Update_. The
            /// shared key keeps the helper to one call.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizStatusYazi_1107839345(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizStatusYazi_1107839345"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizStatusYazi_1107839345;
                }
            }

            /// <summary>
            /// Like the other queueing methods, it does nothing unless the mask holds NOT_PHASED or
            /// bit 0.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047;
                }
            }
            /// <summary>
            /// Holds only a weak reference to its owning binding object, so the tracker does not
            /// keep that object alive. ReleaseAllListeners has an empty body, so every call to it
            /// returns without effect.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class NabizPage_obj3_BindingsTracking
            {
                /// <summary>
                /// Set in the constructor, and cleared to null by TryGetBindingObject once the
                /// target has been collected.
                /// </summary>
                global::System.WeakReference<NabizPage_obj3_Bindings> weakRefToBindingObj; 

                public NabizPage_obj3_BindingsTracking(NabizPage_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NabizPage_obj3_Bindings>(obj);
                }

                /// <summary>
                /// Returns the owning binding object, or null once it has been collected. After the
                /// first null result the reference is dropped, so later calls return null without
                /// calling TryGetTarget again.
                /// </summary>
                public NabizPage_obj3_Bindings TryGetBindingObject()
                {
                    NabizPage_obj3_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            // This runs only on the call that first finds the target gone. With
                            // the empty body it has no further effect.
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }
                public void ReleaseAllListeners()
                {
                }
            }
            /// <summary>
            /// Shape of every queued helper: it takes the phase mask of the pass that runs it and
            /// uses it to decide whether to write.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private class NabizPage_obj11_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, NabizPage.INabizPage_Bindings
        {
            /// <summary>
            /// The row that all TryGet_ paths read from. It stays null until SetDataRoot receives a
            /// non-null value, and a later null value never clears it.
            /// </summary>
            private global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu dataRoot;
            /// <summary>
            /// True after a full Update or a phase-0 pass, so Initialize skips a second refresh.
            /// StopTracking sets it back to false.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 sets the sign bit, so this equals int.MinValue. A mask from Update
            /// carries only this bit, and every phase check here accepts it.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30. No check in this binding object tests it.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Makes phase 0 detach the StackPanel's DataContextChanged handler only on the first
            /// pass, however often the container is reused.
            /// </summary>
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The template's root StackPanel is held weakly; it is only needed to find the element
            /// for detaching the handler. The other elements below are held with strong references.
            /// </summary>
            private global::System.WeakReference obj11;

            private global::Microsoft.UI.Xaml.Controls.TextBlock obj12;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj13;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj14;
            private global::Microsoft.UI.Xaml.Controls.Border obj15;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj16;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj17;

            /// <summary>
            /// Created in the constructor with a weak link back to this object. Its
            /// ReleaseAllListeners is empty, so SetDataRoot, Recycle and StopTracking gain nothing
            /// from calling it.
            /// </summary>
            private NabizPage_obj11_BindingsTracking bindingsTracking; 

            /// <summary>
            /// Helpers waiting for CompleteUpdate, keyed by name so a helper queued twice in one
            /// pass runs once. CompleteUpdate replaces this dictionary with a new one each time it
            /// runs.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, global::MineDor.Desktop.Views.NabizPage.NabizPage_obj11_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, global::MineDor.Desktop.Views.NabizPage.NabizPage_obj11_Bindings.InvokeFunctionDelegate>();

            /// <summary>
            /// The tracker is built here so every later call that uses bindingsTracking finds it
            /// non-null.
            /// </summary>
            public NabizPage_obj11_Bindings()
            {
                bindingsTracking = new global::MineDor.Desktop.Views.NabizPage.NabizPage_obj11_Bindings.NabizPage_obj11_BindingsTracking(this);
            }
            /// <summary>
            /// Stores each named template element by its connection id, 11 through 17. Any other id
            /// falls to the default case and is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 11:
                        // Only the root is wrapped in a WeakReference. ProcessBindings later reads
                        // it through Target, which can be null by then.
                        obj11 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                        break;
                    case 12:
                        obj12 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 13:
                        obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 14:
                        obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 15:
                        obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    case 16:
                        obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 17:
                        obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Returns null for every id, so no element gets a connector of its own.
                return null;
            }
            // DataContextChanged handler for each phase
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null DataContext leaves the previous root in place and skips the refresh. A
                // non-null one triggers a full NOT_PHASED Update.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            // IDataTemplateComponent

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            /// <summary>
            /// Adapts ContainerContentChanging arguments to the four-argument overload. The result
            /// is always -1, so no later phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 does setup. Any other phase still reaches the Update_ call below.
                switch (phase)
                {
                    case 0:
                        nextPhase = -1;
                        // The bool result is ignored. A null item leaves dataRoot unchanged, but
                        // Update_ below still receives the item itself.
                        SetDataRoot(item);
                        // From the first phase-0 pass on, the list container feeds this template,
                        // so the DataContextChanged handler is removed. Otherwise a context change
                        // would also run a full Update. If the root has already been collected,
                        // the flag is still set and nothing is removed.
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            global::Microsoft.UI.Xaml.Controls.StackPanel element = this.obj11.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                            if (element != null)
                            {
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                }
                // Phase 0 gives mask 1, which passes every 1 << 0 check here. Phase 1 gives mask
                // 2, which fails them all, so nothing is written and CompleteUpdate finds nothing
                // queued.
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu>(item), (1 << (int)phase));
            }

            /// <summary>
            /// ResetTemplate comes here as well. With the tracker's empty release it leaves
            /// dataRoot and every control as they are.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            // IComponentConnector

            public void Initialize()
            {
                // Avoids repeating a refresh that a phase-0 pass or an earlier Update already did.
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Full refresh from the stored root. With dataRoot still null, only helpers are
            /// queued, and their Invoke_ methods return early because the TryGet_ paths fail.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Clearing initialized makes the next Initialize run a full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element in this template can be disconnected, so every id throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns true only for a non-null value. The caller uses that result to decide
            /// whether to refresh.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // The object is converted with WinRT's As rather than a C# cast, so the value
                    // is read as the row type.
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Getting value for path: YavasVurgu
            private bool TryGet_YavasVurgu(out bool val)
            {
                // False when the root is null, so helpers that need YavasVurgu skip their write.
                global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu parentObject;
                if (TryGet_(out parentObject) && parentObject != null)
                {
                    val = parentObject.YavasVurgu;
                    return true;
                }
                val = default(bool);
                return false;
            }

            // Getting value for path:
            private bool TryGet_(out global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu val)
            {
                // Always reports success, even with a null root. Each caller checks parentObject
                // for null itself.
                val = this.dataRoot; 
                return true;
            }

            // Getting value for path: OrtMs
            private bool TryGet_OrtMs(out int val)
            {
                // Same pattern as YavasVurgu: the value is read only when the root is not null,
                // and otherwise the method returns false with 0.
                global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu parentObject;
                if (TryGet_(out parentObject) && parentObject != null)
                {
                    val = parentObject.OrtMs;
                    return true;
                }
                val = default(int);
                return false;
            }

            // Getting value for path: Method
            private bool TryGet_Method(out string val)
            {
                // Returns true with a null string when the row's Method is null. NabizMethodArka
                // and NabizMethodYazi still run in that case.
                global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu parentObject;
                if (TryGet_(out parentObject) && parentObject != null)
                {
                    val = parentObject.Method;
                    return true;
                }
                val = default(string);
                return false;
            }
            // Invoking: XamlHelpers.NabizOrtMsYazi
            private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330(int phase)
            {
                //Evaluate parameters
                bool val_param1;
                // Both arguments must resolve. If either path fails, obj13's Foreground is left as
                // it was, with no default brush applied.
                if (!TryGet_YavasVurgu(out val_param1))
                {
                    return;
                }

                int val_param2;
                if (!TryGet_OrtMs(out val_param2))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Media.Brush val_returnVal = global::MineDor.Desktop.XamlHelpers.NabizOrtMsYazi(val_param1, val_param2);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // obj13 is the same TextBlock whose Text comes from OrtMsText. The helper's
                    // brush sets its colour from YavasVurgu and OrtMs.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(this.obj13, val_returnVal, null);
                }
            }

            // Invoking: XamlHelpers.NabizMethodArka
            private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(int phase)
            {
                //Evaluate parameters
                string val_param1;
                // Fails only when there is no row, so the Border background keeps its last brush
                // in that case.
                if (!TryGet_Method(out val_param1))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Media.Brush val_returnVal = global::MineDor.Desktop.XamlHelpers.NabizMethodArka(val_param1);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // obj15 is the only Border in this template, and it takes its background from
                    // the Method value.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(this.obj15, val_returnVal, null);
                }
            }

            // Invoking: XamlHelpers.NabizMethodYazi
            private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(int phase)
            {
                //Evaluate parameters
                string val_param1;
                // Same guard as NabizMethodArka. The two helpers read the same Method value in one
                // pass.
                if (!TryGet_Method(out val_param1))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Media.Brush val_returnVal = global::MineDor.Desktop.XamlHelpers.NabizMethodYazi(val_param1);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Colours obj17, whose Text is the Method string itself.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(this.obj17, val_returnVal, null);
                }
            }
            /// <summary>
            /// Swaps in a fresh dictionary before running anything. A helper that queues during the
            /// loop then writes into the new dictionary rather than the one being enumerated, and
            /// that new entry waits for the next CompleteUpdate.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                var functionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, global::MineDor.Desktop.Views.NabizPage.NabizPage_obj11_Bindings.InvokeFunctionDelegate>();

                foreach (var binding in functionBindings.Values)
                {
                    binding(phase);
                }
            }
            // Update methods for each path node used in binding steps.
            private void Update_(global::MineDor.Desktop.ViewModels.NabizEndpointGoruntu obj, int phase)
            {
                // With a null row or a mask that fails the check, no text is written. The queueing
                // lines below and CompleteUpdate still run.
                if (obj != null && (phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_CagriText(obj.CagriText, phase);
                    Update_OrtMsText(obj.OrtMsText, phase);
                    Update_YavasVurgu(obj.YavasVurgu, phase);
                    Update_OrtMs(obj.OrtMs, phase);
                    Update_MaxMsText(obj.MaxMsText, phase);
                    Update_Method(obj.Method, phase);
                    Update_Route(obj.Route, phase);
                }
                // Queues the three helpers even if Update_YavasVurgu, Update_OrtMs or
                // Update_Method already did. The dictionary keeps one entry per key.
                Update_MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(phase);
                Update_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(phase);
                CompleteUpdate(phase);
            }

            // Update the binding for path: CagriText
            private void Update_CagriText(string obj, int phase)
            {
                // obj12 receives CagriText as is; a null value is passed through as null.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj12, obj, null);
                }
            }

            // Update the binding for path: OrtMsText
            private void Update_OrtMsText(string obj, int phase)
            {
                // Sets obj13's Text. Its Foreground is set later by NabizOrtMsYazi in
                // CompleteUpdate.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj13, obj, null);
                }
            }

            // Update the binding for path: YavasVurgu
            private void Update_YavasVurgu(bool obj, int phase)
            {
                // The bool value is not used here. A YavasVurgu change only queues NabizOrtMsYazi,
                // which reads the value again through TryGet_YavasVurgu.
                Update_MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330(phase);
            }

            // Update the binding for path: OrtMs
            private void Update_OrtMs(int obj, int phase)
            {
                // OrtMs shares the NabizOrtMsYazi key with YavasVurgu. Refreshing both in one pass
                // leads to a single helper call.
                Update_MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330(phase);
            }

            /// <summary>
            /// Queues NabizOrtMsYazi only when the mask holds NOT_PHASED or bit 0.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizOrtMsYazi_102602330;
                }
            }

            // Update the binding for path: MaxMsText
            private void Update_MaxMsText(string obj, int phase)
            {
                // MaxMsText goes straight into obj14, with no colour helper tied to it.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj14, obj, null);
                }
            }

            // Update the binding for path: Method
            private void Update_Method(string obj, int phase)
            {
                // When Method is null the brush helpers are not queued here, but Update_ queues
                // them anyway in the same pass.
                if (obj != null)
                {
                    Update_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(phase);
                    Update_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // obj17 gets the Method string, and null is passed through unchanged.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj17, obj, null);
                }
            }

            /// <summary>
            /// Same key string as the NabizMethodArka entry used by obj3's binding object, but each
            /// binding object has its own dictionary.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizMethodArka_165496047;
                }
            }

            // Update the binding for path: Route
            private void Update_Route(string obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // obj16 shows Route; nothing else in this template reads Route.
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj16, obj, null);
                }
            }

            /// <summary>
            /// Queued from both Update_Method and Update_; the shared key means one call to
            /// NabizMethodYazi per CompleteUpdate.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047"] = Invoke_MineDor_Desktop_XamlHelpers_M_NabizMethodYazi_165496047;
                }
            }
            /// <summary>
            /// Same weak-reference tracker as obj3's, tied to NabizPage_obj11_Bindings. Its release
            /// method is empty as well.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class NabizPage_obj11_BindingsTracking
            {
                global::System.WeakReference<NabizPage_obj11_Bindings> weakRefToBindingObj; 

                public NabizPage_obj11_BindingsTracking(NabizPage_obj11_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NabizPage_obj11_Bindings>(obj);
                }

                /// <summary>
                /// Returns null for good once the owner is collected, because the weak reference is
                /// cleared at that point.
                /// </summary>
                public NabizPage_obj11_Bindings TryGetBindingObject()
                {
                    NabizPage_obj11_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }
                public void ReleaseAllListeners()
                {
                }
            }
            /// <summary>
            /// Signature of the helpers stored in PendingFunctionBindings; the int is the phase
            /// mask of the pass that runs them.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
        private partial class NabizPage_obj19_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, NabizPage.INabizPage_Bindings
        {
            /// <summary>
            /// The row read here is a NabizApiCokmeKaydiGoruntu. Its Acik flag and the AyrintiVar,
            /// MakineMi and SurumVar flags of its Kayit drive visibility and brushes.
            /// </summary>
            private global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            /// <summary>
            /// The root StackPanel is held weakly for unhooking DataContextChanged in phase 0.
            /// obj20 through obj25 are held with strong references.
            /// </summary>
            private global::System.WeakReference obj19;

            private global::Microsoft.UI.Xaml.Controls.Button obj20;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj21;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj22;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj23;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj24;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj25;

            private NabizPage_obj19_BindingsTracking bindingsTracking; 

            /// <summary>
            /// Pending helper calls for this template, keyed by name so a helper queued more than
            /// once in a pass runs once.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, global::MineDor.Desktop.Views.NabizPage.NabizPage_obj19_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, global::MineDor.Desktop.Views.NabizPage.NabizPage_obj19_Bindings.InvokeFunctionDelegate>();

            public NabizPage_obj19_Bindings()
            {
                bindingsTracking = new global::MineDor.Desktop.Views.NabizPage.NabizPage_obj19_Bindings.NabizPage_obj19_BindingsTracking(this);
            }
            /// <summary>
            /// Stores elements for connection ids 19 through 25. Ids outside that range are
            /// ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 19:
                        obj19 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                        break;
                    case 20:
                        obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 21:
                        obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 22:
                        obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        break;
                    case 23:
                        obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 24:
                        obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    case 25:
                        obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Returns null for every id, so no element here gets a connector of its own.
                return null;
            }
            // DataContextChanged handler for each phase
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Same rule as the endpoint template: only a non-null DataContext replaces the
                // root and triggers a full refresh.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            // IDataTemplateComponent

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // nextPhase is always -1, so the container is never asked for a later phase.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Setup happens only in phase 0, and Update_ runs for every phase with the mask 1
                // << phase.
                switch (phase)
                {
                    case 0:
                        nextPhase = -1;
                        // The result is ignored, so a null item keeps the previous root, and the
                        // detach step below still runs.
                        SetDataRoot(item);
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            // Detaches the handler only on the first phase-0 pass, and only if the
                            // StackPanel is still alive.
                            global::Microsoft.UI.Xaml.Controls.StackPanel element = this.obj19.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                            if (element != null)
                            {
                                element.DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                        break;
                }
                // The mask passed in is 1 for phase 0 and 2 for phase 1.
                // Invoke_BoolToVisibility_3981763726 writes only for masks that hold NOT_PHASED,
                // DATA_CHANGED or bit 0.
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu>(item), (1 << (int)phase));
            }

            public void Recycle()
            {
                // The tracker's release method is empty, so recycling keeps the current root and
                // control references.
                bindingsTracking.ReleaseAllListeners();
            }

            // IComponentConnector

            public void Initialize()
            {
                // Skips the full refresh when a phase-0 pass or an Update has already happened.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // Full refresh from the stored root with the NOT_PHASED mask. initialized is set
                // afterwards, even if Update_ wrote nothing.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Resetting initialized lets the next Initialize refresh again.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here can be disconnected, so any id throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                // The release call has no effect, and a null argument keeps dataRoot as it was.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu>(newDataRoot);
                    return true;
                }
                return false;
            }

            // Getting value for path: Acik
            private bool TryGet_Acik(out bool val)
            {
                // Reads Acik only when a row is present. Without one, obj21's visibility keeps its
                // last value.
                global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu parentObject;
                if (TryGet_(out parentObject) && parentObject != null)
                {
                    val = parentObject.Acik;
                    return true;
                }
                val = default(bool);
                return false;
            }

            // Getting value for path:
            private bool TryGet_(out global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu val)
            {
                // Always succeeds, even with a null root; each caller checks parentObject for null
                // itself.
                val = this.dataRoot; 
                return true;
            }

            // Getting value for path: Kayit.AyrintiVar
            private bool TryGet_Kayit_AyrintiVar(out bool val)
            {
                // Two-step path: the result is false if either the row or its Kayit is null, and
                // the FontIcon's visibility is then left unchanged.
                global::MineDor.Core.Models.NabizApiCokmeKaydi parentObject;
                if (TryGet_Kayit(out parentObject) && parentObject != null)
                {
                    val = parentObject.AyrintiVar;
                    return true;
                }
                val = default(bool);
                return false;
            }

            // Getting value for path: Kayit
            private bool TryGet_Kayit(out global::MineDor.Core.Models.NabizApiCokmeKaydi val)
            {
                // Returns true with a null Kayit when the row has none. The three Kayit readers
                // check for that before reading a flag.
                global::MineDor.Desktop.ViewModels.NabizApiCokmeKaydiGoruntu parentObject;
                if (TryGet_(out parentObject) && parentObject != null)
                {
                    val = parentObject.Kayit;
                    return true;
                }
                val = default(global::MineDor.Core.Models.NabizApiCokmeKaydi);
                return false;
            }

            // Getting value for path: Kayit.MakineMi
            private bool TryGet_Kayit_MakineMi(out bool val)
            {
                // MakineMi picks obj23's brush; without a Kayit the brush is left as it was.
                global::MineDor.Core.Models.NabizApiCokmeKaydi parentObject;
                if (TryGet_Kayit(out parentObject) && parentObject != null)
                {
                    val = parentObject.MakineMi;
                    return true;
                }
                val = default(bool);
                return false;
            }

            // Getting value for path: Kayit.SurumVar
            private bool TryGet_Kayit_SurumVar(out bool val)
            {
                // SurumVar controls obj25's visibility through BoolToVisibility, and without a
                // Kayit obj25 keeps its current visibility.
                global::MineDor.Core.Models.NabizApiCokmeKaydi parentObject;
                if (TryGet_Kayit(out parentObject) && parentObject != null)
                {
                    val = parentObject.SurumVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            // Invoking: XamlHelpers.BoolToVisibility
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3981763726(int phase)
            {
                //Evaluate parameters
                bool val_param1;
                // Acik controls obj21's visibility. This helper's mask check is the only one here
                // that also accepts DATA_CHANGED, so an update carrying only that bit writes this
                // value and no other.
                if (!TryGet_Acik(out val_param1))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Visibility val_returnVal = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(val_param1);

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj21, val_returnVal);
                }
            }

            // Invoking: XamlHelpers.BoolToVisibility
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_778810832(int phase)
            {
                //Evaluate parameters
                bool val_param1;
                // Visibility of the FontIcon obj22 follows Kayit.AyrintiVar.
                if (!TryGet_Kayit_AyrintiVar(out val_param1))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Visibility val_returnVal = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(val_param1);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj22, val_returnVal);
                }
            }

            // Invoking: XamlHelpers.NabizCokmeKaydiYazi
            private void Invoke_MineDor_Desktop_XamlHelpers_M_NabizCokmeKaydiYazi_1976711188(int phase)
            {
                //Evaluate parameters
                bool val_param1;
                // The brush for obj23 depends only on MakineMi. A missing row or Kayit returns
                // before the helper is called.
                if (!TryGet_Kayit_MakineMi(out val_param1))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Media.Brush val_returnVal = global::MineDor.Desktop.XamlHelpers.NabizCokmeKaydiYazi(val_param1);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(this.obj23, val_returnVal, null);
                }
            }

            // Invoking: XamlHelpers.BoolToVisibility
            private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3834053020(int phase)
            {
                //Evaluate parameters
                bool val_param1;
                // Same BoolToVisibility helper as Acik and AyrintiVar, applied here to
                // Kayit.SurumVar for obj25.
                if (!TryGet_Kayit_SurumVar(out val_param1))
                {
                    return;
                }

                // Call the API method.
                global::Microsoft.UI.Xaml.Visibility val_returnVal = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(val_param1);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    NabizPage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj25, val_returnVal);
                }
            }
        }
    }
}
