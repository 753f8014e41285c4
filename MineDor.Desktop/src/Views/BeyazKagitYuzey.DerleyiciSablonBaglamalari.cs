using System;
using System.Collections.Generic;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using Windows.Storage.Streams;
using MineDor.Desktop.ViewModels;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace MineDor.Desktop.Views;

public sealed partial class BeyazKagitYuzey : UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
    [System.Diagnostics.DebuggerNonUserCode]
    private class BeyazKagitYuzey_obj14_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.BeyazKagitYuzey.IBeyazKagitYuzey_Bindings
    {
        private global::MineDor.Desktop.ViewModels.OncekiFiyatGorunum dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler = false;

        // Fields for each control that has bindings.
        private global::System.WeakReference obj14;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj15;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj17;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj18;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj19;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj20;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj21;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj22;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj23;
        private global::Microsoft.UI.Xaml.Documents.Run obj24;

        public BeyazKagitYuzey_obj14_Bindings()
        {
        }

        public void Connect(int connectionId, object target) 
        {
            switch(connectionId)
            {
            case 14:
                this.obj14 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                break;
            case 15:
                this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 17:
                this.obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 18:
                this.obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 19:
                this.obj19 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 20:
                this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 21:
                this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 22:
                this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 23:
                this.obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 24:
                this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Documents.Run>(target);
                break;
            case 16:
                break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (this.SetDataRoot(args.NewValue))
            {
                this.Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            return false;
        }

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

        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == (0))
            {
                nextPhase = -1;
                this.SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    var target = (this.obj14.Target as global::Microsoft.UI.Xaml.Controls.Grid);
                    if (target!=null)
                    {
                        target.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                this.initialized = true;
            }
            this.Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.OncekiFiyatGorunum>(item), 1 << phase);
        }

        public void Recycle()
        {
        }

        // IBeyazKagitYuzey_Bindings

        public void Initialize()
        {
            if (!this.initialized)
            {
                this.Update();
            }
        }
        
        public void Update()
        {
            this.Update_(dataRoot, NOT_PHASED);
            this.initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(object newDataRoot)
        {
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.OncekiFiyatGorunum>(newDataRoot);
                return true;
            }
            return false;
        }

        // Update methods for each path node used in binding steps.
        private void Update_(global::MineDor.Desktop.ViewModels.OncekiFiyatGorunum obj, int phase)
        {
            if (obj != null)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.Update_ListeAdi(obj.ListeAdi, phase);
                    this.Update_Isk1Text(obj.Isk1Text, phase);
                    this.Update_Isk2Text(obj.Isk2Text, phase);
                    this.Update_Isk3Text(obj.Isk3Text, phase);
                    this.Update_BirimFiyatText(obj.BirimFiyatText, phase);
                    this.Update_TarihGosterim(obj.TarihGosterim, phase);
                    this.Update_MiktarText(obj.MiktarText, phase);
                    this.Update_BelgeNo(obj.BelgeNo, phase);
                    this.Update_NetBirimFiyatText(obj.NetBirimFiyatText, phase);
                }
            }
        }
        private void Update_ListeAdi(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj15, obj, null);
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj15, obj, null);
            }
        }


        private void Update_Isk1Text(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj17, obj, null);
            }
        }


        private void Update_Isk2Text(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj18, obj, null);
            }
        }


        private void Update_Isk3Text(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj19, obj, null);
            }
        }


        private void Update_BirimFiyatText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj20, obj, null);
            }
        }


        private void Update_TarihGosterim(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj21, obj, null);
            }
        }


        private void Update_MiktarText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj22, obj, null);
            }
        }


        private void Update_BelgeNo(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj23, obj, null);
            }
        }


        private void Update_NetBirimFiyatText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Documents_Run_Text(this.obj24, obj, null);
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
    [System.Diagnostics.DebuggerNonUserCode]
    private class BeyazKagitYuzey_obj75_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.BeyazKagitYuzey.IBeyazKagitYuzey_Bindings
    {
        private global::System.String dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler = false;

        // Fields for each control that has bindings.
        private global::System.WeakReference obj75;

        public BeyazKagitYuzey_obj75_Bindings()
        {
        }

        public void Connect(int connectionId, object target) 
        {
            if (connectionId == 75)
            {
                this.obj75 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (this.SetDataRoot(args.NewValue))
            {
                this.Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            return false;
        }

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

        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == (0))
            {
                nextPhase = -1;
                this.SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    var target = (this.obj75.Target as global::Microsoft.UI.Xaml.Controls.TextBlock);
                    if (target!=null)
                    {
                        target.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                this.initialized = true;
            }
            this.Update_(global::WinRT.CastExtensions.As<global::System.String>(item), 1 << phase);
        }

        public void Recycle()
        {
        }

        // IBeyazKagitYuzey_Bindings

        public void Initialize()
        {
            if (!this.initialized)
            {
                this.Update();
            }
        }
        
        public void Update()
        {
            this.Update_(dataRoot, NOT_PHASED);
            this.initialized = true;
        }

        public void StopTracking()
        {
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(object newDataRoot)
        {
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::System.String>(newDataRoot);
                return true;
            }
            return false;
        }

        // Update methods for each path node used in binding steps.
        private void Update_(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                if (this.obj75 != null)
                {
                    var objTextBlock75 = this.obj75.Target as global::Microsoft.UI.Xaml.Controls.TextBlock;
                    if (objTextBlock75 != null)
                    {
                        global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(objTextBlock75, obj, null);
                    }
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
    [System.Diagnostics.DebuggerNonUserCode]
    private partial class BeyazKagitYuzey_obj77_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::MineDor.Desktop.Views.BeyazKagitYuzey.IBeyazKagitYuzey_Bindings
    {
        private global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi dataRoot;
        private bool initialized = false;
        private const int NOT_PHASED = (1 << 31);
        private const int DATA_CHANGED = (1 << 30);
        private bool removedDataContextHandler = false;

        // Fields for each control that has bindings.
        private global::System.WeakReference obj77;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj78;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj79;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj80;
        private global::Microsoft.UI.Xaml.Controls.StackPanel obj81;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj82;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj83;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj84;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj85;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj86;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj87;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj88;

        private global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj77_Bindings.BeyazKagitYuzey_obj77_BindingsTracking bindingsTracking;
        private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

        public BeyazKagitYuzey_obj77_Bindings()
        {
            this.bindingsTracking = new global::MineDor.Desktop.Views.BeyazKagitYuzey.BeyazKagitYuzey_obj77_Bindings.BeyazKagitYuzey_obj77_BindingsTracking(this);
        }

        public void Connect(int connectionId, object target) 
        {
            switch(connectionId)
            {
            case 77:
                this.obj77 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                break;
            case 78:
                this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 79:
                this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 80:
                this.obj80 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 81:
                this.obj81 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                break;
            case 82:
                this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 83:
                this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 84:
                this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 85:
                this.obj85 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 86:
                this.obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 87:
                this.obj87 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            case 88:
                this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if (this.SetDataRoot(args.NewValue))
            {
                this.Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            return false;
        }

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

        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == (0))
            {
                nextPhase = -1;
                this.SetDataRoot(item);
                if (!this.removedDataContextHandler)
                {
                    this.removedDataContextHandler = true;
                    var target = (this.obj77.Target as global::Microsoft.UI.Xaml.Controls.Grid);
                    if (target!=null)
                    {
                        target.DataContextChanged -= this.DataContextChangedHandler;
                    }
                }
                this.initialized = true;
            }
            this.Update_(global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi>(item), 1 << phase);
        }

        public void Recycle()
        {
            bindingsTracking.ReleaseAllListeners();
        }

        // IBeyazKagitYuzey_Bindings

        public void Initialize()
        {
            if (!this.initialized)
            {
                this.Update();
            }
        }

        public void Update()
        {
            this.Update_(dataRoot, NOT_PHASED);
            this.initialized = true;
        }

        public void StopTracking()
        {
            bindingsTracking.ReleaseAllListeners();
            this.initialized = false;
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(object newDataRoot)
        {
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                this.dataRoot = global::WinRT.CastExtensions.As<global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi>(newDataRoot);
                return true;
            }
            return false;
        }

        private bool TryGet_DegisiklikGoster(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi obj;
            if (this.TryGet_(out obj) && obj != null)
            {
                var typedVal = obj.DegisiklikGoster;
                val = typedVal;
                return true;
            }
            val = default;
            return false;
        }

        private bool TryGet_(out global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi val)
        {
            var obj = this.dataRoot;
            {
                val = obj;
                return true;
            }
        }

        private bool TryGet_MiktarDegismis(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi obj;
            if (this.TryGet_(out obj) && obj != null)
            {
                var typedVal = obj.MiktarDegismis;
                val = typedVal;
                return true;
            }
            val = default;
            return false;
        }

        private bool TryGet_FiyatDegismis(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi obj;
            if (this.TryGet_(out obj) && obj != null)
            {
                var typedVal = obj.FiyatDegismis;
                val = typedVal;
                return true;
            }
            val = default;
            return false;
        }

        private bool TryGet_IskontoDegismis(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi obj;
            if (this.TryGet_(out obj) && obj != null)
            {
                var typedVal = obj.IskontoDegismis;
                val = typedVal;
                return true;
            }
            val = default;
            return false;
        }

        private bool TryGet_DegistirenMikrodan(out global::System.Boolean val)
        {
            global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi obj;
            if (this.TryGet_(out obj) && obj != null)
            {
                var typedVal = obj.DegistirenMikrodan;
                val = typedVal;
                return true;
            }
            val = default;
            return false;
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1603380172(int phase)
        {
            bool p0;
            if (!this.TryGet_DegisiklikGoster(out p0))
            {
                return;
            }
            var result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                if (this.obj77.Target as global::Microsoft.UI.Xaml.Controls.Grid != null)
                {
                    global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((this.obj77.Target as global::Microsoft.UI.Xaml.Controls.Grid), result);
                }
            }
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1548828051(int phase)
        {
            bool p0;
            if (!this.TryGet_MiktarDegismis(out p0))
            {
                return;
            }
            var result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj79, result);
            }
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736783904(int phase)
        {
            bool p0;
            if (!this.TryGet_FiyatDegismis(out p0))
            {
                return;
            }
            var result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj80, result);
            }
        }

        private void Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2445733912(int phase)
        {
            bool p0;
            if (!this.TryGet_IskontoDegismis(out p0))
            {
                return;
            }
            var result = global::MineDor.Desktop.XamlHelpers.BoolToVisibility(p0);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj81, result);
            }
        }

        private void Invoke_MineDor_Desktop_Views_KagitFircalari_M_AktorYazi_2374186849(int phase)
        {
            bool p0;
            if (!this.TryGet_DegistirenMikrodan(out p0))
            {
                return;
            }
            var result = global::MineDor.Desktop.Views.KagitFircalari.AktorYazi(p0);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_FontStyle(this.obj82, result);
            }
        }

        private void CompleteUpdate(int phase)
        {
            var pendingBindings = this.PendingFunctionBindings;
            PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            foreach(var binding in pendingBindings.Values)
            {
                binding(phase);
            }
        }

        private void Update_(global::MineDor.Desktop.ViewModels.FiyatlamaSatirGirdi obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.Update_DegisiklikGoster(obj.DegisiklikGoster, phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.Update_StokIsim(obj.StokIsim, phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.Update_MiktarDegismis(obj.MiktarDegismis, phase);
                    this.Update_FiyatDegismis(obj.FiyatDegismis, phase);
                    this.Update_IskontoDegismis(obj.IskontoDegismis, phase);
                    this.Update_DegistirenAdi(obj.DegistirenAdi, phase);
                    this.Update_DegistirenMikrodan(obj.DegistirenMikrodan, phase);
                    this.Update_DegistirenIpucu(obj.DegistirenIpucu, phase);
                    this.Update_EskiIskZinciriText(obj.EskiIskZinciriText, phase);
                    this.Update_YeniIskZinciriText(obj.YeniIskZinciriText, phase);
                    this.Update_EskiFiyatText(obj.EskiFiyatText, phase);
                    this.Update_YeniFiyatText(obj.YeniFiyatText, phase);
                    this.Update_EskiMiktarText(obj.EskiMiktarText, phase);
                }
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    this.Update_MiktarText(obj.MiktarText, phase);
                }
            }
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1603380172(phase);
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1548828051(phase);
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736783904(phase);
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2445733912(phase);
            this.Update_MineDor_Desktop_Views_KagitFircalari_M_AktorYazi_2374186849(phase);
            CompleteUpdate(phase);
        }
        private void Update_DegisiklikGoster(global::System.Boolean obj, int phase)
        {
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1603380172(phase);
        }

        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1603380172(int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1603380172"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1603380172;
            }
        }


        private void Update_StokIsim(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj78, obj, null);
                global::MineDor.Desktop.Views.BeyazKagitYuzey.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj78, obj, null);
            }
        }
        private void Update_MiktarDegismis(global::System.Boolean obj, int phase)
        {
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1548828051(phase);
        }

        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1548828051(int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1548828051"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_1548828051;
            }
        }


        private void Update_FiyatDegismis(global::System.Boolean obj, int phase)
        {
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736783904(phase);
        }

        private void Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736783904(int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                PendingFunctionBindings["MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736783904"] = Invoke_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_736783904;
            }
        }


        private void Update_IskontoDegismis(global::System.Boolean obj, int phase)
        {
            this.Update_MineDor_Desktop_XamlHelpers_M_BoolToVisibility_2445733912(phase);
        }
    }
}
