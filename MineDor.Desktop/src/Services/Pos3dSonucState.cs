namespace MineDor.Desktop.Services;

/// <summary>3D ödeme sonucundan geri dönüldüğünde gösterilecek bekleyen hata.</summary>
public sealed class Pos3dSonucState : IPos3dSonucState
{
    public string? BekleyenHata { get; set; }

    /// <summary>Bekleyen hatayı döndürür ve temizler.</summary>
    public string? Al()
    {
        var hata = BekleyenHata;
        BekleyenHata = null;
        return hata;
    }
}
