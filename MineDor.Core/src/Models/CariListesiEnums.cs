namespace MineDor.Core.Models;

/// <summary>
/// Cari listesi ekranındaki asgari bakiye seçimi.
/// </summary>
public enum MinimumBakiye { Hepsi, SifirHaric, BinUstu }

public static class MinimumBakiyeExtensions
{
    /// <summary>
    /// The fallback returns the member name, so a newly added value shows its raw name until it
    /// gets its own label.
    /// </summary>
    public static string Label(this MinimumBakiye v) => v switch
    {
        MinimumBakiye.Hepsi => "Tümü",
        MinimumBakiye.SifirHaric => "Sıfır Hariç",
        MinimumBakiye.BinUstu => "₺1.000 Üstü",
        _ => v.ToString(),
    };
}

public enum CariSiralama { Isim, Borc, Alacak }

public static class CariSiralamaExtensions
{
    /// <summary>
    /// Same fallback as above: unlabelled values show their member name.
    /// </summary>
    public static string Label(this CariSiralama v) => v switch
    {
        CariSiralama.Isim => "İsim",
        CariSiralama.Borc => "Borç",
        CariSiralama.Alacak => "Alacak",
        _ => v.ToString(),
    };
}

/// <summary>
/// Cari grupları ekranında tutarın mı yoksa vadesi geçmiş tutarın mı esas
/// alınacağını belirleyen seçim.
/// </summary>
public enum VadeSiralama { Tutar, VadesiGecmis }

public static class VadeSiralamaExtensions
{
    /// <summary>
    /// Same fallback: unlabelled values show their member name.
    /// </summary>
    public static string Label(this VadeSiralama v) => v switch
    {
        VadeSiralama.Tutar => "Tutar",
        VadeSiralama.VadesiGecmis => "Vadesi Geçmiş",
        _ => v.ToString(),
    };
}
