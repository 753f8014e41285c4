using System;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Portalın taksit penceresi için özet satırı.
/// Kaynak: GET /api/portal/taksit-tavanlari (Rehber §11.4.2).
/// </summary>
public sealed record PortalTaksitSatiriDto(
    [property: JsonPropertyName("bankaKodu")] string? BankaKodu = null,
    [property: JsonPropertyName("bankaAdi")] string? BankaAdi = null,
    [property: JsonPropertyName("maxTaksit")] int MaxTaksit = 0,
    [property: JsonPropertyName("suresiz")] bool Suresiz = false,
    [property: JsonPropertyName("gecerliBitisUtc")] DateTime? GecerliBitisUtc = null,
    [property: JsonPropertyName("suresiDoldu")] bool SuresiDoldu = false,
    [property: JsonPropertyName("bitisSonrasiTavan")] int BitisSonrasiTavan = 4,
    [property: JsonPropertyName("acquirerPasif")] bool AcquirerPasif = false)
{
    /// <summary>BankaAdi yoksa BankaKodu ya da "Tüm bankalar" döner.</summary>
    public string GorunenBanka => BankaAdi ?? BankaKodu ?? "Tüm bankalar";

    /// <summary>Süresi dolmamışsa true döner (SuresiDoldu'nun tersi).</summary>
    public bool Gecerli => !SuresiDoldu;
}

/// <summary>
/// Portalın banka dropdown'u için özet satırı.
/// Kaynak: GET /api/portal/taksit-tavanlari/secilebilir-bankalar (Rehber §11.7.7.1).
/// </summary>
public sealed record PortalTaksitSecilebilirBankaDto(
    [property: JsonPropertyName("bankaKodu")] string BankaKodu = "",
    [property: JsonPropertyName("bankaAdi")] string BankaAdi = "",
    [property: JsonPropertyName("acquirerTavani")] int AcquirerTavani = 0,
    [property: JsonPropertyName("aktif")] bool Aktif = true,
    [property: JsonPropertyName("logoUrl")] string? LogoUrl = null);

/// <summary>
/// Portal → Omurga: bayi için taksit tavanı satırı (yaz).
/// Kaynak: PUT /api/portal/taksit-tavanlari/{bankaKodu} (Rehber §11.7.3 — portal-yönetim, 2.18.0).
/// </summary>
public sealed record PortalTaksitTavaniYazIstekDto(
    [property: JsonPropertyName("bankaKodu")] string? BankaKodu = null,
    [property: JsonPropertyName("tanimli")] bool Tanimli = true,
    [property: JsonPropertyName("maxTaksit")] int MaxTaksit = 0,
    [property: JsonPropertyName("suresiz")] bool Suresiz = false);

/// <summary>
/// Portal → Omurga: alt-bayi / personel oluşturma formundaki SRMRK seçimi (2.17.0).
/// Kaynak: POST /api/portal/hesaplar ve PUT /api/portal/hesaplar/{id} (Rehber §11.7.2 — portal-yönetim).
/// </summary>
public sealed record PortalHesapSrmrkYazIstekDto(
    [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu,
    [property: JsonPropertyName("mevcutHesaplaraRagmen")] bool MevcutHesaplaraRagmen = false);

/// <summary>
/// Omurga → Portal: oluşturulan/güncellenen hesabın eşleme özeti.
/// Kaynak: POST /api/portal/hesaplar/{id}/cari-ata (Rehber §11.7.2).
/// </summary>
public sealed record PortalHesapSrmrkYanitDto(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("cariKod")] string CariKod = "",
    [property: JsonPropertyName("cariUnvan")] string CariUnvan = "",
    [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu = "");
