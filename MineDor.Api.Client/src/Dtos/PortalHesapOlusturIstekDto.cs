namespace MineDor.Api.Client.Dtos;

/// <summary>PortalHesap olu┼Яturma iste─Яi (cari/personel/GR/personel+cari/personel+GR).</summary>
public sealed record PortalHesapOlusturIstekDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("cariKod")] string CariKod,
    [property: System.Text.Json.Serialization.JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("kullaniciAdi")] string? KullaniciAdi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("mevcutHesaplaraRagmenOlustur")] bool MevcutHesaplaraRagmenOlustur = false);
