namespace MineDor.Desktop.Services;

/// <summary>Ana penceredeki Frame üzerinden sayfa gezinmesi.</summary>
public interface INavigationService
{
    bool CanGoBack { get; }

    /// <summary>Gezinmenin yapılacağı Frame; ana pencere açılırken bir kez verilir.</summary>
    void Initialize(Frame frame);

    /// <summary>Hızlı çift tıklamaya karşı debounce'lu gezinme; engellenirse false döner.</summary>
    bool Navigate<TPage>(object? parameter = null) where TPage : Page;

    bool Navigate(System.Type pageType, object? parameter = null);

    /// <summary>Geçişten sonra geri yığınını boşaltır.</summary>
    bool NavigateAndClearStack<TPage>(object? parameter = null) where TPage : Page;

    /// <summary>Programlı (dışarıdan tetiklenen) gezinme; debounce'a takılmaz.</summary>
    bool NavigateHarici<TPage>(object? parameter = null) where TPage : Page;

    /// <summary>Yeni sayfaya geçer, bulunulan sayfayı geri yığınından çıkarır.</summary>
    bool NavigateAndRemoveCurrent<TPage>(object? parameter = null) where TPage : Page;

    bool GoBack();
}
