namespace MineDor.Core.Models;

/// <summary>
/// Kullanıcı + rol özeti — istemci tarafı için. Rol ve EngellenenIslemler girişte dolar; rol kontrolleri
/// <see cref="RolKapilari"/> yardımcıları üzerinden yapılır.
/// </summary>
public sealed record User(
    int Id,
    string KullaniciAdi,
    string Ad,
    string Soyad,
    string Plasiyer,
    string Rol = "kullanici")
{
    /// <summary>
    /// Bu kullanıcı için engellenen işlem kimlikleri.
    /// </summary>
    public IReadOnlySet<string> EngellenenIslemler { get; init; } = new HashSet<string>();

    /// <summary>
    /// Beyaz kağıt kayıtlarında yalnız kendi kayıtlarına erişebilir mi?
    /// </summary>
    public bool BeyazKagitSadeceKendi { get; init; }

    /// <summary>
    /// Tam ad — "Ad Soyad"; ad/soyad boşsa whitespace kırpılır.
    /// </summary>
    public string TamAd => $"{Ad} {Soyad}".Trim();

    /// <summary>
    /// Yönetici davranışı — yönetici, geliştirici ve muhasebeci rolleri.
    /// </summary>
    public bool IsYonetici => RolKapilari.YoneticiDavranisi(Rol);

    /// <summary>
    /// Geliştirici rolü.
    /// </summary>
    public bool IsGelistirici => Rol == "gelistirici";

    /// <summary>
    /// Muhasebeci rolü.
    /// </summary>
    public bool IsMuhasebeci => Rol == "muhasebeci";

    /// <summary>
    /// Müdür rolü.
    /// </summary>
    public bool IsMudur => Rol == "mudur";

    /// <summary>
    /// POS ekranına erişebilen roller: yönetici davranışı, müdür, plasiyer ve depocu.
    /// </summary>
    public bool IsPosRolu => RolKapilari.PosGecilenErisimi(Rol);
}
