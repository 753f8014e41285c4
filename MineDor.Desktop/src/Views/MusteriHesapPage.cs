/*
 * Keeps the controls of a customer account page's list item templates in step with the data object
 * of each item, and turns off the missing XML comment warning (CS1591) for the page's public
 * members. A tracker for the obj3 template listens for PropertyChanged on a PortalHesapSatiri row
 * and on its three collections, sends each changed property to its Update_ method, and ends every
 * event with CompleteUpdate. The obj52 template binds a SorumlulukMerkezi to two text blocks and a
 * border. Its text values are set at once, while converter calls are queued in
 * PendingFunctionBindings and run by CompleteUpdate. The obj57 template keeps the elements of a
 * CariDto item. In each template, Connect has to store the elements first; then ProcessBindings or
 * a DataContextChanged event sets the data root, and Update writes the values.
 */
#pragma warning disable 1591

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Microsoft.UI.Xaml.Controls.Page, Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Services.IGeriIsteyenSayfa
{
    private partial class MusteriHesapPage_obj3_Bindings :
        Microsoft.UI.Xaml.IDataTemplateExtension,
        Microsoft.UI.Xaml.Markup.IComponentConnector,
        IMusteriHesapPage_Bindings,
        Microsoft.UI.Xaml.Markup.IDataTemplateComponent
    {
        private partial class MusteriHesapPage_obj3_BindingsTracking
        {
            /// <summary>
            /// Runs when a property of the bound row changes. A null or empty property name
            /// refreshes all 23 bound properties. A named property refreshes only its own binding.
            /// If the tracker can no longer reach its bindings object, the event is ignored.
            /// </summary>
            public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    // The sender is cast with "as", so a sender of any other type gives null; then
                    // no property is written, but CompleteUpdate still runs.
                    global::MineDor.Desktop.ViewModels.PortalHesapSatiri dataSource = sender as global::MineDor.Desktop.ViewModels.PortalHesapSatiri;
                    // Under the INotifyPropertyChanged convention, a null or empty name means
                    // every property of the sender may have changed.
                    if (string.IsNullOrEmpty(propName))
                    {
                        // Update all properties on this type
                        if (dataSource != null)
                        {
                            bindings.Update_DetayGoster(dataSource.DetayGoster, DATA_CHANGED);
                            bindings.Update_AksiyonEtkin(dataSource.AksiyonEtkin, DATA_CHANGED);
                            bindings.Update_TavanOzeti(dataSource.TavanOzeti, DATA_CHANGED);
                            bindings.Update_TavanDuzenleGoster(dataSource.TavanDuzenleGoster, DATA_CHANGED);
                            bindings.Update_VknDurumMetni(dataSource.VknDurumMetni, DATA_CHANGED);
                            bindings.Update_VknDurumGoster(dataSource.VknDurumGoster, DATA_CHANGED);
                            bindings.Update_VergiNolari(dataSource.VergiNolari, DATA_CHANGED);
                            bindings.Update_VknAksiyonEtkin(dataSource.VknAksiyonEtkin, DATA_CHANGED);
                            bindings.Update_GrDurumMetni(dataSource.GrDurumMetni, DATA_CHANGED);
                            bindings.Update_GrDurumGoster(dataSource.GrDurumGoster, DATA_CHANGED);
                            bindings.Update_GrMerkezleri(dataSource.GrMerkezleri, DATA_CHANGED);
                            bindings.Update_GrAksiyonEtkin(dataSource.GrAksiyonEtkin, DATA_CHANGED);
                            bindings.Update_MerkezAtanmis(dataSource.MerkezAtanmis, DATA_CHANGED);
                            bindings.Update_MerkezUyariGoster(dataSource.MerkezUyariGoster, DATA_CHANGED);
                            bindings.Update_SrmrkKodu(dataSource.SrmrkKodu, DATA_CHANGED);
                            bindings.Update_MerkezDuzenleButonu(dataSource.MerkezDuzenleButonu, DATA_CHANGED);
                            bindings.Update_CarilerDurumMetni(dataSource.CarilerDurumMetni, DATA_CHANGED);
                            bindings.Update_CarilerDurumGoster(dataSource.CarilerDurumGoster, DATA_CHANGED);
                            bindings.Update_Cariler(dataSource.Cariler, DATA_CHANGED);
                            bindings.Update_GorunenAd(dataSource.GorunenAd, DATA_CHANGED);
                            bindings.Update_GrMi(dataSource.GrMi, DATA_CHANGED);
                            bindings.Update_EkMerkezRozetiGoster(dataSource.EkMerkezRozetiGoster, DATA_CHANGED);
                            bindings.Update_EkMerkezRozetMetni(dataSource.EkMerkezRozetMetni, DATA_CHANGED);
                        }
                    }
                    else
                    {
                        // A name that matches no case writes nothing, and control falls through to
                        // CompleteUpdate.
                        switch (propName)
                        {
                            case "DetayGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_DetayGoster(dataSource.DetayGoster, DATA_CHANGED);
                                }
                                break;
                            case "AksiyonEtkin":
                                if (dataSource != null)
                                {
                                    bindings.Update_AksiyonEtkin(dataSource.AksiyonEtkin, DATA_CHANGED);
                                }
                                break;
                            case "TavanOzeti":
                                if (dataSource != null)
                                {
                                    bindings.Update_TavanOzeti(dataSource.TavanOzeti, DATA_CHANGED);
                                }
                                break;
                            case "TavanDuzenleGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_TavanDuzenleGoster(dataSource.TavanDuzenleGoster, DATA_CHANGED);
                                }
                                break;
                            case "VknDurumMetni":
                                if (dataSource != null)
                                {
                                    bindings.Update_VknDurumMetni(dataSource.VknDurumMetni, DATA_CHANGED);
                                }
                                break;
                            case "VknDurumGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_VknDurumGoster(dataSource.VknDurumGoster, DATA_CHANGED);
                                }
                                break;
                            case "VergiNolari":
                                if (dataSource != null)
                                {
                                    bindings.Update_VergiNolari(dataSource.VergiNolari, DATA_CHANGED);
                                }
                                break;
                            case "VknAksiyonEtkin":
                                if (dataSource != null)
                                {
                                    bindings.Update_VknAksiyonEtkin(dataSource.VknAksiyonEtkin, DATA_CHANGED);
                                }
                                break;
                            case "GrDurumMetni":
                                if (dataSource != null)
                                {
                                    bindings.Update_GrDurumMetni(dataSource.GrDurumMetni, DATA_CHANGED);
                                }
                                break;
                            case "GrDurumGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_GrDurumGoster(dataSource.GrDurumGoster, DATA_CHANGED);
                                }
                                break;
                            case "GrMerkezleri":
                                if (dataSource != null)
                                {
                                    bindings.Update_GrMerkezleri(dataSource.GrMerkezleri, DATA_CHANGED);
                                }
                                break;
                            case "GrAksiyonEtkin":
                                if (dataSource != null)
                                {
                                    bindings.Update_GrAksiyonEtkin(dataSource.GrAksiyonEtkin, DATA_CHANGED);
                                }
                                break;
                            case "MerkezAtanmis":
                                if (dataSource != null)
                                {
                                    bindings.Update_MerkezAtanmis(dataSource.MerkezAtanmis, DATA_CHANGED);
                                }
                                break;
                            case "MerkezUyariGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_MerkezUyariGoster(dataSource.MerkezUyariGoster, DATA_CHANGED);
                                }
                                break;
                            case "SrmrkKodu":
                                if (dataSource != null)
                                {
                                    bindings.Update_SrmrkKodu(dataSource.SrmrkKodu, DATA_CHANGED);
                                }
                                break;
                            case "MerkezDuzenleButonu":
                                if (dataSource != null)
                                {
                                    bindings.Update_MerkezDuzenleButonu(dataSource.MerkezDuzenleButonu, DATA_CHANGED);
                                }
                                break;
                            case "CarilerDurumMetni":
                                if (dataSource != null)
                                {
                                    bindings.Update_CarilerDurumMetni(dataSource.CarilerDurumMetni, DATA_CHANGED);
                                }
                                break;
                            case "CarilerDurumGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_CarilerDurumGoster(dataSource.CarilerDurumGoster, DATA_CHANGED);
                                }
                                break;
                            case "Cariler":
                                if (dataSource != null)
                                {
                                    bindings.Update_Cariler(dataSource.Cariler, DATA_CHANGED);
                                }
                                break;
                            case "GorunenAd":
                                if (dataSource != null)
                                {
                                    bindings.Update_GorunenAd(dataSource.GorunenAd, DATA_CHANGED);
                                }
                                break;
                            case "GrMi":
                                if (dataSource != null)
                                {
                                    bindings.Update_GrMi(dataSource.GrMi, DATA_CHANGED);
                                }
                                break;
                            case "EkMerkezRozetiGoster":
                                if (dataSource != null)
                                {
                                    bindings.Update_EkMerkezRozetiGoster(dataSource.EkMerkezRozetiGoster, DATA_CHANGED);
                                }
                                break;
                            case "EkMerkezRozetMetni":
                                if (dataSource != null)
                                {
                                    bindings.Update_EkMerkezRozetMetni(dataSource.EkMerkezRozetMetni, DATA_CHANGED);
                                }
                                break;
                        }
                    }
                    // Runs after every event, even when no case matched, so the update pass is
                    // always closed with the DATA_CHANGED phase.
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Moves the PropertyChanged subscription to a new row. For example, going from row A
            /// to row B first detaches the handler from A, so A's later changes stop reaching this
            /// template. A null obj detaches the old row but leaves it stored in dataRoot.
            /// </summary>
            public void UpdateChildListeners_(global::MineDor.Desktop.ViewModels.PortalHesapSatiri obj)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    if (bindings.dataRoot!= null)
                    {
                        // Unsubscribing before subscribing keeps the handler from being attached
                        // twice when the same row is set again.
                        bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                    }
                    if (obj != null)
                    {
                        bindings.dataRoot = obj;
                        obj.PropertyChanged += PropertyChanged_;
                    }
                }
            }
            /// <summary>
            /// Any property change on the collection, such as its count, only closes an update
            /// pass; the property name is not used to choose a binding.
            /// </summary>
            public void PropertyChanged_VergiNolari(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Adding, removing or replacing items in the tax number collection only triggers
            /// CompleteUpdate; the binding itself is not written again here.
            /// </summary>
            public void CollectionChanged_VergiNolari(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// The cache is compared by reference, so passing the same collection again changes
            /// nothing and no handler is attached twice. A new collection moves both handlers to
            /// it, and null detaches them and clears the cache.
            /// </summary>
            public void UpdateChildListeners_VergiNolari(BulkObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapVergiNoDto> obj)
            {
                if (obj != cache_VergiNolari)
                {
                    if (cache_VergiNolari != null)
                    {
                        cache_VergiNolari.PropertyChanged -= PropertyChanged_VergiNolari;
                        cache_VergiNolari.CollectionChanged -= CollectionChanged_VergiNolari;
                        cache_VergiNolari = null;
                    }
                    if (obj !=null)
                    {
                        cache_VergiNolari = obj;
                        obj.PropertyChanged += PropertyChanged_VergiNolari;
                        obj.CollectionChanged += CollectionChanged_VergiNolari;
                    }
                }
            }
            /// <summary>
            /// Works like the tax number handler: a property change on the collection only closes
            /// an update pass.
            /// </summary>
            public void PropertyChanged_GrMerkezleri(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Collection changes in the centre list also end with CompleteUpdate only.
            /// </summary>
            public void CollectionChanged_GrMerkezleri(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Swaps the centre collection in the same way as the tax numbers: handlers move only
            /// when the reference differs, and null leaves no subscription.
            /// </summary>
            public void UpdateChildListeners_GrMerkezleri(BulkObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapGrMerkezDto> obj)
            {
                if (obj != cache_GrMerkezleri)
                {
                    if (cache_GrMerkezleri != null)
                    {
                        cache_GrMerkezleri.PropertyChanged -= PropertyChanged_GrMerkezleri;
                        cache_GrMerkezleri.CollectionChanged -= CollectionChanged_GrMerkezleri;
                        cache_GrMerkezleri = null;
                    }
                    if (obj !=null)
                    {
                        cache_GrMerkezleri = obj;
                        obj.PropertyChanged += PropertyChanged_GrMerkezleri;
                        obj.CollectionChanged += CollectionChanged_GrMerkezleri;
                    }
                }
            }
            /// <summary>
            /// A property change on the account collection only closes an update pass.
            /// </summary>
            public void PropertyChanged_Cariler(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Collection changes on the account list trigger CompleteUpdate.
            /// </summary>
            public void CollectionChanged_Cariler(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                MusteriHesapPage_obj3_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// ObservableCollection implements PropertyChanged explicitly and keeps its own event
            /// protected, so the handler has to be attached through the INotifyPropertyChanged
            /// interface. CollectionChanged is public and is used directly.
            /// </summary>
            public void UpdateChildListeners_Cariler(global::System.Collections.ObjectModel.ObservableCollection<global::MineDor.Api.Client.Dtos.PortalHesapCariDto> obj)
            {
                if (obj != cache_Cariler)
                {
                    if (cache_Cariler != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_Cariler).PropertyChanged -= PropertyChanged_Cariler;
                        cache_Cariler.CollectionChanged -= CollectionChanged_Cariler;
                        cache_Cariler = null;
                    }
                    if (obj !=null)
                    {
                        cache_Cariler = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Cariler;
                        obj.CollectionChanged += CollectionChanged_Cariler;
                    }
                }
            }
        }

        /// <summary>
        /// Signature of a queued function binding. It gets the phase of the pass that queued it, so
        /// it can skip work that the phase does not cover.
        /// </summary>
        private delegate void InvokeFunctionDelegate(int phase);

    }


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private class MusteriHesapPage_obj52_Bindings :
        Microsoft.UI.Xaml.IDataTemplateExtension,
        Microsoft.UI.Xaml.Markup.IComponentConnector,
        IMusteriHesapPage_Bindings,
        Microsoft.UI.Xaml.Markup.IDataTemplateComponent
    {
        /// <summary>
        /// The SorumlulukMerkezi shown by this item. SetDataRoot sets it, and the TryGet_ methods
        /// read it.
        /// </summary>
        private global::MineDor.Core.Models.SorumlulukMerkezi dataRoot;
        private bool initialized = false;
        /// <summary>
        /// Bit 31 (int.MinValue) marks a full update, and bit 30 marks a data change. A list phase
        /// n becomes 1 &lt;&lt; n. For example, phase 2 gives 4, which matches neither flag, so
        /// every setter in this template skips it.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);

        /// <summary>
        /// Makes sure the root's DataContextChanged handler is removed once, on the first phase 0
        /// pass.
        /// </summary>
        private bool removedDataContextHandler = false;

        /// <summary>
        /// Held weakly so the bindings do not keep the root Grid alive. It is only used to detach
        /// DataContextChanged.
        /// </summary>
        private global::System.WeakReference obj52;

        /// <summary>
        /// Receives the SrmrkKodu text.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj53;

        /// <summary>
        /// Its Visibility comes from Hareketsiz through BoolToVisibility.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.Border obj54;

        /// <summary>
        /// Gets its text from FormatlanmisBakiye and its Foreground from BakiyeDurumu through
        /// BakiyeBrush.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj55;

        /// <summary>
        /// Owned by these bindings; it reaches back to them only through a weak reference.
        /// </summary>
        private MusteriHesapPage_obj52_BindingsTracking bindingsTracking;

        // Update methods for each path node used in binding steps.
        private void Update_(global::MineDor.Core.Models.SorumlulukMerkezi obj, int phase)
        {
            // With a null item, the property setters are skipped, but the converters are still
            // queued and CompleteUpdate runs. Their TryGet_ checks then return false, so the
            // controls keep their earlier values.
            if (obj != null)
            {
                // Only full updates and data changes write values; a pure list phase such as 1 <<
                // 1 writes nothing.
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_SrmrkKodu((obj.SrmrkKodu), phase);
                    Update_Hareketsiz((obj.Hareketsiz), phase);
                    Update_FormatlanmisBakiye((obj.FormatlanmisBakiye), phase);
                    Update_BakiyeDurumu((obj.BakiyeDurumu), phase);
                }
            }
            // Queued again even when obj is null. The dictionary key keeps one entry per
            // converter, so the call made by Update_Hareketsiz and this one run the converter
            // once.
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_39995146(phase);
            Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(phase);
            // Runs the queued converter calls last, after the plain text values are set.
            CompleteUpdate(phase);
        }

        /// <summary>
        /// Keyed by converter name, so one pass runs each converter at most once. For example, a
        /// refresh of Hareketsiz queues BoolToVisibility twice but invokes it once.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

        /// <summary>
        /// The tracker is made here and kept for the life of the bindings object.
        /// </summary>
        public MusteriHesapPage_obj52_Bindings()
        {
            bindingsTracking = new MusteriHesapPage_obj52_BindingsTracking(this);
        }

        /// <summary>
        /// Stores the template's elements by connection id and ignores any other id. It has to run
        /// before any update, because the setters write to obj53, obj54 and obj55.
        /// </summary>
        public void Connect(int connectionId, global::System.Object target)
        {
            switch(connectionId)
            {
                case 52:
                    // The root Grid is kept only as a weak reference.
                    this.obj52 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                case 53:
                    this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 54:
                    this.obj54 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 55:
                    this.obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                default:
                    break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // No element in this template needs a nested connector, so null is returned for every
            // id.
            return null;
        }

        /// <summary>
        /// Used while the template still follows the root's DataContext. A null new value makes
        /// SetDataRoot return false, so no update runs, although the listeners have already been
        /// released.
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (SetDataRoot(args.NewValue))
            {
                // update the bindings
                Update();
            }
        }

        /// <summary>
        /// The list control drives this method. Phase 0 takes the new item as the data root and
        /// sets initialized. nextPhase stays -1 for every phase, so no later phase is asked for.
        /// </summary>
        public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == 0)
            {
                nextPhase = -1;

                SetDataRoot(item);

                // Remove DataContext handler on root element, subtree will be processed
                // by ProcessBindings(item, itemIndex, phase, nextPhase)
                if (!removedDataContextHandler)
                {
                    removedDataContextHandler = true;
                    // If the Grid has already been collected, no handler is removed, but the flag
                    // is still set and no further attempt is made.
                    if (obj52.Target is global::Microsoft.UI.Xaml.Controls.Grid element52)
                    {
                        element52.DataContextChanged -= DataContextChangedHandler;
                    }
                }
                // Marks the bindings as done, so a later Initialize does not run a second full
                // update.
                initialized = true;
            }

            // Phase 0 binds the new item in full, as Update does with NOT_PHASED. Later phases are
            // turned into their bit.
            Update_(global::WinRT.CastExtensions.As<global::MineDor.Core.Models.SorumlulukMerkezi>(item), phase == 0 ? NOT_PHASED : 1 << phase);
        }

        /// <summary>
        /// Releases listeners only; dataRoot and the element references stay as they are for the
        /// next item.
        /// </summary>
        public void Recycle()
        {
            bindingsTracking.ReleaseAllListeners();
        }

        /// <summary>
        /// Writes the values only when neither ProcessBindings nor Update has run since the last
        /// StopTracking.
        /// </summary>
        public void Initialize()
        {
            if (!initialized)
            {
                Update();
            }
        }

        /// <summary>
        /// Binds the current dataRoot as a full update, whatever phase the last pass had.
        /// </summary>
        public void Update()
        {
            this.Update_(dataRoot, NOT_PHASED);
            initialized = true;
        }

        /// <summary>
        /// Passes the container event to the four-argument overload and returns its next phase,
        /// which is always -1 here.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            // Resetting the template only releases listeners, the same as Recycle.
            Recycle();
        }

        /// <summary>
        /// Clearing initialized makes the next Initialize rebind from scratch.
        /// </summary>
        public void StopTracking()
        {
            bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }
        public void DisconnectUnloadedObject(int connectionId)
        {
            // No element of this template can be unloaded on its own, so any id throws.
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        /// <summary>
        /// Listeners are released first, even when null comes in. A null root keeps the previous
        /// dataRoot and returns false, so callers skip the update.
        /// </summary>
        public bool SetDataRoot(object newDataRoot)
        {
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Core.Models.SorumlulukMerkezi>(newDataRoot);
                return true;
            }
            return false;
        }

    /// <summary>
    /// Returns false, with val set to false, when there is no data root; otherwise it reads
    /// Hareketsiz.
    /// </summary>
    private bool TryGet_Hareketsiz(out bool val)
    {
        if (this.TryGet_(out global::MineDor.Core.Models.SorumlulukMerkezi _x_) && _x_ != null)
        {
            val = _x_.Hareketsiz;
            return true;
        }
        else
        {
            val = default;
            return false;
        }
    }

    /// <summary>
    /// Always succeeds, even when dataRoot is null; each caller checks for null itself.
    /// </summary>
    private bool TryGet_(out global::MineDor.Core.Models.SorumlulukMerkezi val)
    {
        val = dataRoot;
        return true;
    }

    /// <summary>
    /// With no data root this gives the enum's default value and false, so the brush converter is
    /// skipped.
    /// </summary>
    private bool TryGet_BakiyeDurumu(out global::MineDor.Core.Models.BakiyeDurumu val)
    {
        if (this.TryGet_(out global::MineDor.Core.Models.SorumlulukMerkezi _x_) && _x_ != null)
        {
            val = _x_.BakiyeDurumu;
            return true;
        }
        else
        {
            val = default;
            return false;
        }
    }

        /// <summary>
        /// Reads Hareketsiz, turns it into a Visibility, and applies it to the border only on a
        /// full or data change pass. With no data root, it returns before calling the converter.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_39995146(int phase)
        {
        if (!this.TryGet_Hareketsiz(out bool obj)) { return; }
            global::Microsoft.UI.Xaml.Visibility _Expression_cache = XamlHelpers.BoolToVisibility(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj54, _Expression_cache);
                }
        }

        /// <summary>
        /// Picks the balance text's Foreground brush from BakiyeDurumu, and applies it under the
        /// same phase rule as the visibility converter.
        /// </summary>
        private void Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(int phase)
        {
        if (!this.TryGet_BakiyeDurumu(out global::MineDor.Core.Models.BakiyeDurumu obj)) { return; }
            global::Microsoft.UI.Xaml.Media.Brush _Expression_cache = XamlHelpers.BakiyeBrush(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(obj55, _Expression_cache, null);
                }
        }
        /// <summary>
        /// The queue is swapped for an empty dictionary before the loop. Any converter queued
        /// during the loop goes into the new queue, so the dictionary being read is never changed
        /// while it is enumerated, which would throw.
        /// </summary>
        private void CompleteUpdate(int phase)
        {
            var invokeList = PendingFunctionBindings;
            PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            foreach (var invoke in invokeList.Values)
            {
                invoke(phase);
            }
        }
        /// <summary>
        /// Writes the code text into obj53 on full or data change passes only.
        /// </summary>
        private void Update_SrmrkKodu(string obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj53, (System.String) obj, null);
            }
        }
        /// <summary>
        /// The value passed in is not used; the queued converter reads Hareketsiz again through
        /// TryGet_Hareketsiz when CompleteUpdate runs.
        /// </summary>
        private void Update_Hareketsiz(bool obj, int phase)
        {
            Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_39995146(phase);
        }
        /// <summary>
        /// Queues BoolToVisibility; setting the same key again replaces the entry instead of adding
        /// a second one.
        /// </summary>
        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_39995146(int phase)
        {
            // pending function update
            if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_39995146"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_39995146;
            }
        }
        /// <summary>
        /// Sets the balance text of obj55, the same text block whose Foreground the BakiyeBrush
        /// converter sets.
        /// </summary>
        private void Update_FormatlanmisBakiye(string obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj55, (System.String) obj, null);
            }
        }
        /// <summary>
        /// Like Update_Hareketsiz, it only queues the brush converter, which reads BakiyeDurumu
        /// itself.
        /// </summary>
        private void Update_BakiyeDurumu(global::MineDor.Core.Models.BakiyeDurumu obj, int phase)
        {
            Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(phase);
        }
        /// <summary>
        /// Queues BakiyeBrush under its own key for the next CompleteUpdate.
        /// </summary>
        private void Update_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199(int phase)
        {
            // pending function update
            if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199"] = Invoke_MineDor_Desktop_XamlHelpers_M_BakiyeBrush_3512043199;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private class MusteriHesapPage_obj52_BindingsTracking
        {
            /// <summary>
            /// Weak, so the tracker never keeps its bindings object alive.
            /// </summary>
            private global::System.WeakReference<MusteriHesapPage_obj52_Bindings> weakRefToBindingObj;

            public MusteriHesapPage_obj52_BindingsTracking(MusteriHesapPage_obj52_Bindings obj)
            {
                weakRefToBindingObj = new global::System.WeakReference<MusteriHesapPage_obj52_Bindings>(obj);
            }

            /// <summary>
            /// Returns the bindings object while it is still alive. The first time it is found
            /// collected, the reference is dropped and the listeners are released, so later calls
            /// return null at once.
            /// </summary>
            public MusteriHesapPage_obj52_Bindings TryGetBindingObject()
            {
                MusteriHesapPage_obj52_Bindings bindingObject = null;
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

            }
        }
        private delegate void InvokeFunctionDelegate(int phase);

    }


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Controls_PatronGrupIciKartiGorunumu_PatronGrupIciKartiGorunumu_obj17_BindingsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private partial class MusteriHesapPage_obj57_Bindings :
        Microsoft.UI.Xaml.IDataTemplateExtension,
        Microsoft.UI.Xaml.Markup.IComponentConnector,
        IMusteriHesapPage_Bindings,
        Microsoft.UI.Xaml.Markup.IDataTemplateComponent
    {
        /// <summary>
        /// The CariDto item of this template.
        /// </summary>
        private global::MineDor.Api.Client.Dtos.CariDto dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);

        private bool removedDataContextHandler = false;

        /// <summary>
        /// The root StackPanel is held weakly; obj58, obj59 and obj60 are plain references stored
        /// by Connect.
        /// </summary>
        private global::System.WeakReference obj57;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj58;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj59;

        private global::Microsoft.UI.Xaml.Controls.Border obj60;

        private MusteriHesapPage_obj57_BindingsTracking bindingsTracking;
        /// <summary>
        /// Queue of converter calls waiting for the next CompleteUpdate, keyed by name.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

        /// <summary>
        /// Creates the tracker, which refers back to this object only weakly.
        /// </summary>
        public MusteriHesapPage_obj57_Bindings()
        {
            bindingsTracking = new MusteriHesapPage_obj57_BindingsTracking(this);
        }

        /// <summary>
        /// Maps connection ids 57 to 60 to the template's elements and ignores any other id; it has
        /// to run before values are written.
        /// </summary>
        public void Connect(int connectionId, global::System.Object target)
        {
            switch(connectionId)
            {
                case 57:
                    this.obj57 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    break;
                case 58:
                    this.obj58 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 59:
                    this.obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 60:
                    this.obj60 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                default:
                    break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // No nested connectors exist in this template, so null is returned.
            return null;
        }

        /// <summary>
        /// While the root's DataContext is followed, a new non-null value rebinds the whole
        /// template.
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (SetDataRoot(args.NewValue))
            {
                // update the bindings
                Update();
            }
        }

        /// <summary>
        /// Forwards the container event's item, index and phase, and returns the next phase the
        /// overload reports.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            // Same as Recycle for this template.
            Recycle();
        }
    }
}

#pragma warning restore 1591
