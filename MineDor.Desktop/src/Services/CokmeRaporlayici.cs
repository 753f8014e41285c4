using System.Globalization;
using System.Runtime.InteropServices;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;

namespace MineDor.Desktop.Services;

/// <summary>
/// Temiz kapanmamış (çökmüş ya da öldürülmüş) oturumları sunucuya bildirir: her sahipsiz oturum
/// izi için çökme günlüğünün kuyruğuyla bir rapor gönderilir. Gönderilen iz kapanır; gönderilemeyen
/// izin deneme sayısı artar ve <see cref="OturumIzi.AzamiDeneme"/>'ye ulaşınca iz bırakılır.
/// </summary>
public sealed class CokmeRaporlayici
{
    // Raporla giden günlük kuyruğunun azami uzunluğu (karakter).
    private const int KuyrukUzunlugu = 16 * 1024;

    private readonly ILorrelinApi _api;
    private readonly OturumIzi _izler;

    public CokmeRaporlayici(ILorrelinApi api, OturumIzi izler)
    {
        _api = api;
        _izler = izler;
    }

    public async Task GonderAsync(CancellationToken ct)
    {
        var sahipsizler = _izler.SahipsizleriTopla();
        if (sahipsizler.Count == 0) return;

        var kuyruk = CokmeGunlugu.Kuyruk(KuyrukUzunlugu);
        foreach (var iz in sahipsizler)
        {
            ct.ThrowIfCancellationRequested();
            try
            {
                await _api.CokmeRaporuGonderAsync(new CokmeRaporuIstek(
                    iz.Surum ?? string.Empty,
                    iz.Kullanici ?? string.Empty,
                    iz.BaslangicUtc.ToString("o", CultureInfo.InvariantCulture),
                    iz.Pid,
                    Environment.MachineName,
                    RuntimeInformation.OSDescription,
                    kuyruk), ct).ConfigureAwait(false);
                OturumIzi.Kapat(iz);
            }
            catch (Exception ex) when (!ct.IsCancellationRequested)
            {
                OturumIzi.Basarisiz(iz);
                CokmeGunlugu.Bilgi("cokme raporu gonderilemedi | " + ex.Message);
            }
        }
    }
}
