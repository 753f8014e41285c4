namespace MineDor.Core.Patron;

/// <summary>Patron API hatasının gösterilecek Türkçe metni.</summary>
/// <remarks>
/// Sunucunun mesajı varsa o gösterilir; mesajsız 404 cevabı modülün kapalı olduğu anlamına gelir.
/// </remarks>
public static class PatronHataMetni
{
    public const string ModulKapali = "Patron ekranı bu kurulumda kapalı görünüyor ya da sunucunuz bu özelliği henüz desteklemiyor.";

    public static string? Coz(int? httpKodu, string? sunucununMesaji)
    {
        // A non-blank server message always wins, even on a 404.
        if (!string.IsNullOrWhiteSpace(sunucununMesaji)) return sunucununMesaji;
        // Other codes without a message give null; the caller decides what to show.
        return httpKodu == 404 ? ModulKapali : null;
    }

    /// <summary>Mesajsız 404 cevabı modülün kapalı olduğunu gösterir.</summary>
    public static bool ModulKapaliMi(int? httpKodu, string? sunucununMesaji) =>
        httpKodu == 404 && string.IsNullOrWhiteSpace(sunucununMesaji);
}
