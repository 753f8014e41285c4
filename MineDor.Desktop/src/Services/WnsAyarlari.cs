namespace MineDor.Desktop.Services;

/// <summary>
/// WNS push kanalı ayarları (yapılandırmadaki "Wns" bölümü).
/// </summary>
public sealed class WnsAyarlari
{
    /// <summary>
    /// Must match the configuration section name used when binding these settings.
    /// </summary>
    public const string SectionName = "Wns";
    public string ObjectId { get; set; } = string.Empty;
}
