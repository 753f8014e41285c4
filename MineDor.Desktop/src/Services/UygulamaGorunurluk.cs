/*
 * Tracks, for the whole process, whether the bound window is visible. Each change from hidden to
 * visible raises OnPlanaDondu with a null sender.
 */
using Microsoft.UI.Xaml;

namespace MineDor.Desktop.Services;

internal static class UygulamaGorunurluk
{
    private static bool _gorunur = true;
    public static bool Gorunur => _gorunur;
    public static event EventHandler? OnPlanaDondu;

    public static void Bagla(Window pencere)
    {
        // Only VisibilityChanged can mark the window hidden. Activation counts only as becoming
        // visible, and deactivation alone changes nothing.
        pencere.VisibilityChanged += (_, e) => Ayarla(e.Visible);
        pencere.Activated += (_, e) =>
        {
            if (e.WindowActivationState != WindowActivationState.Deactivated)
            {
                Ayarla(true);
            }
        };
    }

    private static void Ayarla(bool gorunur)
    {
        // The state starts as visible, so the event fires only after the window has first been
        // hidden and then comes back. Repeated reports of the same state are ignored.
        if (_gorunur == gorunur)
        {
            return;
        }

        _gorunur = gorunur;
        if (gorunur)
        {
            OnPlanaDondu?.Invoke(null, EventArgs.Empty);
        }
    }
}
