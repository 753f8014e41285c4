using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using MineDor.Api.Client.Dtos;

namespace MineDor.Api.Client;

/// <summary>
/// MineDor API'sine typed erisim (Refit ILorrelinApi).
/// </summary>
public interface ILorrelinApi
{
    /// <summary>Isteklerin gonderildigi HttpClient.</summary>
    HttpClient Client { get; }

    // ---- Bildirimler ----

    /// <summary>Bildirimleri okundu olarak isaretler.</summary>
    [Post("/bildirimler/okundu")]
    Task<HttpResponseMessage> PostBildirimOkunduAsync([Body] BildirimOkunduRequestDto request, CancellationToken ct);

    // ---- Messaging ----

    /// <summary>Yeni konusma olusturur.</summary>
    [Post("/messaging/conversations")]
    Task<KonusmaOlusturResponseDto> KonusmaOlusturAsync([Body] KonusmaOlusturRequestDto request, CancellationToken ct);

    /// <summary>Konusmaya mesaj gonderir.</summary>
    [Post("/messaging/conversations/{id}/messages")]
    Task<MesajDto> MesajGonderAsync(long id, [Body] MesajGonderRequestDto request, CancellationToken ct);

    /// <summary>Konusmayi okundu olarak isaretler.</summary>
    [Post("/messaging/conversations/{id}/read")]
    Task<BasitBasariResponseDto> OkunduIsaretleAsync(long id, [Body] OkunduIsaretleRequestDto request, CancellationToken ct);

    /// <summary>Mesaj eki yukler (multipart).</summary>
    [Multipart]
    [Post("/messaging/files")]
    Task<MesajUploadResponseDto> MesajEkYukleAsync(StreamPart file, CancellationToken ct);

    // ---- Presence ----

    /// <summary>Presence heartbeat'i gonderir.</summary>
    [Post("/presence/heartbeat")]
    Task<BasitBasariResponseDto> PresenceHeartbeatAsync(CancellationToken ct);

    // ---- Device tokens ----

    /// <summary>Cihaz push token'ini kaydeder.</summary>
    [Post("/device-tokens")]
    Task<CihazTokenKayitResponseDto> CihazTokenKaydetAsync([Body] CihazTokenKayitRequestDto request, CancellationToken ct);

    // ---- Portal hesap ----

    /// <summary>Portal hesabi olusturur.</summary>
    [Post("/portal-hesap")]
    Task<PortalHesapYanitDto> PortalHesapOlusturAsync([Body] PortalHesapOlusturIstekDto request, CancellationToken ct);

    /// <summary>Portal hesabin sifresini yeniler.</summary>
    [Post("/portal-hesap/{id}/sifre-yenile")]
    Task<PortalHesapYanitDto> PortalHesapSifreYenileAsync(int id, CancellationToken ct);

    /// <summary>Portal hesabi pasiflestirir.</summary>
    [Post("/portal-hesap/{id}/pasiflestir")]
    Task<PortalHesapAktiflikDto> PortalHesapPasiflestirAsync(int id, CancellationToken ct);

    /// <summary>Portal hesabi aktiflestirir.</summary>
    [Post("/portal-hesap/{id}/aktiflestir")]
    Task<PortalHesapAktiflikDto> PortalHesapAktiflestirAsync(int id, CancellationToken ct);

    /// <summary>Portal hesabin taksit tavanini yazar.</summary>
    [Post("/portal-hesap/{id}/taksit-tavani")]
    Task<PortalTaksitTavaniDto> PortalTaksitTavaniYazAsync(int id, [Body] PortalTaksitTavaniYazIstekDto request, CancellationToken ct);

    // ---- Portal hesap sorumluluk (SRMRK) ----

    /// <summary>Portal hesaba sorumluluk merkezi atar.</summary>
    [Post("/portal-hesap/{id}/sorumluluk-merkezi")]
    Task<PortalHesapSrmrkYanitDto> PortalHesapSrmrkAtaAsync(int id, [Body] PortalHesapSrmrkYazIstekDto request, CancellationToken ct);

    // ---- Portal hesap grup/merkezleri ----

    /// <summary>Portal hesaba grup merkezi atamasi ekler; guncel listeyi dondurur.</summary>
    [Post("/portal-hesap/{id}/gr-merkezleri")]
    Task<List<PortalHesapGrMerkezDto>> PortalHesapGrMerkezEkleAsync(int id, [Body] PortalHesapGrMerkezEkleIstekDto request, CancellationToken ct);

    // ---- Portal hesap vergi numaralari ----

    /// <summary>Portal hesaba vergi numarasi atamasi ekler; guncel listeyi dondurur.</summary>
    [Post("/portal-hesap/{id}/vergi-nolari")]
    Task<List<PortalHesapVergiNoDto>> PortalHesapVergiNoEkleAsync(int id, [Body] PortalHesapVergiNoEkleIstekDto request, CancellationToken ct);

    // ---- Kasa ----

    /// <summary>Sirket kasasina hareket ekler.</summary>
    [Post("/kasa/hareketler")]
    Task<SirketKasaHareketDto> SirketKasaHareketEkleAsync([Body] SirketKasaHareketIstekDto istek, CancellationToken ct);

    /// <summary>
    /// Reverses one company cash movement. The task carries no body, so a success status is the
    /// only confirmation; Refit turns a non-success status into an ApiException instead of
    /// completing the task.
    /// </summary>
    [Post("/kasa/hareketler/{id}/geri-al")]
    Task SirketKasaHareketGeriAlAsync(long id, CancellationToken ct);

    /// <summary>Sirket kasasi sayimi ekler.</summary>
    [Post("/kasa/sayim")]
    Task<SirketKasaSayimDto> SirketKasaSayimEkleAsync([Body] SirketKasaSayimIstekDto istek, CancellationToken ct);

    /// <summary>
    /// Reverses a company cash count by its id. It returns nothing on success, and a failing status
    /// surfaces as an ApiException from the awaited task.
    /// </summary>
    [Post("/kasa/sayim/{id}/geri-al")]
    Task SirketKasaSayimGeriAlAsync(long id, CancellationToken ct);

    // ---- Personel el kasasi ----

    [Post("/kasa/personel")]
    Task<SirketKasaPersonelDto> SirketKasaPersonelEkleAsync([Body] SirketKasaPersonelIstekDto istek, CancellationToken ct);

    /// <summary>
    /// Reverses a staff cash holder entry. This id is an int, while the other reversals here take a
    /// long, so callers must not widen or narrow ids across these endpoints.
    /// </summary>
    [Post("/kasa/personel/{id}/geri-al")]
    Task SirketKasaPersonelGeriAlAsync(int id, CancellationToken ct);

    /// <summary>
    /// Records a movement against a staff member's hand cash and returns the stored movement.
    /// Reverse it with SirketKasaPersonelHareketGeriAlAsync using the returned id, not with the
    /// company movement reversal.
    /// </summary>
    [Post("/kasa/personel-hareketler")]
    Task<SirketKasaPersonelHareketDto> SirketKasaPersonelHareketEkleAsync([Body] SirketKasaPersonelHareketIstekDto istek, CancellationToken ct);

    /// <summary>
    /// Reverses one staff cash movement. Like the other reversals, it posts with no body and
    /// completes without a value, so any state shown after the call has to be read again from the
    /// server.
    /// </summary>
    [Post("/kasa/personel-hareketler/{id}/geri-al")]
    Task SirketKasaPersonelHareketGeriAlAsync(long id, CancellationToken ct);
}
