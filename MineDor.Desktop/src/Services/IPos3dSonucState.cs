namespace MineDor.Desktop.Services;

/// <summary>3D ödeme sonucundan geri dönüldüğünde gösterilecek bekleyen hata.</summary>
public interface IPos3dSonucState
{
    string? BekleyenHata { get; set; }

    /// <summary>Bekleyen hatayı döndürür ve temizler.</summary>
    string? Al();
}
