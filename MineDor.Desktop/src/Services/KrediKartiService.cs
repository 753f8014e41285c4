using System.Globalization;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Kayıtlı kredi kartları. Kart uçları kısa ömürlü bir kart oturumu ister: oturum açılınca dönen
/// token her istekte X-Card-Token başlığıyla gider. Oturum yoksa ya da süresi dolduysa istek
/// gönderilmez, <see cref="KartTokenSuresiDolduException"/> atılır.
/// </summary>
public sealed class KrediKartiService : IKrediKartiService
{
    private readonly ILorrelinApi _api;
    private KartOturumDurumu? _oturum;

    public event EventHandler? OturumDurumuChanged;

    public KrediKartiService(ILorrelinApi api, IAuthService auth)
    {
        _api = api;
        // Oturum kapanınca kart oturumu da kapanır — sonraki kullanıcı kartlara erişemesin.
        auth.AuthStateChanged += (_, _) =>
        {
            if (auth.CurrentUser is null) Temizle();
        };
    }

    /// <summary>Geçerli kart oturumu; hiç açılmadıysa ya da süresi dolduysa null.</summary>
    public KartOturumDurumu AktifOturum => _oturum is { Gecerli: true } o ? o : null!;

    public async Task<KartOturumDurumu> OturumAcAsync(bool dogrulamaOnaylandi, string dogrulamaTipi, CancellationToken ct = default)
    {
        var yanit = await _api.KrediKartiOturumAcAsync(
            new KartOturumAcIstekDto(dogrulamaOnaylandi, dogrulamaTipi), ct).ConfigureAwait(false);
        var sonKullanma = DateTimeOffset.TryParse(yanit.SonKullanmaUtc, CultureInfo.InvariantCulture,
            DateTimeStyles.AssumeUniversal, out var t) ? t : DateTimeOffset.MinValue;
        var oturum = new KartOturumDurumu(yanit.KartToken, sonKullanma);
        _oturum = oturum;
        OturumDurumuChanged?.Invoke(this, EventArgs.Empty);
        return oturum;
    }

    public void Temizle()
    {
        if (_oturum is null) return;
        _oturum = null;
        OturumDurumuChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task<IReadOnlyList<KrediKartiOzet>> ListeAsync(CancellationToken ct = default)
    {
        var liste = await _api.GetKrediKartlariAsync(Token(), ct).ConfigureAwait(false);
        return liste.Select(d => d.ToDomain()).ToList();
    }

    public async Task<KrediKartiDetay> DetayAsync(int id, CancellationToken ct = default) =>
        (await _api.GetKrediKartiDetayAsync(id, Token(), ct).ConfigureAwait(false)).ToDomain();

    public async Task<int> EkleAsync(KrediKartiKaydetIstegi istek, CancellationToken ct = default) =>
        (await _api.KrediKartiEkleAsync(Token(), istek.ToDto(), ct).ConfigureAwait(false)).Id;

    public Task GuncelleAsync(int id, KrediKartiKaydetIstegi istek, CancellationToken ct = default) =>
        _api.KrediKartiGuncelleAsync(id, Token(), istek.ToDto(), ct);

    public Task SilAsync(int id, CancellationToken ct = default) =>
        _api.KrediKartiSilAsync(id, Token(), ct);

    /// <summary>Geçerli oturumun token'ı; oturum yoksa ya da süresi dolduysa kullanıcı yeniden doğrulamalı.</summary>
    private string Token() =>
        _oturum is { Gecerli: true } o ? o.Token : throw new KartTokenSuresiDolduException();
}
