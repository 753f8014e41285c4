using Microsoft.Extensions.Options;

namespace MineDor.Api.Client;

/// <summary>
/// API adresi seçimi: yerel istasyon (<see cref="LorrelinApiOptions.YerelUrl"/>) mi, bulut
/// (<see cref="LorrelinApiOptions.BaseUrl"/>) mu. Yerel adres yoklanır; yanıt verirse yerel mod
/// açılır ve <see cref="YerelRotaHandler"/> istekleri oraya yönlendirir. Yerele bağlanılamazsa
/// yerel mod kapanır, istekler buluta döner. Singleton: tüm client/handler'lar aynı kararı görür.
/// </summary>
public sealed class ApiRotaYoneticisi
{
    /// <summary>Yoklama süresi: yerel ağdaki istasyon bu sürede yanıt vermezse kullanılmaz.</summary>
    private static readonly TimeSpan YoklamaSuresi = TimeSpan.FromSeconds(3);

    private readonly IOptions<LorrelinApiOptions> _ayarlar;
    private readonly IHttpClientFactory _istemciler;
    private readonly object _kilit = new();
    private volatile bool _adresOkundu;
    private volatile Uri? _yerelBase;
    private string _yerelAnahtar = string.Empty;
    private volatile bool _yerelAktif;
    private volatile bool _dahaOnceAktif;
    private Task? _surenYoklama;
    private Uri? _yoklananAdres;

    public ApiRotaYoneticisi(IOptions<LorrelinApiOptions> ayarlar, IHttpClientFactory istemciler)
    {
        _ayarlar = ayarlar;
        _istemciler = istemciler;
    }

    /// <summary>İstekler şu an yerel istasyona gidiyor mu.</summary>
    public bool YerelAktif => _yerelAktif;

    /// <summary>Bu oturumda yerel mod en az bir kez açıldı mı.</summary>
    public bool YerelDahaOnceAktifOldu => _dahaOnceAktif;

    /// <summary>Geçerli bir yerel adres tanımlı mı.</summary>
    public bool YerelYapilandirildi
    {
        get { AdresleriOku(); return _yerelBase is not null; }
    }

    /// <summary>İsteklerin gideceği adres: yerel mod açıksa yerel istasyon, değilse bulut.</summary>
    public Uri AktifBase
    {
        get
        {
            AdresleriOku();
            var yerel = _yerelBase;
            return _yerelAktif && yerel is not null ? yerel : new Uri(_ayarlar.Value.BaseUrl);
        }
    }

    /// <summary>Açılış yoklaması: yerel adres tanımlıysa yoklar; sonucu beklenmek zorunda değil.</summary>
    public Task BaslangicProbeAsync() => YoklaAsync();

    /// <summary>Elle yerele dönme denemesi (yerel kapandıktan sonra): adresi yeniden yoklar.</summary>
    public Task ManuelYerelDeneAsync() => YoklaAsync();

    /// <summary>
    /// Sunucunun bildirdiği yerel adres/anahtar (giriş sonrası keşif). Adres değiştiyse yerel mod
    /// kapanır ve yeni adres yoklanır; boş adres yerel modu kapatır.
    /// </summary>
    public async Task YerelAdresGuncelleAsync(string? url, string? anahtar)
    {
        AdresleriOku();
        var yeni = AdresCoz(url);
        lock (_kilit)
        {
            _yerelAnahtar = anahtar ?? string.Empty;
            if (_yerelBase != yeni)
            {
                _yerelBase = yeni;
                _yerelAktif = false;
            }
        }
        // The same address while local mode is on needs no new probe.
        if (yeni is not null && !_yerelAktif) await YoklaAsync().ConfigureAwait(false);
    }

    /// <summary>Yerele bağlanılamadı: yerel mod kapanır, istekler buluta gider.</summary>
    public void YerelBasarisiz() => _yerelAktif = false;

    /// <summary>
    /// Yerelde zaman aşımı/iptal: istasyonun durumu belirsiz. Yerel mod arka planda yeniden yoklanır;
    /// yanıt vermezse kapanır.
    /// </summary>
    public void YerelSupheli() => _ = YoklaAsync();

    /// <summary>Yerel adresi yoklar; aynı anda tek yoklama sürer, sonraki çağıranlar onu bekler.</summary>
    private Task YoklaAsync()
    {
        AdresleriOku();
        lock (_kilit)
        {
            // A probe still running for an older address does not answer for the new one.
            if (_surenYoklama is { IsCompleted: false } && _yoklananAdres == _yerelBase) return _surenYoklama;
            _yoklananAdres = _yerelBase;
            _surenYoklama = Task.Run(YoklaIcAsync);
            return _surenYoklama;
        }
    }

    private async Task YoklaIcAsync()
    {
        Uri? yerel;
        string anahtar;
        lock (_kilit)
        {
            yerel = _yerelBase;
            anahtar = _yerelAnahtar;
        }
        if (yerel is null)
        {
            _yerelAktif = false;
            return;
        }

        bool ulasildi;
        try
        {
            using var istemci = _istemciler.CreateClient();
            using var cts = new CancellationTokenSource(YoklamaSuresi);
            using var istek = new HttpRequestMessage(HttpMethod.Get, yerel);
            istek.Headers.TryAddWithoutValidation(AuthHandler.ApiKeyBasligi, anahtar);
            // Any HTTP answer shows the station can be reached; YerelRotaHandler falls back on the
            // same condition (no connection), not on status codes.
            using var yanit = await istemci.SendAsync(istek, HttpCompletionOption.ResponseHeadersRead, cts.Token).ConfigureAwait(false);
            ulasildi = true;
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException)
        {
            ulasildi = false;
        }

        lock (_kilit)
        {
            // The address may have changed while probing; the new address gets its own probe.
            if (_yerelBase != yerel) return;
            _yerelAktif = ulasildi;
            if (ulasildi) _dahaOnceAktif = true;
        }
    }

    /// <summary>İlk kullanımda ayarlardaki yerel adres/anahtar okunur.</summary>
    private void AdresleriOku()
    {
        if (_adresOkundu) return;
        lock (_kilit)
        {
            if (_adresOkundu) return;
            var opts = _ayarlar.Value;
            _yerelBase = AdresCoz(opts.YerelUrl);
            _yerelAnahtar = opts.YerelAnahtar ?? string.Empty;
            _adresOkundu = true;
        }
    }

    private static Uri? AdresCoz(string? url)
        => !string.IsNullOrWhiteSpace(url) && Uri.TryCreate(url.Trim(), UriKind.Absolute, out var uri) ? uri : null;
}
