using Refit;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

/// <summary>
/// Hizmet katmani ortak yardimcilari.
/// </summary>
internal static class ServiceHelpers
{
    /// <summary>DTO -> Model donusumunu uygular, null donusleri (gecersiz/bos DTO) listeden dusurur.</summary>
    public static List<TModel> MapNonNull<TDto, TModel>(this IEnumerable<TDto> dtos, Func<TDto, TModel?> map)
        where TModel : class
    {
        var result = new List<TModel>();
        foreach (TDto dto in dtos)
        {
            // A null mapping result is skipped, so the list can be shorter than the input.
            if (map(dto) is { } model)
                result.Add(model);
        }
        return result;
    }

    /// <summary>Tarihi TrBicim uzerinden API'nin bekledigi metne donusturur.</summary>
    public static string ToApiDate(this DateOnly d) => Core.Bicim.TrBicim.TelTarih(d);

    /// <summary>
    /// Seri URL parametresi: bos seri icin tek bosluk segmenti, aksi halde kirpilmis seri dondurur.
    /// </summary>
    public static string SeriPathSegment(this string seri) =>
        string.IsNullOrWhiteSpace(seri) ? " " : seri.Trim();

    /// <summary>
    /// Plasiyer filtresi cozumu: override null -> yonetici olmayan aktif kullanicinin plasiyeri.
    /// Yonetici filtrelemez (null).
    /// </summary>
    public static string? ResolvePlasiyerFilter(this IAuthService auth, string? overrideValue)
    {
        // An explicit override always wins, even for a manager.
        if (overrideValue != null) return overrideValue;
        var u = auth.CurrentUser;
        // Only a non-manager with a non-empty salesperson code is filtered; a manager or an empty
        // code gives null, meaning no filter.
        if (u is { IsYonetici: false, Plasiyer: { Length: > 0 } p }) return p;
        return null;
    }
}
