using Microsoft.Extensions.Options;
using Microsoft.Windows.PushNotifications;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

/// <summary>
/// Bulut bildirim kanali: oturum acilinca WNS'ten bir kanal istenir ve oturumdaki kullanicinin
/// <c>UserId</c>'si ile API'ye kaydedilir; boylece sunucu bu uygulamaya push gonderebilir.
///
/// Kanal istemek WNS yapilandirmasi (ObjectId) ve uygulama kimligi gerektirir; bunlar yoksa
/// ya da kanal/kayit basarisiz olursa hata SESSIZCE BIRAKILIR.
/// </summary>
public sealed class PushKanaliService : IDisposable
{
    /// <summary>Kanal istemi kilitlenirse sonsuza kadar beklemesin; zaman asiminda iptal edilir.</summary>
    private static readonly TimeSpan KanalZamanAsimi = TimeSpan.FromSeconds(90);

    private readonly ILorrelinApi _api;
    private readonly IAuthService _auth;
    private readonly string _objectId;
    private CancellationTokenSource? _cts;
    private string? _kayitliKanal;

    public PushKanaliService(ILorrelinApi api, IAuthService auth, IOptions<WnsAyarlari> ayarlar)
    {
        _api = api;
        _auth = auth;
        _objectId = ayarlar.Value.ObjectId?.Trim() ?? string.Empty;
        // Oturum acilir acilmaz WNS kanalini kaydet; oturum kapaninca kayit sifirlanir.
        _auth.AuthStateChanged += OturumDegisti;
    }

    /// <summary>Bu oturumda bir WNS kanali basariyla kaydedildi mi? (testler/durum icin)</summary>
    public bool Kayitli => _kayitliKanal is not null;

    private void OturumDegisti(object? sender, EventArgs e)
    {
        if (_auth.CurrentUser is null)
        {
            // Clearing on sign-out makes Kayitli false; the next sign-in always requests and
            // registers a channel again.
            _kayitliKanal = null;
            return;
        }
        _ = KanalKaydetAsync(); // tetikle-unut; hata yutulur
    }

    private async Task KanalKaydetAsync()
    {
        if (string.IsNullOrEmpty(_objectId))
        {
            return; // henuz ObjectId yapilandirilmamis
        }
        if (!PushKanali.Kayitli)
        {
            return; // app identity yok
        }
        // An ObjectId that is present but not a GUID is skipped quietly, just like a missing one.
        if (!Guid.TryParse(_objectId, out var objectId))
        {
            return;
        }

        // Cancelling the previous token source stops an earlier attempt still waiting, so a quick
        // sign-out and sign-in cannot let two registrations race; the old source is replaced
        // without being disposed here.
        _cts?.Cancel();
        _cts = new CancellationTokenSource(KanalZamanAsimi);
        var ct = _cts.Token;
        try
        {
            // Onceki tur iptal edildi; WNS baglantisi kilitlenirse zaman asiminda iptal edilir.
            var sonuc = await PushNotificationManager.Default.CreateChannelAsync(objectId).AsTask(ct).ConfigureAwait(false);
            if (sonuc.Status != PushNotificationChannelStatus.CompletedSuccess)
            {
                return;
            }

            var kanalUri = sonuc.Channel.Uri.ToString();
            // The user is read again after the await because sign-out may have happened meanwhile;
            // a missing user yields 0, which stops registration.
            var kullaniciId = _auth.CurrentUser?.Id ?? 0;
            if (kullaniciId <= 0)
            {
                return;
            }

            await _api.CihazTokenKaydetAsync(
                new CihazTokenKayitRequestDto(kullaniciId, kanalUri, Platform: "windows",
                    CihazAdi: Environment.MachineName, OsSurum: OsSurum()),
                ct).ConfigureAwait(false);
            // Set only after the API call returns, so Kayitli stays false when creating the
            // channel or registering fails.
            _kayitliKanal = kanalUri;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // sessizce iptal
        }
        catch (Exception)
        {
            // CreateChannelAsync / kayit basarisizsa SESSIZCE BIRAK. Yeniden-dene dongusu yok.
        }
    }

    // Kayit icin Windows surumu.
    private static string OsSurum()
    {
        var v = Environment.OSVersion.Version;
        // Build 22000 and above is reported as Windows 11, anything lower as 10; for example build
        // 22631 gives "Windows 11 (build 22631)".
        var isim = v.Build >= 22000 ? "11" : "10";
        return $"Windows {isim} (build {v.Build})";
    }

    public void Dispose()
    {
        _auth.AuthStateChanged -= OturumDegisti;
        // Cancelling before disposing makes a pending channel request or registration end through
        // the cancellation catch.
        _cts?.Cancel();
        _cts?.Dispose();
    }
}
