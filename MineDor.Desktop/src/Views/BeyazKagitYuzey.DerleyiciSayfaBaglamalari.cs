/*
 * Connects the BeyazKagitYuzey control's XAML elements to its binding logic, through two nested
 * binding classes. The obj170 bindings write a string into one TextBlock, copy a BaglantiSarti
 * label into two tooltips, and queue two BoolToVisibility conversions. The obj1 bindings keep
 * references to the page's elements and read boolean flags from the control's Vm (a
 * FiyatlandirmaViewModel). Calls run in this order: Connect stores each element by id, SetDataRoot
 * stores the control, and Initialize (from Activated or Loading) runs Update once. StopTracking
 * clears the initialized flag, so the next Initialize pulls all values again.
 */
#pragma warning disable 1591

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// BeyazKagitYuzey
    /// </summary>
    public sealed partial class BeyazKagitYuzey : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class BeyazKagitYuzey_obj170_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.BeyazKagitYuzey.IBeyazKagitYuzey_Bindings
        {
            /// <summary>
            /// Sets the incoming string as the Text of obj171 through the shared setter. Nothing
            /// happens unless the phase has the NOT_PHASED or DATA_CHANGED bit set; a phase of 0
            /// skips the write and leaves the old text in place.
            /// </summary>
            private void Update_Metin(string obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj171, obj, null);
                }
            }
            /// <summary>
            /// A null BaglantiSarti skips the whole update, so the two tooltips keep whatever label
            /// they showed before rather than being cleared. A non-null object passes its Etiket
            /// down with the same phase.
            /// </summary>
            private void Update_Sart(global::MineDor.Desktop.ViewModels.BaglantiSarti obj, int phase)
            {
                if(obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_Sart_Etiket(obj.Etiket, phase);
                    }
                }
            }
            /// <summary>
            /// The same label string goes to both obj172 and obj173, so the two elements always
            /// show identical tooltip text after an update. If Etiket is null, null is passed to
            /// the setter for both.
            /// </summary>
            private void Update_Sart_Etiket(string obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj172, obj, null);
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj173, obj, null);
                }
            }
            /// <summary>
            /// The bool argument is not read here. The change only triggers registration of the
            /// pending conversion, and that conversion is run later by its registered delegate.
            /// </summary>
            private void Update_UygulanabilirMi(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3581319508(phase);
            }

            /// <summary>
            /// Assigning through the dictionary indexer replaces any entry already stored under
            /// this key. Several changes in one pass therefore leave one queued delegate, not one
            /// per change.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3581319508(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3581319508"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_3581319508;
                }
            }
            /// <summary>
            /// As with UygulanabilirMi, the bool value itself is ignored; only the queuing of the
            /// second visibility conversion depends on this call.
            /// </summary>
            private void Update_UygulandiMi(bool obj, int phase)
            {
                Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_543414554(phase);
            }

            /// <summary>
            /// Uses its own key, separate from the UygulanabilirMi conversion, so both conversions
            /// can be pending at the same time without overwriting each other.
            /// </summary>
            private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_543414554(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    this.PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_543414554"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_543414554;
                }
            }
            /// <summary>
            /// Holds the obj170 bindings only through a weak reference, so the tracker alone does
            /// not keep the bindings object alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class BeyazKagitYuzey_obj170_BindingsTracking
            {
                /// <summary>
                /// Set to null once the target has been found collected. After that, every later
                /// lookup returns null without touching the WeakReference again.
                /// </summary>
                private global::System.WeakReference<global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj170_Bindings> weakRefToBindingObj;
                /// <summary>
                /// Wraps the bindings object in a new WeakReference; the caller keeps the only
                /// strong reference.
                /// </summary>
                public BeyazKagitYuzey_obj170_BindingsTracking(global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj170_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj170_Bindings>(obj);
                }
                /// <summary>
                /// Returns the bindings object while it is still alive, or null otherwise. On the
                /// first call that finds the target gone, it drops the reference and releases
                /// listeners, so that cleanup runs at most once.
                /// </summary>
                public global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj170_Bindings TryGetBindingObject()
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj170_Bindings bindingObject = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            // Cleanup runs here because no live bindings object remains to receive
                            // updates.
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// The body is empty, so every call, including the one from TryGetBindingObject,
                /// has no effect.
                /// </summary>
                public void ReleaseAllListeners()
                {
                }
            }
            /// <summary>
            /// Signature for queued function bindings; the phase is passed along so the delegate
            /// can apply the same NOT_PHASED / DATA_CHANGED check when it runs.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.MineDor_DesktopVtableClasses.MineDor_Desktop_Views_PrimHesaplamaPage_PrimHesaplamaPage_obj1_BindingsWinRTTypeDetails))]
        private partial class BeyazKagitYuzey_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.BeyazKagitYuzey.IBeyazKagitYuzey_Bindings
        {
            /// <summary>
            /// The BeyazKagitYuzey whose Vm is read by the TryGet_ chain. SetDataRoot assigns it,
            /// and it stays null until that method gets a non-null argument.
            /// </summary>
            private global::MineDor.Desktop.Views.BeyazKagitYuzey dataRoot;
            /// <summary>
            /// Guards Initialize so values are pulled once. Update sets it and StopTracking clears
            /// it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31 of an int, so the value is negative: 1 &lt;&lt; 31 equals -2147483648
            /// (int.MinValue). Bitwise tests still work, because an AND with this mask is non-zero
            /// exactly when the top bit is set.
            /// </summary>
            private const int NOT_PHASED = (1 << 31); // 0x80000000
            /// <summary>
            /// Bit 30, 1073741824. Together with NOT_PHASED it forms the mask 0xC0000000 that the
            /// update methods test against the phase.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30); // 0x40000000
            /// <summary>
            /// The element references below are filled one by one by Connect and stay null until
            /// their id arrives. The ids are not contiguous; ids such as 63, 64 or 68 have no field
            /// and fall to the default case.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj25;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj26;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj27;
            private global::Microsoft.UI.Xaml.Controls.Border obj28;
            private global::Microsoft.UI.Xaml.Controls.Border obj29;
            private global::Microsoft.UI.Xaml.Controls.Border obj30;
            private global::Microsoft.UI.Xaml.Controls.Border obj31;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj32;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj33;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj34;
            private global::Microsoft.UI.Xaml.Controls.Grid obj35;
            private global::Microsoft.UI.Xaml.Controls.Border obj36;
            private global::Microsoft.UI.Xaml.Controls.Border obj37;
            private global::Microsoft.UI.Xaml.Controls.Border obj38;
            private global::Microsoft.UI.Xaml.Controls.Grid obj39;
            private global::Microsoft.UI.Xaml.Controls.Button obj40;
            private global::Microsoft.UI.Xaml.Controls.Grid obj41;
            private global::Microsoft.UI.Xaml.Controls.Button obj42;
            private global::Microsoft.UI.Xaml.Controls.Button obj43;
            private global::Microsoft.UI.Xaml.Controls.Button obj44;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj45;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj46;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj47;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj48;
            private global::Microsoft.UI.Xaml.Controls.Border obj49;
            private global::Microsoft.UI.Xaml.Controls.Border obj50;
            private global::Microsoft.UI.Xaml.Controls.Border obj51;
            private global::Microsoft.UI.Xaml.Controls.Border obj52;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj53;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj54;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj55;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj56;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj57;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj58;
            private global::Microsoft.UI.Xaml.Controls.Button obj59;
            private global::Microsoft.UI.Xaml.Controls.Button obj60;
            private global::Microsoft.UI.Xaml.Controls.Button obj61;
            private global::Microsoft.UI.Xaml.Controls.Button obj62;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj65;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj66;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj67;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj69;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj70;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj71;
            private global::Microsoft.UI.Xaml.Controls.Border obj72;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj73;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj89;
            private global::Microsoft.UI.Xaml.Controls.Grid obj90;
            private global::Microsoft.UI.Xaml.Controls.Grid obj91;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj92;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj93;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj94;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj95;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj96;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj97;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj98;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj99;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj100;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj101;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj102;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj103;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj105;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj106;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj107;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj159;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj160;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj161;
            private global::Microsoft.UI.Xaml.Controls.Border obj162;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj163;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj164;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj165;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj166;
            private global::Microsoft.UI.Xaml.Controls.Border obj167;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj168;
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton obj174;
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton obj175;
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton obj176;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj177;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj178;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj179;
            private global::Microsoft.UI.Xaml.Controls.Button obj180;
            private global::Microsoft.UI.Xaml.Controls.Border obj181;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj182;
            /// <summary>
            /// Created in the constructor, so StopTracking and SetDataRoot can call it without a
            /// null check.
            /// </summary>
            private BeyazKagitYuzey_obj1_BindingsTracking bindingsTracking;
            /// <summary>
            /// Keyed by conversion name, so queuing the same conversion twice replaces the earlier
            /// delegate instead of adding a second one.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            /// <summary>
            /// Passes itself to the tracking object, so the tracker exists before any other member
            /// is called.
            /// </summary>
            public BeyazKagitYuzey_obj1_Bindings()
            {
                this.bindingsTracking = new BeyazKagitYuzey_obj1_BindingsTracking(this);
            }
            /// <summary>
            /// Stores each element under the field matching its connection id, casting target to
            /// that field's type. A target of the wrong type throws InvalidCastException. An id
            /// with no case is silently ignored, and calling again with the same id replaces the
            /// stored reference.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    // In C# the position of default does not matter; it is chosen only when no
                    // case label matches.
                    default:
                    break;
                    case 25:
                    this.obj25 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    break;
                    case 26:
                    this.obj26 = (global::Microsoft.UI.Xaml.Controls.ProgressRing)target;
                    break;
                    case 27:
                    this.obj27 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    break;
                    case 28:
                    this.obj28 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 29:
                    this.obj29 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 30:
                    this.obj30 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 31:
                    this.obj31 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 32:
                    this.obj32 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    break;
                    case 33:
                    this.obj33 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    break;
                    case 34:
                    this.obj34 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    break;
                    case 35:
                    this.obj35 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    break;
                    case 36:
                    this.obj36 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 37:
                    this.obj37 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 38:
                    this.obj38 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 39:
                    this.obj39 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    break;
                    case 40:
                    this.obj40 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 41:
                    this.obj41 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    break;
                    case 42:
                    this.obj42 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 43:
                    this.obj43 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 44:
                    this.obj44 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 45:
                    this.obj45 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    break;
                    case 46:
                    this.obj46 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 47:
                    this.obj47 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 48:
                    this.obj48 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 49:
                    this.obj49 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 50:
                    this.obj50 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 51:
                    this.obj51 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 52:
                    this.obj52 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 53:
                    this.obj53 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    break;
                    case 54:
                    this.obj54 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 55:
                    this.obj55 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 56:
                    this.obj56 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    break;
                    case 57:
                    this.obj57 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 58:
                    this.obj58 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 59:
                    this.obj59 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 60:
                    this.obj60 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 61:
                    this.obj61 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 62:
                    this.obj62 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 65:
                    this.obj65 = (global::Microsoft.UI.Xaml.Controls.ProgressRing)target;
                    break;
                    case 66:
                    this.obj66 = (global::Microsoft.UI.Xaml.Controls.ProgressRing)target;
                    break;
                    case 67:
                    this.obj67 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 69:
                    this.obj69 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 70:
                    this.obj70 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 71:
                    this.obj71 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    break;
                    case 72:
                    this.obj72 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 73:
                    this.obj73 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    break;
                    case 89:
                    this.obj89 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 90:
                    this.obj90 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    break;
                    case 91:
                    this.obj91 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    break;
                    case 92:
                    this.obj92 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    break;
                    case 93:
                    this.obj93 = (global::Microsoft.UI.Xaml.Controls.StackPanel)target;
                    break;
                    case 94:
                    this.obj94 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 95:
                    this.obj95 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 96:
                    this.obj96 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 97:
                    this.obj97 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 98:
                    this.obj98 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 99:
                    this.obj99 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 100:
                    this.obj100 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 101:
                    this.obj101 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 102:
                    this.obj102 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 103:
                    this.obj103 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 104:
                    this.obj104 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 105:
                    this.obj105 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 106:
                    this.obj106 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 107:
                    this.obj107 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 159:
                    this.obj159 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 160:
                    this.obj160 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 161:
                    this.obj161 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 162:
                    this.obj162 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 163:
                    this.obj163 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 164:
                    this.obj164 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 165:
                    this.obj165 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 166:
                    this.obj166 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 167:
                    this.obj167 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 168:
                    this.obj168 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)target;
                    break;
                    case 174:
                    this.obj174 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                    break;
                    case 175:
                    this.obj175 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                    break;
                    case 176:
                    this.obj176 = (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)target;
                    break;
                    case 177:
                    this.obj177 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 178:
                    this.obj178 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    break;
                    case 179:
                    this.obj179 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                    case 180:
                    this.obj180 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    break;
                    case 181:
                    this.obj181 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    break;
                    case 182:
                    this.obj182 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    break;
                }
                // Each case has already stored its element, so nothing remains to do after the
                // switch.
                return;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// Initializes the bindings once, by pulling the current values.
            /// </summary>
            public void Initialize()
            {
                if(!this.initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Pull values from the view model and update the UI.
            /// </summary>
            public void Update()
            {
                // NOT_PHASED makes every phase check pass, so all bound values are written in this
                // pass. The initialized flag is set only after Update_ returns; if Update_ throws,
                // the flag stays false and the next Initialize tries again.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            /// <summary>
            /// Release all event listeners (this will cause the object to stop receiving updates)
            /// </summary>
            public void StopTracking()
            {
                // Releases the listeners first, then clears initialized, so the next Initialize
                // re-reads every value rather than trusting stale ones.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            /// <summary>
            /// Every call throws ArgumentException, whatever the id, so callers must not rely on
            /// unloading any element through this class.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Listeners are released before the argument is checked. A null argument keeps the
            /// previous dataRoot and returns false; a non-null object of another type throws
            /// InvalidCastException after the release has already happened. This method does not
            /// clear initialized and does not call Update.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::MineDor.Desktop.Views.BeyazKagitYuzey)newDataRoot;
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Event Handler for Activated event on object window.
            /// </summary>
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }
            /// <summary>
            /// Ignores the source element and data, like Activated, and only triggers Initialize.
            /// </summary>
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }
            /// <summary>
            /// Reads BelgeYokGoster through TryGet_Vm. When the control or its Vm is null, it
            /// returns false with val set to default (false), so the caller can tell a missing Vm
            /// apart from a real false.
            /// </summary>
            private bool TryGet_Vm_BelgeYokGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.BelgeYokGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Comparing with default(UserControl) is a null check. A null dataRoot returns false
            /// and a null val. A present control returns true even when its Vm is null, so each
            /// flag getter checks _this for null itself.
            /// </summary>
            private bool TryGet_Vm(out global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel val)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey _this;
                if (TryGet_(out _this) && _this != default(global::Microsoft.UI.Xaml.Controls.UserControl))
                {
                    val = _this.Vm;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Always returns true, even while dataRoot is still null; the null test happens one
            /// level up in TryGet_Vm.
            /// </summary>
            private bool TryGet_(out global::MineDor.Desktop.Views.BeyazKagitYuzey val)
            {
                val = this.dataRoot;
                return true;
            }
            /// <summary>
            /// Reads IlkYuklemeGoster with the same two null checks. A missing control or Vm gives
            /// false with val false.
            /// </summary>
            private bool TryGet_Vm_IlkYuklemeGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.IlkYuklemeGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads IcerikGoster. It fails the same way as the other flag getters when the control
            /// or its Vm is absent.
            /// </summary>
            private bool TryGet_Vm_IcerikGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.IcerikGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads SistemeGonderildiUyarisi. If the Vm is null, val is false and the method
            /// returns false.
            /// </summary>
            private bool TryGet_Vm_SistemeGonderildiUyarisi(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.SistemeGonderildiUyarisi;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads LavaboUyariGoster. Like the other getters, it walks dataRoot, then Vm, then
            /// the property on each call, so it always sees the Vm assigned at that moment.
            /// </summary>
            private bool TryGet_Vm_LavaboUyariGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.LavaboUyariGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads BaglantiUyariGoster with the same chain; val is only meaningful when the
            /// method returns true.
            /// </summary>
            private bool TryGet_Vm_BaglantiUyariGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.BaglantiUyariGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads MarkaIskontoUyariGoster. A null Vm gives a false return and a default val.
            /// </summary>
            private bool TryGet_Vm_MarkaIskontoUyariGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.MarkaIskontoUyariGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads EvrakAciklamaGoster through the same dataRoot, then Vm chain, with the same
            /// false result when either link is null.
            /// </summary>
            private bool TryGet_Vm_EvrakAciklamaGoster(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.EvrakAciklamaGoster;
                    return true;
                }
                val = default;
                return false;
            }
            /// <summary>
            /// Reads KagitVar, the last of the flag getters. As with the others, a false return
            /// means the Vm could not be reached, not that the flag is false.
            /// </summary>
            private bool TryGet_Vm_KagitVar(out bool val)
            {
                global::MineDor.Desktop.ViewModels.FiyatlandirmaViewModel _this;
                if (TryGet_Vm(out _this) && _this != null)
                {
                    val = _this.KagitVar;
                    return true;
                }
                val = default;
                return false;
            }
        }
    }
}

#pragma warning restore 1591
