using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Desktop IIrsaliyeService. Okuma islemleri (bekleyenler + irsaliyeler + kalemler) ve iptal ana API'ye,
/// olusturma/duzenleme Yedek yazici servise gider.
/// </summary>
public sealed class IrsaliyeService : IIrsaliyeService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinYazmaApi _yazma;
    private readonly IAuthService _auth;

    public IrsaliyeService(ILorrelinApi api, ILorrelinYazmaApi yazma, IAuthService auth)
    {
        _api = api;
        _yazma = yazma;
        _auth = auth;
    }

    public async Task<IReadOnlyList<BekleyenIrsaliye>> GetBekleyenIrsaliyelerAsync(
        string? temsilciKodu = null,
        BekleyenIrsaliyeTuru tur = BekleyenIrsaliyeTuru.Satis,
        CancellationToken ct = default)
    {
        // The salesperson filter is worked out from the auth state together with `temsilciKodu`,
        // not passed through as given.
        string? plasiyerFiltresi = ServiceHelpers.ResolvePlasiyerFilter(_auth, temsilciKodu);
        // A single `tur` value drives two query parameters, the API value and the start value,
        // both taken from `BekleyenIrsaliyeTuruBilgi`.
        List<BekleyenIrsaliyeDto> list = await _api.GetBekleyenIrsaliyelerAsync(
            plasiyerFiltresi,
            BekleyenIrsaliyeTuruBilgi.ApiDegeri(tur),
            BekleyenIrsaliyeTuruBilgi.Baslangic(tur),
            ct).ConfigureAwait(false);
        // Pending rows go through `ServiceHelpers.MapNonNull`, while `GetIrsaliyelerAsync` maps
        // every element with a plain `Select`.
        return ServiceHelpers.MapNonNull(list, d => d.ToDomain());
    }

    public async Task<IReadOnlyList<Irsaliye>> GetIrsaliyelerAsync(
        string? baslangic = null,
        string? durum = "AKTIF",
        CancellationToken ct = default)
    {
        // Blank or whitespace strings become null, so those filters are left unset. `durum`
        // defaults to "AKTIF", so a caller must pass null or "" to ask for no status filter.
        IEnumerable<IrsaliyeDto> list = await _api.GetIrsaliyelerAsync(
            string.IsNullOrWhiteSpace(baslangic) ? null : baslangic,
            string.IsNullOrWhiteSpace(durum) ? null : durum,
            ct).ConfigureAwait(false);
        return list.Select(d => d.ToDomain()).ToList();
    }

    public async Task<IrsaliyeKalemler> GetIrsaliyeKalemleriAsync(int sira, CancellationToken ct = default)
    {
        IrsaliyeKalemlerResponseDto dto = await _api.GetIrsaliyeKalemleriAsync(sira, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task<IrsaliyeOlusturYaniti> IrsaliyeOlusturAsync(IrsaliyeOlusturIstek istek, CancellationToken ct = default)
    {
        IrsaliyeOlusturIstekDto dto = BuildIrsaliyeDto(istek);
        IrsaliyeOlusturYanitDto yanit = await _yazma.IrsaliyeOlusturAsync(dto, ct).ConfigureAwait(false);
        return yanit.ToDomain();
    }

    public async Task<IrsaliyeOlusturYaniti> IrsaliyeDuzenleAsync(int sira, IrsaliyeOlusturIstek istek, CancellationToken ct = default)
    {
        IrsaliyeOlusturIstekDto dto = BuildIrsaliyeDto(istek);
        IrsaliyeOlusturYanitDto yanit = await _yazma.IrsaliyeDuzenleAsync(sira, dto, ct).ConfigureAwait(false);
        return yanit.ToDomain();
    }

    public async Task<IrsaliyeIptalYaniti> IrsaliyeIptalAsync(int sira, CancellationToken ct = default)
    {
        IrsaliyeIptalYanitDto yanit = await _api.IrsaliyeIptalAsync(sira, ct).ConfigureAwait(false);
        return yanit.ToDomain();
    }

    /// <summary>
    /// Blank optional texts (line `Aciklama`, `SipSeri`, `SrmrkKodu`, header `Aciklama`) are sent
    /// as null. The order links `SipSira` and `SipSatirNo` pass through unchanged. Each decimal
    /// `Miktar` is converted to double for the DTO, and the lines are materialised with `ToList`.
    /// </summary>
    private static IrsaliyeOlusturIstekDto BuildIrsaliyeDto(IrsaliyeOlusturIstek istek)
    {
        return new IrsaliyeOlusturIstekDto(
            istek.CariKod,
            istek.DepoNo,
            istek.Satirlar.Select(s => new IrsaliyeOlusturSatirDto(
                s.StokKod,
                (double)s.Miktar,
                string.IsNullOrWhiteSpace(s.Aciklama) ? null : s.Aciklama,
                s.SatirNo,
                string.IsNullOrWhiteSpace(s.SipSeri) ? null : s.SipSeri,
                s.SipSira,
                s.SipSatirNo)).ToList(),
            string.IsNullOrWhiteSpace(istek.SrmrkKodu) ? null : istek.SrmrkKodu,
            string.IsNullOrWhiteSpace(istek.Aciklama) ? null : istek.Aciklama);
    }
}
