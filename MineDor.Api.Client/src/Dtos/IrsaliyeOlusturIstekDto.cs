using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// İrsaliye oluşturma isteği.
/// </summary>
/// <param name="CariKod">Cari kodu</param>
/// <param name="DepoNo">Depo numarası</param>
/// <param name="Satirlar">İrsaliye satırları</param>
/// <param name="SrmrkKodu">Sorumluluk merkezi kodu</param>
/// <param name="Aciklama">Belge açıklaması</param>
public sealed record IrsaliyeOlusturIstekDto(
    [property: JsonPropertyName("cariKod")]   string CariKod,
    [property: JsonPropertyName("depoNo")]    int DepoNo,
    [property: JsonPropertyName("satirlar")]  List<IrsaliyeOlusturSatirDto> Satirlar,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("aciklama")]  string? Aciklama = null
);

/// <summary>
/// İrsaliyeOluştur satır bilgisi.
/// </summary>
/// <param name="StokKod">Stok kodu</param>
/// <param name="Miktar">Miktar</param>
/// <param name="Aciklama">Satır açıklaması</param>
/// <param name="SatirNo">Satır numarası</param>
/// <param name="SipSeri">Sipariş seri (sipariş kaynaklıysa)</param>
/// <param name="SipSira">Sipariş sıra (sipariş kaynaklıysa)</param>
/// <param name="SipSatirNo">Sipariş satır no (sipariş kaynaklıysa)</param>
public sealed record IrsaliyeOlusturSatirDto(
    [property: JsonPropertyName("stokKod")]    string StokKod,
    [property: JsonPropertyName("miktar")]     double Miktar,
    [property: JsonPropertyName("aciklama")]   string? Aciklama = null,
    [property: JsonPropertyName("satirNo")]    int? SatirNo = null,
    [property: JsonPropertyName("sipSeri")]    string? SipSeri = null,
    [property: JsonPropertyName("sipSira")]    int? SipSira = null,
    [property: JsonPropertyName("sipSatirNo")] int? SipSatirNo = null
);
