namespace MineDor.Api.Client;

/// <summary>
/// API istemcisinin ayarları — <see cref="ApiClientServiceCollectionExtensions.AddLorrelinApiClient"/>
/// ile doldurulur, handler'lar ve <see cref="ApiRotaYoneticisi"/> okur.
/// </summary>
public sealed class LorrelinApiOptions
{
    /// <summary>Bulut API adresi (mutlak). Yerel istasyon yoksa ya da ulaşılamıyorsa istekler buraya gider.</summary>
    public string BaseUrl { get; set; } = string.Empty;

    /// <summary>Her istekte gönderilen API anahtarı.</summary>
    public string ApiKey { get; set; } = string.Empty;

    /// <summary>Uygulama sürümü (Major.Minor.Build); sunucu zorunlu güncellemeye buna bakarak karar verir.</summary>
    public string AppVersion { get; set; } = string.Empty;

    /// <summary>İstemci kimliği.</summary>
    public string AppId { get; set; } = string.Empty;

    /// <summary>Yerel istasyon API adresi; boşsa yerel mod kullanılmaz.</summary>
    public string YerelUrl { get; set; } = string.Empty;

    /// <summary>Yerel istasyonun anahtarı.</summary>
    public string YerelAnahtar { get; set; } = string.Empty;
}
