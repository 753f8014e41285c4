using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using Microsoft.Extensions.DependencyInjection;

namespace MineDor.Desktop.Services;

/// <summary>
/// Rol bazlı erişim denetimi (istemci tarafı). Erişim yoksa yetki-yok sayfasına yönlendirir.
/// </summary>
internal static class RolGuard
{
    /// <summary>
    /// Geliştirici değilse uyarı sayfasına yönlendirir (true → yönlendirildi, çağıran dursun).
    /// </summary>
    public static bool GelistiriciDegilseYonlendir()
    {
        // A missing user or an unset flag both count as "not developer", so a signed-out session
        // is always redirected.
        if (App.Services.GetRequiredService<IAuthService>().CurrentUser?.IsGelistirici == true)
            return false;
        // The stack is cleared before returning true, so the caller should stop building its page
        // and the guarded page is no longer in the back stack.
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>
    /// Same check as the redirecting version above, without navigation, for callers that only need
    /// a yes or no.
    /// </summary>
    public static bool IsGelistirici() =>
        App.Services.GetRequiredService<IAuthService>().CurrentUser?.IsGelistirici == true;

    /// <summary>
    /// Plain string equality, so the role must be exactly "depocu" in that case. A null user gives
    /// false.
    /// </summary>
    public static bool IsDepocu() =>
        App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol == "depocu";

    /// <summary>Tahsilat bildirimi: müdür ve üstü roller.</summary>
    public static bool TahsilatBildirimYetkisi() =>
        MineDor.Core.Models.RolKapilari.MudurVeUstuErisimi(
            App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol);

    /// <summary>POS erişimi — `User.IsPosRolu`.</summary>
    public static bool PosGecilenErisim() =>
        App.Services.GetRequiredService<IAuthService>().CurrentUser?.IsPosRolu == true;

    /// <summary>POS erişimi yoksa yetki-yok sayfasına yönlendirir.</summary>
    public static bool PosGecilenYoksaYonlendir()
    {
        // A missing user counts as no POS role and is redirected.
        if (PosGecilenErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>Plasiyer kasa formu: müdür ve üstü roller.</summary>
    public static bool PlasiyerKasaErisim() =>
        MineDor.Core.Models.RolKapilari.MudurVeUstuErisimi(
            App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol);

    /// <summary>
    /// Returns true after redirecting, and the caller should stop. Access follows the same
    /// manager-and-above gate as collection notices.
    /// </summary>
    public static bool PlasiyerKasaYoksaYonlendir()
    {
        if (PlasiyerKasaErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>Müşteri hesabı erişimi (rol kapısı `RolKapilari.MusteriHesabiErisimi`).</summary>
    public static bool MusteriHesabiErisim() =>
        MineDor.Core.Models.RolKapilari.MusteriHesabiErisimi(
            App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol);

    /// <summary>
    /// Returns true after redirecting, and the caller should stop.
    /// </summary>
    public static bool MusteriHesabiYoksaYonlendir()
    {
        if (MusteriHesabiErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>Çek/senet bölümü erişimi (rol kapısı `RolKapilari.CekSenetErisimi`).</summary>
    public static bool CekSenetErisim() =>
        MineDor.Core.Models.RolKapilari.CekSenetErisimi(
            App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol);

    /// <summary>
    /// Returns true after redirecting, and the caller should stop.
    /// </summary>
    public static bool CekSenetYoksaYonlendir()
    {
        if (CekSenetErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>Şirket kasa defteri ("Şirket Defteri") erişimi
    /// (rol kapısı `RolKapilari.SirketKasaDefteriErisimi`).</summary>
    public static bool SirketKasaErisim() =>
        MineDor.Core.Models.RolKapilari.SirketKasaDefteriErisimi(
            App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol);

    /// <summary>
    /// Returns true after redirecting, and the caller should stop.
    /// </summary>
    public static bool SirketKasaYoksaYonlendir()
    {
        if (SirketKasaErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>Patron panosu: rol izinliyse ve modül kapalı değilse erişilir.</summary>
    public static bool PatronPanoErisim() =>
        MineDor.Core.Models.RolKapilari.PatronPanoErisimi(
                App.Services.GetRequiredService<IAuthService>().CurrentUser?.Rol)
        && !MineDor.Core.Patron.PatronModulDurumu.Kapali;

    /// <summary>
    /// This also redirects an allowed role whenever the patron module is marked closed.
    /// </summary>
    public static bool PatronPanoYoksaYonlendir()
    {
        if (PatronPanoErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }

    /// <summary>Gelen belgeler: kullanıcının engellenen işlemleri arasında değilse serbest
    /// (kullanıcı ya da liste yoksa serbest).</summary>
    public static bool GelenBelgelerErisim() =>
        App.Services.GetRequiredService<IAuthService>().CurrentUser
            ?.EngellenenIslemler?.Contains(IslemId.GelenBelgeler.Key()) != true;

    /// <summary>Teklif modülü: kullanıcının engellenen işlemleri arasında değilse serbest
    /// (kullanıcı ya da liste yoksa serbest).</summary>
    public static bool TeklifErisim() =>
        App.Services.GetRequiredService<IAuthService>().CurrentUser
            ?.EngellenenIslemler?.Contains(IslemId.Teklif.Key()) != true;

    /// <summary>
    /// Gate for incoming documents: returns true after redirecting, and the caller should stop.
    /// With no signed-in user or no blocked list, access is allowed and nothing happens.
    /// </summary>
    public static bool GelenBelgelerYoksaYonlendir()
    {
        if (GelenBelgelerErisim()) return false;
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<Views.YetkiYokPage>();
        return true;
    }
}
