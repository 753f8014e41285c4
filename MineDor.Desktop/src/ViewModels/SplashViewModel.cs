using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Patron;
using MineDor.Core.Util;
using MineDor.Desktop.Services;
using MineDor.Desktop.Views;

namespace MineDor.Desktop.ViewModels;

public sealed partial class SplashViewModel : ObservableObject
{
    // Zorunlu minimum splash süresi (ms)
    private const int MinDisplayMs = 500;
    // Otomatik giriş kaç kez deneniyor (ilki dahil)
    private const int OtomatikDenemeSayisi = 3;
    // Tekrar denemeler arası bekleme taban değeri; n. denemeden sonra n x bu kadar beklenir
    private const int TekrarBeklemeMs = 2000;

    private readonly IAuthService _authService;
    private readonly INavigationService _navigationService;

    // Aynı anda tek deneme: Tekrar Dene sürmekte olan bir denemenin üstüne ikincisini başlatmasın
    private bool _deneniyor;

    [ObservableProperty]
    public partial string StatusText { get; set; } = "Başlatılıyor…";

    /// <summary>
    /// Splash ekranında gösterilen hata metni; boşsa hata kartı gizlenir.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(HataGorunur)),
     NotifyPropertyChangedFor(nameof(SpinnerGorunur)), NotifyPropertyChangedFor(nameof(ButonlarGorunur))]
    public partial string? HataMesaji { get; set; }

    /// <summary>
    /// Otomatik bir sonraki denemenin beklendiğini söyler; bu sırada spinner görünür, butonlar gizlenir.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(SpinnerGorunur)), NotifyPropertyChangedFor(nameof(ButonlarGorunur))]
    public partial bool TekrarDeneniyor { get; set; }

    public bool HataGorunur => !string.IsNullOrEmpty(HataMesaji);

    /// <summary>
    /// Hata yokken ya da otomatik yeniden deneme beklenirken görünür.
    /// </summary>
    public bool SpinnerGorunur => !HataGorunur || TekrarDeneniyor;

    /// <summary>
    /// Yalnız hata varken ve otomatik deneme beklenmiyorken görünür.
    /// </summary>
    public bool ButonlarGorunur => HataGorunur && !TekrarDeneniyor;

    public SplashViewModel(IAuthService authService, INavigationService navigationService)
    {
        _authService = authService;
        _navigationService = navigationService;
    }

    public async Task InitializeAsync(CancellationToken ct = default)
    {
        StatusText = "Kayıtlı oturum kontrol ediliyor…";
        // Otomatik giriş ile minimum splash süresi birlikte başlar; ikisi de beklenir.
        var minDelayTask = Task.Delay(MinDisplayMs, ct);
        var autoLoginTask = OtomatikGirisDeneAsync(ct);
        await Task.WhenAll(autoLoginTask, minDelayTask);
    }

    /// <summary>
    /// Hata ekranındaki Tekrar Dene: otomatik girişi baştan yeniden dener.
    /// </summary>
    [RelayCommand]
    private Task TekrarDeneAsync() => OtomatikGirisDeneAsync(CancellationToken.None);

    /// <summary>
    /// Giriş ekranına geçer; giriş elle yapılır.
    /// </summary>
    [RelayCommand]
    private void GirisEkrani() => _navigationService.NavigateAndClearStack<LoginPage>();

    /// <summary>
    /// Sayfaya geri dönüldüğünde çağrılır: deneme sürmüyorsa ve hata butonları görünüyorsa
    /// otomatik girişi yeniden başlatır.
    /// </summary>
    public void OneDonuldu()
    {
        // Only restarts when the error card with buttons is showing; while a retry is waiting or
        // running, coming back to the page does nothing.
        if (_deneniyor || !ButonlarGorunur)
        {
            return;
        }
        // Fire-and-forget; _deneniyor still blocks a parallel run, and failures end up in
        // HataMesaji.
        _ = OtomatikGirisDeneAsync(CancellationToken.None);
    }

    /// <summary>
    /// Otomatik ve manuel girişin ortak gövdesi. Yeniden denenebilir hatada en fazla
    /// <see cref="OtomatikDenemeSayisi"/> kez ve artan aralıkla dener; kesin iptalde
    /// cihaz unutulur ve giriş ekranına dönülür.
    /// </summary>
    private async Task OtomatikGirisDeneAsync(CancellationToken ct)
    {
        // A second caller, such as Retry, OneDonuldu or startup, returns at once instead of
        // running a parallel loop.
        if (_deneniyor)
        {
            return;
        }
        _deneniyor = true;
        try
        {
            for (var deneme = 1; ; deneme++)
            {
                // Each try starts by clearing the error, so the spinner shows while the request is
                // pending.
                HataMesaji = null;
                TekrarDeneniyor = false;
                var sonuc = await SafeAutoLoginAsync(ct);
                if (sonuc.Success && sonuc.User is not null)
                {
                    _navigationService.NavigateAndClearStack<HomePage>();
                    // The dashboard check uses the user the auth service now holds, not
                    // sonuc.User.
                    if (PatronAcilisi.PanoyaAcilir(
                        _authService.CurrentUser?.Rol, _authService.CurrentUser?.EngellenenIslemler,
                        false, PatronModulDurumu.Kapali))
                    {
                        // Ana sayfa açıldıktan sonra patron panosu ayrıca açılır.
                        _navigationService.NavigateHarici<PatronPanoPage>(new PatronPanoAcilisi(true));
                    }
                    return;
                }
                var karar = GirisHatasi.Siniflandir(sonuc.HttpKodu);
                if (karar == GirisHatasiKarari.KimlikGecersiz)
                {
                    // Kesin iptalde kayıtlı cihaz oturumu unutulur.
                    await GuvenliUnutAsync(ct);
                    // Hata metni giriş ekranında bir kez gösterilmek üzere bırakılır.
                    GirisUyariBus.Ayarla(sonuc.ErrorMessage);
                    // The device is forgotten before leaving, so the next startup does not try the
                    // same session again.
                    _navigationService.NavigateAndClearStack<LoginPage>();
                    return;
                }
                // Retries only happen for retryable errors and only until the third try. After the
                // last one, the buttons show instead of the spinner.
                var yenidenDene = karar == GirisHatasiKarari.TekrarDene && deneme < OtomatikDenemeSayisi;
                HataMesaji = string.IsNullOrWhiteSpace(sonuc.ErrorMessage)
                    ? "Sunucuya ulaşılamadı. Bağlantı kurulunca girişiniz kendiliğinden tamamlanacak."
                    : sonuc.ErrorMessage;
                TekrarDeneniyor = yenidenDene;
                if (!yenidenDene)
                {
                    return;
                }
                try
                {
                    // The wait grows with each try: 2000 ms after the first, 4000 ms after the
                    // second.
                    await Task.Delay(TekrarBeklemeMs * deneme, ct);
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    return;
                }
            }
        }
        finally
        {
            _deneniyor = false;
        }
    }

    /// <summary>
    /// Kayıtlı oturum okunurken beklenmedik bir hata çıkarsa döngü düşmesin; iptal dışındaki
    /// hatalar başarısız sonuca çevrilir.
    /// </summary>
    private async Task<LoginResult> SafeAutoLoginAsync(CancellationToken ct)
    {
        try
        {
            return await _authService.TryAutoLoginSonucAsync(ct);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is passed on unchanged so the caller's token really stops the loop
            // instead of becoming a login error.
            throw;
        }
        catch (Exception ex)
        {
            return LoginResult.Fail("Kayıtlı oturum okunamadı: " + HataBildir.Mesaj(ex));
        }
    }

    private async Task GuvenliUnutAsync(CancellationToken ct)
    {
        try
        {
            await _authService.ForgetThisDeviceAsync(ct);
        }
        catch
        {
            // Giriş ekranına zaten dönülüyor.
        }
    }
}

/// <summary>
/// Giriş ekranında bir kez gösterilecek uyarı mesajını taşır.
/// </summary>
public static class GirisUyariBus
{
    private static string? _mesaj;

    public static void Ayarla(string? yeni)
    {
        // Blank text is stored as null, so the login screen never shows an empty warning.
        Interlocked.Exchange(ref _mesaj, string.IsNullOrWhiteSpace(yeni) ? null : yeni);
    }

    /// <summary>Boşsa/tüketilmişse <c>null</c> — okununca silinir.</summary>
    public static string? Tuket()
    {
        // Read and clear happen in one atomic step, so the message is handed out at most once.
        return Interlocked.Exchange(ref _mesaj, null);
    }
}
