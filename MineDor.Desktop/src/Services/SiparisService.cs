/*
 * Wraps pending-order reads and order-line actions over `ILorrelinApi`. The last successful
 * pending list is kept in memory. A session counter, bumped whenever the auth service reports no
 * current user, lets a read that began before sign-out skip storing its result. Approve, reject,
 * close and reopen all go through `AksiyonGonderAsync`, which packs line references into one
 * request and returns the server's affected-row count. Partial close builds its own request and
 * maps a fuller reply.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Desktop <see cref="ISiparisService"/>. Bekleyen siparis okuma ve tum aksiyonlar
/// <see cref="ILorrelinApi"/> uzerinden. Son okunan liste bellekte tutulur, oturum kapaninca silinir.
/// </summary>
public sealed class SiparisService : ISiparisService
{
    private readonly ILorrelinApi _api;
    private readonly IAuthService _auth;

    /// <summary>
    /// Last stored pending list, exposed through `CachedBekleyenSiparisler`. It is null before the
    /// first successful read and after sign-out.
    /// </summary>
    private IReadOnlyList<BekleyenSiparis>? _cached;
    /// <summary>
    /// Session counter, compared before and after a fetch. Example: a read starts at 3, the user
    /// signs out and it becomes 4, and the read finishes with 3 ≠ 4, so the caller still gets the
    /// list but it is not cached.
    /// </summary>
    private int _oturumNesli;

    public IReadOnlyList<BekleyenSiparis>? CachedBekleyenSiparisler => _cached;

    public SiparisService(ILorrelinApi api, IAuthService auth)
    {
        _api = api;
        _auth = auth;
        // The handler runs on every auth change but acts only when `CurrentUser` is null, that is,
        // on sign-out.
        _auth.AuthStateChanged += (_, _) =>
        {
            if (_auth.CurrentUser is null)
            {
                _cached = null;
                _oturumNesli++;
            }
        };
    }

    public async Task<IReadOnlyList<BekleyenSiparis>> GetBekleyenSiparislerAsync(string? temsilciKodu = null, string? baslangic = null, CancellationToken ct = default)
    {
        string? plasiyerFiltresi = ServiceHelpers.ResolvePlasiyerFilter(_auth, temsilciKodu);
        // Captured before the await so a sign-out during the request can be detected afterwards.
        var nesil = _oturumNesli;

        List<BekleyenSiparisDto> list = await _api.GetBekleyenSiparislerAsync(plasiyerFiltresi, baslangic, ct).ConfigureAwait(false);
        List<BekleyenSiparis> result = ServiceHelpers.MapNonNull(list, d => d.ToDomain());
        // The cache is replaced only after a successful read. If the call throws, the previous
        // list stays. A read still running at sign-out is not stored for the next user.
        if (nesil == _oturumNesli) _cached = result;
        return result;
    }
    public Task<int> SiparisOnaylaAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default)
        => AksiyonGonderAsync(satirlar, r => _api.SiparisOnaylaAsync(r, ct));

    public Task<int> SiparisGeriCevirAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default)
        => AksiyonGonderAsync(satirlar, r => _api.SiparisGeriCevirAsync(r, ct));

    public Task<int> SiparisKapatAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default)
        => AksiyonGonderAsync(satirlar, r => _api.SiparisKapatAsync(r, ct));

    public Task<int> SiparisGeriAcAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default)
        => AksiyonGonderAsync(satirlar, r => _api.SiparisGeriAcAsync(r, ct));

    public async Task<KismiKapatSonuc> SiparisKismiKapatAsync(SiparisSatirRef satir, decimal miktar, CancellationToken ct = default)
    {
        // `SatirNo` is nullable; `GetValueOrDefault` sends 0 when it is missing.
        KismiKapatIstekDto istek = new(satir.Seri, satir.Sira, satir.SatirNo.GetValueOrDefault(), miktar, satir.Uid);
        KismiKapatYanitDto dto = await _api.SiparisKismiKapatAsync(istek, ct).ConfigureAwait(false);
        // A blank status from the server is reported as "bulunamadi", so the result's `Durum` is
        // never empty.
        return new KismiKapatSonuc(
            Durum: string.IsNullOrWhiteSpace(dto.Durum) ? "bulunamadi" : dto.Durum!,
            KapatilanMiktar: dto.KapatilanMiktar,
            KalanMiktar: dto.KalanMiktar,
            YeniSatirNo: dto.YeniSatirNo);
    }

    private static async Task<int> AksiyonGonderAsync(
        IReadOnlyList<SiparisSatirRef> satirlar,
        Func<SiparisAksiyonRequestDto, Task<SiparisAksiyonResponseDto>> action)
    {
        // An empty selection returns 0 affected rows without any network call.
        if (satirlar.Count == 0)
        {
            return 0;
        }

        List<SiparisSatirReferansDto> refs = satirlar
            .Select(s => new SiparisSatirReferansDto(s.Seri, s.Sira, s.SatirNo, s.Uid))
            .ToList();
        SiparisAksiyonRequestDto request = new(refs);
        // Each action lambda carries the caller's `ct` into the API call.
        SiparisAksiyonResponseDto dto = await action(request).ConfigureAwait(false);
        return dto.EtkilenenSatir;
    }
}
