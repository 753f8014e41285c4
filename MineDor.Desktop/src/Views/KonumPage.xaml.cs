/*
 * Shows a page listing the showroom locations from a static collection, and lets the user go back,
 * open a location's link through the system launcher, or share it through the Windows share sheet.
 * Sharing uses a COM interop class to get the window's DataTransferManager from the app window
 * handle. It then attaches a one-shot DataRequested handler and opens the share UI for that same
 * window.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Runtime.InteropServices;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

public sealed partial class KonumPage : Page
{
    public KonumPage()
    {
        InitializeComponent();
        LocationsList.ItemsSource = MineDor.Desktop.Models.LorrelinStaticInfo.Lokasyonlar;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack reports no history to return to, the app navigates to HomePage and clears
        // the stack, so Back always leads somewhere.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>(null);
    }

    private async void Open_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement el && el.Tag is string url)
        {
            // The URL comes from the button's Tag; a string that is not a valid absolute URI makes
            // the Uri constructor throw.
            await Windows.System.Launcher.LaunchUriAsync(new Uri(url));
        }
    }

    private void Share_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement el && el.DataContext is MineDor.Desktop.Models.ShowroomLocation loc)
        {
            // A desktop WinUI window has no CoreWindow, so the share manager is looked up per
            // window handle through the interop class.
            var dtm = DataTransferManagerInterop.GetForWindow(App.WindowHandle);
            Windows.Foundation.TypedEventHandler<Windows.ApplicationModel.DataTransfer.DataTransferManager, Windows.ApplicationModel.DataTransfer.DataRequestedEventArgs>? handler = null;
            // The handler starts as null so the lambda can refer to itself and unsubscribe after
            // the first request; otherwise each later share would add another handler.
            handler = (s, args) =>
            {
                var data = args.Request.Data;
                data.Properties.Title = loc.Name;
                data.Properties.Description = loc.Subtitle;
                data.SetText($"{loc.Name}\n{loc.Subtitle}\n{loc.GoogleMapsUrl}");
                data.SetWebLink(new Uri(loc.GoogleMapsUrl));
                if (handler != null) dtm.DataRequested -= handler;
            };
            dtm.DataRequested += handler;
            // The handler is subscribed before the UI opens, so it is in place when the share
            // sheet raises DataRequested.
            DataTransferManagerInterop.ShowShareUIForWindow(App.WindowHandle);
        }
    }
}

internal static class DataTransferManagerInterop
{
    // Bu arayüz, modern Windows 11 AppWindow'lar ile Share menüsünü bağlamak için gereken COM yapısını sağlar.
    [DllImport("api-ms-win-shcore-stream-winrt-l1-1-0.dll", ExactSpelling = true, PreserveSig = false)]
    [return: MarshalAs(UnmanagedType.Interface)]
    private static extern IDataTransferManagerInterop GetDataTransferManagerInterop();

    /// <summary>
    /// Asks the native interop object for the manager bound to hwnd, passing the managed type's
    /// GUID as the requested interface id.
    /// </summary>
    public static Windows.ApplicationModel.DataTransfer.DataTransferManager GetForWindow(nint hwnd)
    {
        var interop = GetDataTransferManagerInterop();
        return interop.GetForWindow(hwnd, typeof(Windows.ApplicationModel.DataTransfer.DataTransferManager).GUID);
    }

    public static void ShowShareUIForWindow(nint hwnd)
    {
        var interop = GetDataTransferManagerInterop();
        interop.ShowShareUIForWindow(hwnd);
    }

    private static readonly Guid Iid = new("3A3DCD6C-3EAB-43DC-BCDE-45671CE800C8");

    /// <summary>
    /// The method order must match the native vtable, and the slots come after the IUnknown
    /// methods.
    /// </summary>
    [ComImport, Guid("3A3DCD6C-3EAB-43DC-BCDE-45671CE800C8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    private interface IDataTransferManagerInterop
    {
        /// <summary>
        /// LPStruct marshals the Guid as a pointer to a GUID, matching the native by-reference
        /// interface id parameter.
        /// </summary>
        Windows.ApplicationModel.DataTransfer.DataTransferManager GetForWindow(nint hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid iid);
        void ShowShareUIForWindow(nint hwnd);
    }
}
