/*
 * Keeps the detail page's elements in step with its CariDetayViewModel and the objects hung off
 * it. The tracking class listens for changes on the view model, on its HesapOzeti and Baglanti
 * objects, and on the HareketRows and IlgiliCariler collections. Each handler finds the bindings
 * object through a weak reference, pushes the changed value through a matching Update_ method,
 * then calls CompleteUpdate. When a source can't be read, UpdateFallback_ methods blank the
 * related TextBlocks. A callback on the ComboBox's SelectedItem writes the choice back into
 * ViewModel.SeciliBaslangic, and every subscription is dropped once the bindings object has been
 * collected.
 */
#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// CariDetayPage
    /// </summary>
    public sealed partial class CariDetayPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CariDetayPage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICariDetayPage_Bindings
        {
            /// <summary>
            /// Blanks obj104's text when the value behind ViewModel.Cari.VergiDaireNoTemiz can't be
            /// read. The mask test passes when phase has bit 0, NOT_PHASED or DATA_CHANGED set. A
            /// phase of 1 and a phase of DATA_CHANGED therefore both clear the text, while a phase
            /// with none of those bits leaves it as it is.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_VergiDaireNoTemiz(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj104, "", null);
                }
            }
            /// <summary>
            /// Same mask test as above; it sets obj102, the text for Cari.VergiDairesi, to an empty
            /// string so an earlier value is not left on screen.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_VergiDairesi(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj102, "", null);
                }
            }
            /// <summary>
            /// Same mask test; it clears obj101, the text for Cari.VergiNo, to an empty string.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_VergiNo(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj101, "", null);
                }
            }
            /// <summary>
            /// Same mask test; it clears obj100, the text for Cari.Email.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_Email(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj100, "", null);
                }
            }
            /// <summary>
            /// Clears obj99. PropertyChanged_ViewModel calls this on a full refresh and on a
            /// TelefonMetni change whenever the sender isn't a CariDetayViewModel.
            /// </summary>
            private void UpdateFallback_ViewModel_TelefonMetni(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj99, "", null);
                }
            }
            /// <summary>
            /// Clears obj98. It is reached the same way as the TelefonMetni fallback, on a full
            /// refresh or on a CepTelefonuMetni change with an unreadable sender.
            /// </summary>
            private void UpdateFallback_ViewModel_CepTelefonuMetni(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj98, "", null);
                }
            }
            /// <summary>
            /// Same mask test; it clears obj103, the text for Cari.VergiDaireNoBaslik.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_VergiDaireNoBaslik(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj103, "", null);
                }
            }
            /// <summary>
            /// Same mask test; it clears obj105, the text for Cari.Kod.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_Kod(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj105, "", null);
                }
            }
            /// <summary>
            /// Same mask test; it clears obj106, the text for Cari.Plasiyer.
            /// </summary>
            private void UpdateFallback_ViewModel_Cari_Plasiyer(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj106, "", null);
                }
            }
            /// <summary>
            /// Writes ComboBox obj52's current selection back into ViewModel.SeciliBaslangic, the
            /// reverse direction of the SeciliBaslangic binding. The callback set up in
            /// RegisterTwoWayListener_52 calls it on every SelectedItem change.
            /// </summary>
            private void UpdateTwoWay_52_SelectedItem()
            {
                // No write happens until the bindings are initialized. Selection changes raised
                // while the page is still being set up therefore don't overwrite the view model's
                // value.
                if (initialized)
                {
                    // With no data root or no view model there is nothing to write into, so the
                    // selection change is dropped instead of throwing.
                    if (dataRoot != null)
                    {
                        if (dataRoot.ViewModel != null)
                        {
                            // The explicit cast expects SelectedItem to hold a YilSecenek; a
                            // non-null item of another type throws InvalidCastException here.
                            dataRoot.ViewModel.SeciliBaslangic = (global::MineDor.Desktop.ViewModels.YilSecenek)obj52.SelectedItem;
                        }
                    }
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CariDetayPage_obj1_BindingsTracking
            {
                /// <summary>
                /// Set to null once the target is found collected, which also marks that all
                /// listeners have been released.
                /// </summary>
                private global::System.WeakReference<CariDetayPage_obj1_Bindings> weakRefToBindingObj; 
    
                /// <summary>
                /// Each cache_ field holds the instance its handler is currently attached to. The
                /// UpdateChildListeners_ methods compare against it to detach the old source before
                /// attaching the new one.
                /// </summary>
                private global::MineDor.Desktop.ViewModels.CariDetayViewModel cache_ViewModel = null;

                private global::MineDor.Desktop.ViewModels.HesapOzetiGorunumu cache_ViewModel_HesapOzeti = null;

                /// <summary>
                /// Collections are tracked through both PropertyChanged and CollectionChanged, so
                /// adding, removing or replacing items reaches the bindings.
                /// </summary>
                private BulkObservableCollection<global::MineDor.Desktop.ViewModels.HareketRowViewModel> cache_ViewModel_HareketRows = null;

                private BulkObservableCollection<global::MineDor.Core.Util.IlgiliCariKaydi> cache_ViewModel_IlgiliCariler = null;

                private global::MineDor.Desktop.ViewModels.BaglantiNotuGorunum cache_ViewModel_Baglanti = null;

                /// <summary>
                /// Only stores a weak reference; nothing is subscribed until an
                /// UpdateChildListeners_ method is called.
                /// </summary>
                public CariDetayPage_obj1_BindingsTracking(CariDetayPage_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CariDetayPage_obj1_Bindings>(obj);
                }

                /// <summary>
                /// Returns the bindings object, or null if it has been collected. The first call
                /// that finds it gone drops the weak reference and releases every listener. Later
                /// events then see weakRefToBindingObj as null and return null at once without
                /// touching the sources again.
                /// </summary>
                public CariDetayPage_obj1_Bindings TryGetBindingObject()
                {
                    CariDetayPage_obj1_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                /// <summary>
                /// Passing null to each UpdateChildListeners_ method detaches its cached source and
                /// empties the cache; a cache that is already null is left alone.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_HesapOzeti(null);
                    UpdateChildListeners_ViewModel_HareketRows(null);
                    UpdateChildListeners_ViewModel_IlgiliCariler(null);
                    UpdateChildListeners_ViewModel_Baglanti(null);
                }

                /// <summary>
                /// Handles changes on the main view model. A null or empty property name means any
                /// property may have changed, so all bound values are re-read; otherwise only the
                /// named one is pushed. CompleteUpdate(DATA_CHANGED) runs on either path.
                /// </summary>
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        // If sender is not a CariDetayViewModel, the as cast yields null and only
                        // the fallback paths can run.
                        var sourceObject = sender as global::MineDor.Desktop.ViewModels.CariDetayViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings */
                            if (sourceObject != null)
                            {
                                bindings.Update_ViewModel_TaslakKirilimVar(sourceObject.TaslakKirilimVar, DATA_CHANGED);
                                bindings.Update_ViewModel_IsLoadingHareketler(sourceObject.IsLoadingHareketler, DATA_CHANGED);
                                // HesapOzeti, HareketRows, IlgiliCariler and Baglanti are objects
                                // with their own change events. Their Update_ calls receive
                                // whatever instance the view model holds now.
                                bindings.Update_ViewModel_HesapOzeti(sourceObject.HesapOzeti, DATA_CHANGED);
                                bindings.Update_ViewModel_TaslakEtkisiMetni(sourceObject.TaslakEtkisiMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_DeftereIslenmisMetni(sourceObject.DeftereIslenmisMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_GuncelBakiyeBasligi(sourceObject.GuncelBakiyeBasligi, DATA_CHANGED);
                                bindings.Update_ViewModel_FormatlanmisGuncelBakiye(sourceObject.FormatlanmisGuncelBakiye, DATA_CHANGED);
                                bindings.Update_ViewModel_GuncelDurum(sourceObject.GuncelDurum, DATA_CHANGED);
                                bindings.Update_ViewModel_HareketRows(sourceObject.HareketRows, DATA_CHANGED);
                                bindings.Update_ViewModel_TaslakBolumBasligi(sourceObject.TaslakBolumBasligi, DATA_CHANGED);
                                bindings.Update_ViewModel_ErrorMessage(sourceObject.ErrorMessage, DATA_CHANGED);
                                bindings.Update_ViewModel_SeciliBaslangic(sourceObject.SeciliBaslangic, DATA_CHANGED);
                                bindings.Update_ViewModel_IlgiliCariVar(sourceObject.IlgiliCariVar, DATA_CHANGED);
                                bindings.Update_ViewModel_IlgiliCariEtiketi(sourceObject.IlgiliCariEtiketi, DATA_CHANGED);
                                bindings.Update_ViewModel_IlgiliCariler(sourceObject.IlgiliCariler, DATA_CHANGED);
                                bindings.Update_ViewModel_BaglantiEkleGoster(sourceObject.BaglantiEkleGoster, DATA_CHANGED);
                                bindings.Update_ViewModel_Baglanti(sourceObject.Baglanti, DATA_CHANGED);
                                bindings.Update_ViewModel_Cari(sourceObject.Cari, DATA_CHANGED);
                                bindings.Update_ViewModel_BaglantiDuzenleGoster(sourceObject.BaglantiDuzenleGoster, DATA_CHANGED);
                                bindings.Update_ViewModel_AdresMetni(sourceObject.AdresMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_TelefonMetni(sourceObject.TelefonMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_CepTelefonuMetni(sourceObject.CepTelefonuMetni, DATA_CHANGED);
                            }
                            else
                            {
                                // Without a readable source, only Cari, AdresMetni, TelefonMetni
                                // and CepTelefonuMetni have fallbacks; every other bound value
                                // keeps what it last showed.
                                bindings.UpdateFallback_ViewModel_Cari(DATA_CHANGED);
                                bindings.UpdateFallback_ViewModel_AdresMetni(DATA_CHANGED);
                                bindings.UpdateFallback_ViewModel_TelefonMetni(DATA_CHANGED);
                                bindings.UpdateFallback_ViewModel_CepTelefonuMetni(DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names are matched exactly and case-sensitively. A name missing from
                            // this list updates nothing but still reaches CompleteUpdate below.
                            switch (propName)
                            {
                                case "TaslakKirilimVar":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_TaslakKirilimVar(sourceObject.TaslakKirilimVar, DATA_CHANGED);
                                    }
                                    break;
                                case "IsLoadingHareketler":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_IsLoadingHareketler(sourceObject.IsLoadingHareketler, DATA_CHANGED);
                                    }
                                    break;
                                case "HesapOzeti":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_HesapOzeti(sourceObject.HesapOzeti, DATA_CHANGED);
                                    }
                                    break;
                                case "TaslakEtkisiMetni":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_TaslakEtkisiMetni(sourceObject.TaslakEtkisiMetni, DATA_CHANGED);
                                    }
                                    break;
                                case "DeftereIslenmisMetni":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_DeftereIslenmisMetni(sourceObject.DeftereIslenmisMetni, DATA_CHANGED);
                                    }
                                    break;
                                case "GuncelBakiyeBasligi":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_GuncelBakiyeBasligi(sourceObject.GuncelBakiyeBasligi, DATA_CHANGED);
                                    }
                                    break;
                                case "FormatlanmisGuncelBakiye":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_FormatlanmisGuncelBakiye(sourceObject.FormatlanmisGuncelBakiye, DATA_CHANGED);
                                    }
                                    break;
                                case "GuncelDurum":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_GuncelDurum(sourceObject.GuncelDurum, DATA_CHANGED);
                                    }
                                    break;
                                case "HareketRows":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_HareketRows(sourceObject.HareketRows, DATA_CHANGED);
                                    }
                                    break;
                                case "TaslakBolumBasligi":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_TaslakBolumBasligi(sourceObject.TaslakBolumBasligi, DATA_CHANGED);
                                    }
                                    break;
                                case "ErrorMessage":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_ErrorMessage(sourceObject.ErrorMessage, DATA_CHANGED);
                                    }
                                    break;
                                case "SeciliBaslangic":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_SeciliBaslangic(sourceObject.SeciliBaslangic, DATA_CHANGED);
                                    }
                                    break;
                                case "IlgiliCariVar":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_IlgiliCariVar(sourceObject.IlgiliCariVar, DATA_CHANGED);
                                    }
                                    break;
                                case "IlgiliCariEtiketi":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_IlgiliCariEtiketi(sourceObject.IlgiliCariEtiketi, DATA_CHANGED);
                                    }
                                    break;
                                case "IlgiliCariler":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_IlgiliCariler(sourceObject.IlgiliCariler, DATA_CHANGED);
                                    }
                                    break;
                                case "BaglantiEkleGoster":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_BaglantiEkleGoster(sourceObject.BaglantiEkleGoster, DATA_CHANGED);
                                    }
                                    break;
                                case "Baglanti":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_Baglanti(sourceObject.Baglanti, DATA_CHANGED);
                                    }
                                    break;
                                // Cari, AdresMetni, TelefonMetni and CepTelefonuMetni are the only
                                // cases with an else branch, matching the fallback list of the
                                // full refresh above.
                                case "Cari":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_Cari(sourceObject.Cari, DATA_CHANGED);
                                    }
                                    else
                                    {
                                        bindings.UpdateFallback_ViewModel_Cari(DATA_CHANGED);
                                    }
                                    break;
                                case "BaglantiDuzenleGoster":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_BaglantiDuzenleGoster(sourceObject.BaglantiDuzenleGoster, DATA_CHANGED);
                                    }
                                    break;
                                case "AdresMetni":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_AdresMetni(sourceObject.AdresMetni, DATA_CHANGED);
                                    }
                                    else
                                    {
                                        bindings.UpdateFallback_ViewModel_AdresMetni(DATA_CHANGED);
                                    }
                                    break;
                                case "TelefonMetni":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_TelefonMetni(sourceObject.TelefonMetni, DATA_CHANGED);
                                    }
                                    else
                                    {
                                        bindings.UpdateFallback_ViewModel_TelefonMetni(DATA_CHANGED);
                                    }
                                    break;
                                case "CepTelefonuMetni":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_CepTelefonuMetni(sourceObject.CepTelefonuMetni, DATA_CHANGED);
                                    }
                                    else
                                    {
                                        bindings.UpdateFallback_ViewModel_CepTelefonuMetni(DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs once per event, after every value for that event has been pushed,
                        // whether or not any case matched.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription to a new view model. Calling it with the
                /// instance already cached does nothing, so the handler is never attached twice;
                /// with null it only detaches. Example: passing A then B detaches from A and
                /// attaches to B, and passing B again changes nothing.
                /// </summary>
                public void UpdateChildListeners_ViewModel(global::MineDor.Desktop.ViewModels.CariDetayViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            // The cache is cleared as soon as the old source is detached, so a
                            // null argument leaves no stale reference behind.
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            // The instance is stored so this exact object can be detached later,
                            // even after the view model has moved on to another one.
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
                /// <summary>
                /// Only Gorunur is bound from HesapOzeti. An empty name re-reads it, any other name
                /// only reaches CompleteUpdate, and an unreadable sender pushes nothing because
                /// there is no fallback here.
                /// </summary>
                public void PropertyChanged_ViewModel_HesapOzeti(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var sourceObject = sender as global::MineDor.Desktop.ViewModels.HesapOzetiGorunumu;
                        if (string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings */
                            if (sourceObject != null)
                            {
                                bindings.Update_ViewModel_HesapOzeti_Gorunur(sourceObject.Gorunur, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "Gorunur":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_HesapOzeti_Gorunur(sourceObject.Gorunur, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Same swap pattern as for the view model, applied to the HesapOzeti object: the
                /// old instance is detached, the new one attached, and an unchanged instance is
                /// skipped.
                /// </summary>
                public void UpdateChildListeners_ViewModel_HesapOzeti(global::MineDor.Desktop.ViewModels.HesapOzetiGorunumu obj)
                {
                    if (obj != cache_ViewModel_HesapOzeti)
                    {
                        if (cache_ViewModel_HesapOzeti != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_HesapOzeti).PropertyChanged -= PropertyChanged_ViewModel_HesapOzeti;
                            cache_ViewModel_HesapOzeti = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_HesapOzeti = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_HesapOzeti;
                        }
                    }
                }
                /// <summary>
                /// Property changes on the rows collection push no value; they only call
                /// CompleteUpdate, just like collection changes.
                /// </summary>
                public void PropertyChanged_ViewModel_HareketRows(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Any add, remove, replace, move or reset on HareketRows ends in CompleteUpdate;
                /// the event arguments are not examined.
                /// </summary>
                public void CollectionChanged_ViewModel_HareketRows(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Two events are attached per collection, and both are detached together when the
                /// instance changes. Replacing HareketRows with a new collection therefore stops
                /// notifications from the old one.
                /// </summary>
                public void UpdateChildListeners_ViewModel_HareketRows(BulkObservableCollection<global::MineDor.Desktop.ViewModels.HareketRowViewModel> obj)
                {
                    if (obj != cache_ViewModel_HareketRows)
                    {
                        if (cache_ViewModel_HareketRows != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_HareketRows).PropertyChanged -= PropertyChanged_ViewModel_HareketRows;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_HareketRows).CollectionChanged -= CollectionChanged_ViewModel_HareketRows;
                            cache_ViewModel_HareketRows = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_HareketRows = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_HareketRows;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_HareketRows;
                        }
                    }
                }
                /// <summary>
                /// Same as for HareketRows: a property change on IlgiliCariler only triggers
                /// CompleteUpdate.
                /// </summary>
                public void PropertyChanged_ViewModel_IlgiliCariler(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Collection changes on IlgiliCariler are handled like those on HareketRows,
                /// without reading the event arguments.
                /// </summary>
                public void CollectionChanged_ViewModel_IlgiliCariler(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Same two-event swap as for HareketRows, keyed on cache_ViewModel_IlgiliCariler.
                /// </summary>
                public void UpdateChildListeners_ViewModel_IlgiliCariler(BulkObservableCollection<global::MineDor.Core.Util.IlgiliCariKaydi> obj)
                {
                    if (obj != cache_ViewModel_IlgiliCariler)
                    {
                        if (cache_ViewModel_IlgiliCariler != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_IlgiliCariler).PropertyChanged -= PropertyChanged_ViewModel_IlgiliCariler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_IlgiliCariler).CollectionChanged -= CollectionChanged_ViewModel_IlgiliCariler;
                            cache_ViewModel_IlgiliCariler = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_IlgiliCariler = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_IlgiliCariler;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_IlgiliCariler;
                        }
                    }
                }
                /// <summary>
                /// Four properties of the Baglanti object are bound: Var, TogleMetni, Kisaltildi
                /// and Metin. An empty name re-reads all four, and unlisted names only reach
                /// CompleteUpdate. An unreadable sender pushes nothing, since this object has no
                /// fallbacks.
                /// </summary>
                public void PropertyChanged_ViewModel_Baglanti(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        var sourceObject = sender as global::MineDor.Desktop.ViewModels.BaglantiNotuGorunum;
                        if (string.IsNullOrEmpty(propName))
                        {
                            /* Update all of the bindings */
                            if (sourceObject != null)
                            {
                                bindings.Update_ViewModel_Baglanti_Var(sourceObject.Var, DATA_CHANGED);
                                bindings.Update_ViewModel_Baglanti_TogleMetni(sourceObject.TogleMetni, DATA_CHANGED);
                                bindings.Update_ViewModel_Baglanti_Kisaltildi(sourceObject.Kisaltildi, DATA_CHANGED);
                                bindings.Update_ViewModel_Baglanti_Metin(sourceObject.Metin, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "Var":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_Baglanti_Var(sourceObject.Var, DATA_CHANGED);
                                    }
                                    break;
                                case "TogleMetni":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_Baglanti_TogleMetni(sourceObject.TogleMetni, DATA_CHANGED);
                                    }
                                    break;
                                case "Kisaltildi":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_Baglanti_Kisaltildi(sourceObject.Kisaltildi, DATA_CHANGED);
                                    }
                                    break;
                                case "Metin":
                                    if (sourceObject != null)
                                    {
                                        bindings.Update_ViewModel_Baglanti_Metin(sourceObject.Metin, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Only PropertyChanged is watched on Baglanti; unlike the two collections, it has
                /// no CollectionChanged subscription.
                /// </summary>
                public void UpdateChildListeners_ViewModel_Baglanti(global::MineDor.Desktop.ViewModels.BaglantiNotuGorunum obj)
                {
                    if (obj != cache_ViewModel_Baglanti)
                    {
                        if (cache_ViewModel_Baglanti != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Baglanti).PropertyChanged -= PropertyChanged_ViewModel_Baglanti;
                            cache_ViewModel_Baglanti = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_Baglanti = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Baglanti;
                        }
                    }
                }
                /// <summary>
                /// Hooks the ComboBox's SelectedItem dependency property so user selections flow
                /// back through UpdateTwoWay_52_SelectedItem. The callback captures this tracking
                /// object rather than the bindings and looks the bindings up through the weak
                /// reference each time. Once they are collected, the callback does nothing.
                /// </summary>
                public void RegisterTwoWayListener_52(global::Microsoft.UI.Xaml.Controls.ComboBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) =>
                    {
                        CariDetayPage_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_52_SelectedItem();
                        }
                    });
                }
            }
            /// <summary>
            /// Callback shape taking a phase value, the same shape as the UpdateFallback_ methods
            /// above.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
    }
}

#pragma warning restore 1591
