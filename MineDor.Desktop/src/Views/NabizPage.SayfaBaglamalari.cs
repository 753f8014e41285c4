/*
 * Keeps XAML elements on NabizPage in step with their data through two nested binding classes.
 * NabizPage_obj70_Bindings handles one list row. It takes a NabizOnlineKullaniciGoruntu item from
 * a container event or a DataContext change and writes its AdSoyad, KullaniciAdi and SaatText into
 * three TextBlocks. NabizPage_obj1_Bindings uses the page itself as its root and reaches the
 * page's NabizViewModel through a chain of TryGet_ helpers; those helpers return false when the
 * page or the ViewModel is null. In both classes Connect first stores each element under its
 * connection id, and Initialize or Update then writes values into those stored references.
 * StopTracking and SetDataRoot control when the page-level class releases its listeners and when
 * it runs a full update again.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    public sealed partial class NabizPage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NabizPage_obj70_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            /// <summary>
            /// Connect()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Connect(int connectionId, object target)
            {
                // The framework passes each element of the row together with its connection id.
                // Ids 70 to 73 are stored, and any other id reaches default and is ignored without
                // error.
                switch(connectionId)
                {
                    case 70:
                    // Unlike the TextBlocks, the row's root Grid is held only through a
                    // WeakReference, so this binding object does not keep it alive.
                    // ProcessBindings later reads it back through Target, which is null once the
                    // Grid has been collected.
                    this.obj70 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                    break;
                    case 71:
                    // obj71 is the TextBlock that Update_AdSoyad writes to.
                    this.obj71 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 72:
                    // obj72 is the TextBlock that Update_KullaniciAdi writes to.
                    this.obj72 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 73:
                    // obj73 is the TextBlock that Update_SaatText writes to.
                    this.obj73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this row template has its own binding connector, so every id and
                // target get null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /* Event bodies */
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args) 
            { 
                // SetDataRoot returns false for a null new DataContext. A cleared DataContext
                // therefore leaves the previous row object and its texts on screen, and only a
                // non-null value leads to a full Update of all three fields.
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            /* Apply bindings. */
            public bool ProcessBinding(uint phase)
            {
                // This template is driven phase by phase through the ProcessBindings overloads.
                // This single-argument entry point throws NotSupportedException on every call, so
                // callers must go through the container-event path.
                throw new global::System.NotSupportedException();
            }

            /* DataTemplate Apply bindings. */
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Starts at -1 so the result stays -1 when the inner overload asks for no later
                // phase.
                int nextPhase = -1;
                // args.Phase is a uint and is cast to int here. The initial container pass arrives
                // as 0, which the inner overload treats as the moment to set the root and detach
                // the DataContext handler.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /* Reset state. */
            public void ResetTemplate()
            {
                // ResetTemplate delegates to Recycle. Because Recycle's body is empty, a reset
                // keeps the element fields and the current dataRoot as they are, and the next
                // ProcessBindings call overwrites them.
                Recycle();
            }

            /// <summary>
            /// Runs once per container pass. It binds the item from the pass to this row's elements
            /// and reports through nextPhase that no later phase is wanted.
            /// </summary>
            public void ProcessBindings (object item, int itemIndex, int phase, out int nextPhase)
            {
                // Every path leaves nextPhase at -1, so the caller never schedules a further phase
                // for this row.
                nextPhase = -1;
                 
                // Only the initial pass, phase 0, replaces the root and detaches the handler. Any
                // other phase skips straight to Update_, whose bit test then decides whether
                // anything is written.
                if (phase == (0 /* Binding.InitialPhase */))
                {
                    nextPhase = -1;

                    // A null item is rejected by SetDataRoot and the previous dataRoot stays.
                    // Update_ below still gets the raw item, skips it when null, and leaves the
                    // old texts.
                    SetDataRoot(item);
                    // The flag makes the unsubscription run at most once per binding object,
                    // however many items the same container later shows.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // element is null either because the Grid has been collected or because
                        // Target is not a Grid. In both cases the removal is skipped and the flag
                        // stays set.
                        var element = obj70.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element != null)
                        {
                            // Once items arrive through container events, a DataContext change
                            // would write the same row a second time through
                            // DataContextChangedHandler. Detaching the handler leaves the
                            // container path as the only source of updates.
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Marks the row as bound so that a later Initialize call does not run Update
                    // over the stored dataRoot again.
                    initialized = true;
                }

                // The phase number becomes a single bit. Phase 0 gives 1 << 0 = 1, which matches
                // the InitialPhase bit that Update_ and each field method test, so all three texts
                // are written. The item is cast again here instead of using dataRoot, so a null
                // item reaches Update_ as null.
                Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu>(item), (1 << phase));
            }

            /// <summary>
            /// Empty body: the row keeps no per-item state, so reusing a container needs no cleanup
            /// before the next item is bound.
            /// </summary>
            public void Recycle()
            {

            }

            // IDataTemplateComponent

            /// <summary>
            /// Initialize()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Initialize()
            {
                // Runs Update only while initialized is false. After any Update or any
                // initial-phase ProcessBindings call, Initialize does nothing.
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Update()
            {
                // Uses the stored dataRoot instead of an incoming item and passes NOT_PHASED as
                // the phase. The combined bit test in Update_ and in each field method therefore
                // passes without a container phase.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Nothing in this class subscribes to the row's property changes, so there are no
            /// listeners to release. initialized is also left as it is.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void StopTracking()
            {
            }

            /// <summary>
            /// No element in this row template can be unloaded separately, so every id is rejected
            /// with ArgumentException.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /* DataRoot Set() */
            public bool SetDataRoot(object newDataRoot)
            {
                // Null returns false and keeps the previous dataRoot. DataContextChangedHandler
                // uses the result to decide whether to run Update.
                if (newDataRoot != null)
                {
                    // The stored root is the typed row object, which Update later reads from.
                    dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Update_(global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu obj, int phase)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_(global::MineDor.Desktop.ViewModels.NabizOnlineKullaniciGoruntu obj, int phase)
            {
                // A null row writes nothing, so each TextBlock keeps the text it last showed.
                if(obj != null)
                {
                    // Passes when phase has either the NOT_PHASED bit, as sent by Update, or bit
                    // 0, as sent for container phase 0. For example, phase 0 arrives as 1, and 1 &
                    // (NOT_PHASED | 1) is nonzero.
                    if ((phase & (NOT_PHASED | (1 << 0) /* Binding.InitialPhase */ )) != 0)
                    {
                        // All three properties are read from the row once per pass. Nothing here
                        // subscribes to later changes, so an edited property appears only after
                        // the next Update or container pass.
                        Update_AdSoyad(obj.AdSoyad, phase);
                        Update_KullaniciAdi(obj.KullaniciAdi, phase);
                        Update_SaatText(obj.SaatText, phase);
                    }
                }
            }
                
            /// <summary>
            /// Update_AdSoyad(string obj, int phase)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_AdSoyad(string obj, int phase)
            {
                // Repeats the phase test of Update_, so this method can be called on its own with
                // the same phase value and gets the same filtering.
                if ((phase & (NOT_PHASED | (1 << 0) /* Binding.InitialPhase */ )) != 0)
                {
        
                    // Writes AdSoyad into obj71's Text. The value is handed over as read,
                    // including null.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj71, obj, null);
                }
            }
                
            /// <summary>
            /// Update_KullaniciAdi(string obj, int phase)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_KullaniciAdi(string obj, int phase)
            {
                // Same phase filter as in Update_AdSoyad: it passes only for NOT_PHASED or the
                // initial-phase bit.
                if ((phase & (NOT_PHASED | (1 << 0) /* Binding.InitialPhase */ )) != 0)
                {
        
                    // Writes KullaniciAdi into obj72's Text, as read from the row.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj72, obj, null);
                }
            }
                
            /// <summary>
            /// Update_SaatText(string obj, int phase)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private void Update_SaatText(string obj, int phase)
            {
                // Same phase filter as the other field methods, so all three TextBlocks are
                // written together on the same passes.
                if ((phase & (NOT_PHASED | (1 << 0) /* Binding.InitialPhase */ )) != 0)
                {
        
                    // Writes SaatText into obj73's Text, as read from the row.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj73, obj, null);
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        
        private partial class NabizPage_obj1_Bindings: global::Microsoft.UI.Xaml.Markup.IComponentConnector, INabizPage_Bindings
        {
            /// <summary>
            /// The page itself is the root of these bindings. TryGet_ hands out this field, so
            /// every value chain starts here.
            /// </summary>
            private NabizPage dataRoot;
            /// <summary>
            /// False until Update runs. StopTracking sets it back to false, so the next Initialize
            /// call, from Loading or Activated, runs Update again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 sets the sign bit, giving int.MinValue (-2147483648). This bit lies
            /// above any bit that 1 &lt;&lt; phase sets for a phase from 0 to 30, so it can mark a
            /// full, non-phased update.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// 1 &lt;&lt; 30 is 1073741824, a second flag bit separate from NOT_PHASED.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
        
            /// <summary>
            /// Element references filled by Connect, one per connection id: obj74 receives id 74,
            /// and so on in the same pattern. Until Connect has stored an element, its field is
            /// null.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.ProgressBar obj74;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj75;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
            private global::Microsoft.UI.Xaml.Controls.ScrollViewer obj77;
            private global::Microsoft.UI.Xaml.Controls.Border obj78;
            private global::Microsoft.UI.Xaml.Controls.Border obj79;
            private global::Microsoft.UI.Xaml.Controls.Border obj80;
            private global::Microsoft.UI.Xaml.Controls.Border obj81;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj82;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj83;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj84;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj85;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj86;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj87;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj88;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj89;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj90;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj91;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj92;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj93;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj94;
            private global::Microsoft.UI.Xaml.Controls.Button obj95;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj96;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj97;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj98;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj99;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj100;
            private global::Microsoft.UI.Xaml.Controls.Border obj101;
            private global::Microsoft.UI.Xaml.Controls.Border obj102;
            private global::Microsoft.UI.Xaml.Controls.Border obj103;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj105;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj106;
            private global::Microsoft.UI.Xaml.Controls.Border obj107;
            private global::Microsoft.UI.Xaml.Controls.Border obj108;
            private global::Microsoft.UI.Xaml.Controls.Border obj109;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj110;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj111;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj112;
            private global::Microsoft.UI.Xaml.Controls.Border obj113;
            private global::Microsoft.UI.Xaml.Controls.Border obj114;
            private global::Microsoft.UI.Xaml.Controls.Border obj115;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj116;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj117;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj118;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj119;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj120;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj121;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj122;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj123;
            private global::Microsoft.UI.Xaml.Controls.Border obj124;
            private global::Microsoft.UI.Xaml.Controls.Border obj125;
            private global::Microsoft.UI.Xaml.Controls.Border obj126;
            private global::Microsoft.UI.Xaml.Controls.Border obj127;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj128;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj129;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj130;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj131;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj132;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj133;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj134;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj135;
            private global::Microsoft.UI.Xaml.Controls.Expander obj136;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj137;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj138;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj139;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj140;
            private global::Microsoft.UI.Xaml.Controls.Border obj141;
            private global::Microsoft.UI.Xaml.Controls.Border obj142;
            private global::Microsoft.UI.Xaml.Controls.Border obj143;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj144;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj145;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj146;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj147;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj148;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj149;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj150;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj151;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj152;
            /// <summary>
            /// obj153 is a Run, a text element rather than a control, and it is stored like the
            /// controls under its id.
            /// </summary>
            private global::Microsoft.UI.Xaml.Documents.Run obj153;
            private global::Microsoft.UI.Xaml.Controls.Button obj156;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj157;
        
            /// <summary>
            /// Created in the constructor with a back-reference to this object. SetDataRoot and
            /// StopTracking both call ReleaseAllListeners on it.
            /// </summary>
            private NabizPage_obj1_BindingsTracking bindingsTracking;

            /// <summary>
            /// A string-keyed map of delegates that starts empty for each binding object.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            /// <summary>
            /// The tracking helper is created here before any Connect, SetDataRoot or StopTracking
            /// call, so the ReleaseAllListeners calls in those methods always have an instance to
            /// act on.
            /// </summary>
            public NabizPage_obj1_Bindings()
            {
                // Passing this lets the tracking helper reach back into this binding object.
                this.bindingsTracking = new NabizPage_obj1_BindingsTracking(this);
            }
        

            /// <summary>
            /// Connect()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Connect(int connectionId, object target)
            {
                // Ids 74 through 153, plus 156 and 157, are stored. Any other id, for example 154,
                // reaches default and is dropped without error.
                switch(connectionId)
                {
                    case 74:
                    // Each case casts target with CastExtensions.As to the element type stored
                    // under that id. Here id 74 is a ProgressBar.
                    this.obj74 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressBar>(target);
                    break;
                    case 75:
                    this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                    break;
                    case 76:
                    this.obj76 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 77:
                    // Id 77 is the page's ScrollViewer. Like every other element here, and unlike
                    // the Grid in the row class, it is held by a strong reference.
                    this.obj77 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                    break;
                    case 78:
                    this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 79:
                    this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 80:
                    this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 81:
                    this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 82:
                    this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    break;
                    case 83:
                    this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 84:
                    this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 85:
                    this.obj85 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 86:
                    this.obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 87:
                    this.obj87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 88:
                    this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                    break;
                    case 89:
                    this.obj89 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                    break;
                    case 90:
                    this.obj90 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 91:
                    this.obj91 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 92:
                    this.obj92 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 93:
                    this.obj93 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 94:
                    this.obj94 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 95:
                    // obj95 and obj156 are the two Button references stored by this switch.
                    this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                    case 96:
                    this.obj96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 97:
                    this.obj97 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>(target);
                    break;
                    case 98:
                    this.obj98 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                    case 99:
                    this.obj99 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 100:
                    this.obj100 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 101:
                    this.obj101 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 102:
                    this.obj102 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 103:
                    this.obj103 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 104:
                    this.obj104 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 105:
                    this.obj105 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 106:
                    this.obj106 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 107:
                    this.obj107 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 108:
                    this.obj108 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 109:
                    this.obj109 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 110:
                    this.obj110 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 111:
                    this.obj111 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 112:
                    this.obj112 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 113:
                    this.obj113 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 114:
                    this.obj114 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 115:
                    this.obj115 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 116:
                    this.obj116 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 117:
                    this.obj117 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 118:
                    this.obj118 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 119:
                    this.obj119 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 120:
                    this.obj120 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 121:
                    this.obj121 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 122:
                    this.obj122 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 123:
                    this.obj123 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 124:
                    this.obj124 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 125:
                    this.obj125 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 126:
                    this.obj126 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 127:
                    this.obj127 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 128:
                    this.obj128 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 129:
                    this.obj129 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 130:
                    this.obj130 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 131:
                    this.obj131 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 132:
                    this.obj132 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    break;
                    case 133:
                    this.obj133 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 134:
                    this.obj134 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 135:
                    this.obj135 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 136:
                    // Id 136 is the only Expander stored here.
                    this.obj136 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Expander>(target);
                    break;
                    case 137:
                    this.obj137 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 138:
                    this.obj138 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 139:
                    this.obj139 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 140:
                    this.obj140 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 141:
                    this.obj141 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 142:
                    this.obj142 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 143:
                    this.obj143 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                    case 144:
                    this.obj144 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 145:
                    this.obj145 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 146:
                    this.obj146 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 147:
                    this.obj147 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 148:
                    this.obj148 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 149:
                    this.obj149 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 150:
                    this.obj150 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 151:
                    this.obj151 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    case 152:
                    this.obj152 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>(target);
                    break;
                    case 153:
                    // The Run for id 153 is cast to the Documents namespace type, not to a
                    // Controls type.
                    this.obj153 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                    break;
                    case 156:
                    this.obj156 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                    case 157:
                    this.obj157 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element on the page supplies its own binding connector, so every id and
                // target get null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Initialize()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Initialize()
            {
                // Runs Update only once until StopTracking clears initialized. Repeated Loading or
                // Activated calls therefore do not write the values again.
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Update()
            {
                // Runs a full pass over the current page root, marked with NOT_PHASED rather than
                // a container phase.
                this.Update_(this.dataRoot, NOT_PHASED);
                // Set after the pass so that Initialize skips the next call.
                initialized = true;
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void StopTracking()
            {
                // Detaches every change listener held by the tracking helper.
                this.bindingsTracking.ReleaseAllListeners();
                // Clearing the flag makes the next Initialize call run a fresh Update.
                initialized = false;
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element on this page can be unloaded separately, so every id is rejected with
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot()
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the null check. Even a rejected null root
                // therefore detaches tracking from the old root, while dataRoot itself keeps its
                // old value.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // The root is typed as NabizPage, so TryGet_ and the ViewModel chain read from
                    // this page instance.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.Views.NabizPage>(newDataRoot);
                    return true;
                }
                // False tells the caller that no new root was set.
                return false;
            }

            /// <summary>
            /// Activated(object sender, global::Microsoft.UI.Xaml.WindowActivatedEventArgs e)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                // A window activation only reaches Update while initialized is false; otherwise
                // this call does nothing.
                this.Initialize();
            }
            
            /// <summary>
            /// Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                // Loading works like Activated: it goes through Initialize, so values are written
                // at most once before StopTracking.
                this.Initialize();
            }

            /// <summary>
            /// Reads Yenileniyor. Returns false and val false when the page or its ViewModel is
            /// null.
            /// </summary>
            private bool TryGet_ViewModel_Yenileniyor(out bool val)
            {
                // Both the lookup result and a non-null ViewModel are required, because
                // TryGet_ViewModel can return true with a null ViewModel when the page's ViewModel
                // property is null.
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.Yenileniyor;
                    return true;
                }
                // On failure val takes bool's default, false, so a caller that ignores the return
                // value still reads a defined value.
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Middle link of every chain: it turns the root page into its ViewModel, and each
            /// property helper above and below builds on it.
            /// </summary>
            private bool TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel val)
            {            
                // TryGet_ always reports success, so the parent != null check is what actually
                // catches a missing root. Example: with dataRoot null, this returns false and val
                // null.
                if (this.TryGet_(out global::MineDor.Desktop.Views.NabizPage parent) && parent != null)
                {
                    // Returns true even when ViewModel is null. The property helpers check for
                    // that separately.
                    val = parent.ViewModel;
                    return true;
                }            
                // A null page yields a null ViewModel and false.
                val = default(global::MineDor.Desktop.ViewModels.NabizViewModel);
                return false;
            }
            /// <summary>
            /// Start of every chain. It hands out dataRoot as it is and always returns true, even
            /// when dataRoot is null.
            /// </summary>
            private bool TryGet_(out global::MineDor.Desktop.Views.NabizPage val)
            {
                val = this.dataRoot;
                // Success here says nothing about null; the next link must check val.
                return true;
            }
            /// <summary>
            /// Reads IlkYukleme the same way. A missing page or ViewModel gives false and val
            /// false.
            /// </summary>
            private bool TryGet_ViewModel_IlkYukleme(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.IlkYukleme;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads the text value Hata. On failure val is null, string's default, rather than an
            /// empty string.
            /// </summary>
            private bool TryGet_ViewModel_Hata(out string val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.Hata;
                    return true;
                }
                val = default(string);
                return false;
            }
            /// <summary>
            /// Reads NabizYok; false with val false when the chain breaks.
            /// </summary>
            private bool TryGet_ViewModel_NabizYok(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.NabizYok;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads ApiCokmeVar; a null page or ViewModel gives false and val false.
            /// </summary>
            private bool TryGet_ViewModel_ApiCokmeVar(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.ApiCokmeVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads EIrsaliyeVar through the same page-then-ViewModel chain, defaulting to false.
            /// </summary>
            private bool TryGet_ViewModel_EIrsaliyeVar(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.EIrsaliyeVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads IadeFiyatlamaVar; val stays false when there is no ViewModel.
            /// </summary>
            private bool TryGet_ViewModel_IadeFiyatlamaVar(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.IadeFiyatlamaVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads GunlukVar; the return value separates a real false from a missing ViewModel.
            /// </summary>
            private bool TryGet_ViewModel_GunlukVar(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.GunlukVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads HatalarBos, a bool flag, with the same false default on a broken chain.
            /// </summary>
            private bool TryGet_ViewModel_HatalarBos(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.HatalarBos;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads YavasBos; val is false whenever the page or ViewModel is null.
            /// </summary>
            private bool TryGet_ViewModel_YavasBos(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.YavasBos;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads CokCagrilanBos through the shared chain; on failure val is false.
            /// </summary>
            private bool TryGet_ViewModel_CokCagrilanBos(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.CokCagrilanBos;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads SurumlerBos; returns false and val false without a ViewModel.
            /// </summary>
            private bool TryGet_ViewModel_SurumlerBos(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.SurumlerBos;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads GunlukKirilimVar; a null page or ViewModel yields false for both the result
            /// and val.
            /// </summary>
            private bool TryGet_ViewModel_GunlukKirilimVar(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.GunlukKirilimVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads IadeSupurmeMesajiVar, defaulting to false when the chain cannot reach a
            /// ViewModel.
            /// </summary>
            private bool TryGet_ViewModel_IadeSupurmeMesajiVar(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.IadeSupurmeMesajiVar;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads IadeSupurmeCalisiyor. As with the other flags, a false result means no
            /// ViewModel was reached, not that the flag is false.
            /// </summary>
            private bool TryGet_ViewModel_IadeSupurmeCalisiyor(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.IadeSupurmeCalisiyor;
                    return true;
                }
                val = default(bool);
                return false;
            }
            /// <summary>
            /// Reads IadeKuyrukKapali, the last flag helper. It follows the same pattern: true with
            /// the value when a ViewModel exists, otherwise false with val false.
            /// </summary>
            private bool TryGet_ViewModel_IadeKuyrukKapali(out bool val)
            {
                if (this.TryGet_ViewModel(out global::MineDor.Desktop.ViewModels.NabizViewModel x) && x != null)
                {
                    val = x.IadeKuyrukKapali;
                    return true;
                }
                val = default(bool);
                return false;
            }
        }
    }
}
