using System.Collections.Concurrent;
using Microsoft.UI.Xaml.Media.Imaging;
using MineDor.Api.Client;
using Windows.Storage.Streams;

namespace MineDor.Desktop.Services;

/// <summary>
/// Kart ekranındaki logolar: banka/kuruluş logoları sunucunun verdiği adresten indirilir, kart
/// şeması (VISA, MASTERCARD, TROY, AMEX) logoları uygulama klasöründen okunur. Başarılı sonuçlar
/// oturum boyunca bellekte tutulur; bulunamayan ya da çözülemeyen logo için null döner ve ekran
/// metne düşer. Aynı logo için eşzamanlı çağrılar tek yüklemeyi paylaşır.
/// </summary>
public sealed class LogoDeposu
{
    private readonly IHttpClientFactory _istemciFabrikasi;
    private readonly ConcurrentDictionary<string, ImageSource> _ram = new(StringComparer.Ordinal);
    private readonly ConcurrentDictionary<string, Task<ImageSource?>> _ucustakiler = new(StringComparer.Ordinal);

    public LogoDeposu(IHttpClientFactory istemciFabrikasi) => _istemciFabrikasi = istemciFabrikasi;

    /// <summary>Kart şemasının logosu: Assets\KartSemalari\{sema}.png; dosya yoksa null.</summary>
    public Task<ImageSource?> SemaLogosuAsync(string sema)
    {
        var ad = (sema ?? string.Empty).Trim().ToLowerInvariant();
        if (ad.Length == 0 || ad.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            return Task.FromResult<ImageSource?>(null);
        var yol = Path.Combine(AppContext.BaseDirectory, "Assets", "KartSemalari", ad + ".png");
        if (!File.Exists(yol)) return Task.FromResult<ImageSource?>(null);
        return Task.FromResult<ImageSource?>(new BitmapImage(new Uri(yol, UriKind.Absolute)));
    }

    /// <summary>Banka/kuruluş logosu; yol mutlak adres ya da API'ye göreli olabilir.</summary>
    public Task<ImageSource?> BankaLogosuAsync(string yol)
    {
        if (string.IsNullOrWhiteSpace(yol)) return Task.FromResult<ImageSource?>(null);
        if (_ram.TryGetValue(yol, out var hazir)) return Task.FromResult<ImageSource?>(hazir);
        return _ucustakiler.GetOrAdd(yol, GetirAsync);
    }

    private async Task<ImageSource?> GetirAsync(string yol)
    {
        try
        {
            var istemci = _istemciFabrikasi.CreateClient(ApiClientServiceCollectionExtensions.DosyaIndirmeClient);
            // The awaits keep the captured context: the image objects below are XAML objects tied
            // to the thread that creates them.
            using var yanit = await istemci.GetAsync(yol).ConfigureAwait(true);
            if (!yanit.IsSuccessStatusCode) return null;

            var bayt = await yanit.Content.ReadAsByteArrayAsync().ConfigureAwait(true);
            var svg = yanit.Content.Headers.ContentType?.MediaType == "image/svg+xml"
                || yol.Split('?')[0].EndsWith(".svg", StringComparison.OrdinalIgnoreCase);

            using var akis = new InMemoryRandomAccessStream();
            using (var yazici = new DataWriter(akis))
            {
                yazici.WriteBytes(bayt);
                await yazici.StoreAsync();
                await yazici.FlushAsync();
                yazici.DetachStream(); // yazıcıyı kapat, akışı yaşat
            }
            akis.Seek(0);

            ImageSource kaynak;
            if (svg)
            {
                var svgKaynak = new SvgImageSource();
                if (await svgKaynak.SetSourceAsync(akis) != SvgImageSourceLoadStatus.Success) return null;
                kaynak = svgKaynak;
            }
            else
            {
                var resim = new BitmapImage();
                await resim.SetSourceAsync(akis);
                // A zero pixel width means the bytes could not be decoded.
                if (resim.PixelWidth <= 0) return null;
                kaynak = resim;
            }

            _ram[yol] = kaynak;
            return kaynak;
        }
        catch
        {
            return null; // logo yoksa ekran metinle devam eder
        }
        finally
        {
            _ucustakiler.TryRemove(yol, out _);
        }
    }
}
