using System.Globalization;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

/// <summary>
/// Ayarlar deposu üzerinden yeni özellik rozet damgalarını ve bilgi ipuçlarının
/// görüntüleme durumlarını yönetir.
/// Rozet: damgalandıktan sonra varsayılan olarak 7 gün gösterilir.
/// Bilgi İpucu: görüldüğünde "1" damgalanır; bir daha gösterilmez.
/// </summary>
public sealed class FeatureHintStore : IFeatureHintStore
{
    private readonly ISettingsStore _settings;

    public FeatureHintStore(ISettingsStore settings) => _settings = settings;

    public bool RozetGosterilmeliMi(string key, int gunSayisi = 7)
    {
        var damga = Damga(key);
        // A key that was never stamped counts as showing the badge. Once stamped, it shows while
        // less than gunSayisi days have passed, e.g. 7 days.
        return damga is not { } value || DateTime.UtcNow - value < TimeSpan.FromDays(gunSayisi);
    }

    public void RozetDamgala(string key)
    {
        // The first stamp wins; calling this again never restarts the seven-day window.
        if (Damga(key) is not null)
        {
            return;
        }
        _settings.Set(Anahtar(key), DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture));
    }

    public bool GorulduMu(string key) => _settings.Get(IpucuAnahtar(key)) == "1";

    public void GorulduOlarakIsaretle(string key) => _settings.Set(IpucuAnahtar(key), "1");

    private DateTime? Damga(string key)
    {
        var raw = _settings.Get(Anahtar(key));
        // A missing or non-numeric value reads as "not stamped", which makes the badge visible
        // again.
        return long.TryParse(raw, out var ticks) ? new DateTime(ticks, DateTimeKind.Utc) : null;
    }

    private static string Anahtar(string key) => "rozet_ts_" + key;
    private static string IpucuAnahtar(string key) => "ipucu_" + key;
}
