namespace MineDor.Desktop.Services;

using MineDor.Core.Abstractions;
using Microsoft.UI.Xaml.Controls;

public sealed class NavigationService : INavigationService
{
    // Hızlı çift tıklamanın aynı sayfayı iki kez açmasını önleyen pencere.
    private const int DebounceMs = 400;

    private long _lastNavigateAtTicks;
    private Frame? _frame;

    public bool CanGoBack => _frame?.CanGoBack ?? false;

    public void Initialize(Frame frame)
    {
        _frame = frame;
    }

    public bool Navigate<TPage>(object? parameter = null) where TPage : Page
        => Navigate(typeof(TPage), parameter);

    public bool Navigate(System.Type pageType, object? parameter = null)
        => Navigate(pageType, parameter, debounce: true);

    private bool Navigate(System.Type pageType, object? parameter, bool debounce)
    {
        if (_frame is null)
            throw new System.InvalidOperationException("NavigationService henüz initialize edilmedi.");

        if (debounce)
        {
            var now = System.Environment.TickCount64;
            var last = System.Threading.Interlocked.Read(ref _lastNavigateAtTicks);
            // TickCount64 is milliseconds since boot, so a click 399 ms after the last one is
            // dropped and returns false; after a reset to 0 the difference is always large.
            if (now - last < DebounceMs)
                return false;
            // The read and the exchange are separate steps, so two threads arriving together can
            // both pass the check.
            System.Threading.Interlocked.Exchange(ref _lastNavigateAtTicks, now);
        }
        else
        {
            // Debounce'suz navigasyon pencereyi sıfırlar; ardından gelen normal navigasyon engellenmez.
            System.Threading.Interlocked.Exchange(ref _lastNavigateAtTicks, 0);
        }

        var navigated = parameter is null
            ? _frame.Navigate(pageType)
            : _frame.Navigate(pageType, parameter);

        // Çökme anında son açık sayfa olarak tutulur; başarısız gezinmede değiştirilmez.
        if (navigated)
            CokmeGunlugu.AktifSayfa = pageType.Name;

        return navigated;
    }

    public bool NavigateAndClearStack<TPage>(object? parameter = null) where TPage : Page
    {
        // Debounce atlanır; geçişten sonra geri yığını temizlenir.
        var result = Navigate(typeof(TPage), parameter, debounce: false);
        // Runs even when navigation failed, so a failed call still empties the back stack.
        _frame?.BackStack.Clear();
        return result;
    }

    public bool NavigateHarici<TPage>(object? parameter = null) where TPage : Page
    {
        // Programlı gezinme debounce'a takılmaz.
        return Navigate(typeof(TPage), parameter, debounce: false);
    }

    public bool NavigateAndRemoveCurrent<TPage>(object? parameter = null) where TPage : Page
    {
        // Yeni sayfaya geçer ve önceki sayfayı geri yığınından çıkarır; geri tuşu ona dönmez.
        var navigated = Navigate<TPage>(parameter);
        // Only the non-debounced path is excluded; if the debounce drops the call, nothing is
        // removed from the stack.
        if (navigated && _frame is { BackStack: { Count: > 0 } })
            _frame.BackStack.RemoveAt(_frame.BackStack.Count - 1);
        return navigated;
    }

    public bool GoBack()
    {
        if (_frame?.CanGoBack != true)
            return false;

        // This goes through the frame directly, so CokmeGunlugu.AktifSayfa keeps the page that was
        // left.
        _frame.GoBack();

        // Geri dönüş debounce penceresini sıfırlar; sonraki programlı navigasyon engellenmez.
        System.Threading.Interlocked.Exchange(ref _lastNavigateAtTicks, 0);
        return true;
    }
}
