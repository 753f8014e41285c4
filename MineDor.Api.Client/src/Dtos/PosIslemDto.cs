using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// POS ödeme sonucu — sunucudan dönen yanıt.
/// </summary>
/// <param name="OrderId">Sunucu tarafında oluşturulan benzersiz sipariş numarası.</param>
/// <param name="Durum">"Onay" veya "Red".</param>
/// <param name="KartSon4">Son 4 hane.</param>
/// <param name="BankaAuthCode">Banka provizyon kodu (telefon provizyonu için).</param>
/// <param name="BankaProcReturnCode">"00" = onay, "05"/"51" = red.</param>
/// <param name="YeniIadeOrderId">İade sonrası sunucunun verdiği yeni iade OrderId'si.</param>
public sealed record PosOdemeSonucDto(
    [property: JsonPropertyName("orderId")] string? OrderId,
    [property: JsonPropertyName("durum")] string? Durum,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("kartSon4")] string? KartSon4,
    [property: JsonPropertyName("mesaj")] string? Mesaj,
    [property: JsonPropertyName("zaman")] string? Zaman,
    [property: JsonPropertyName("taksit")] int Taksit = 1,
    [property: JsonPropertyName("kartTipi")] string? KartTipi = null,
    [property: JsonPropertyName("bankaAuthCode")] string? BankaAuthCode = null,
    [property: JsonPropertyName("bankaTransId")] string? BankaTransId = null,
    [property: JsonPropertyName("bankaHostRefNum")] string? BankaHostRefNum = null,
    [property: JsonPropertyName("bankaProcReturnCode")] string? BankaProcReturnCode = null,
    [property: JsonPropertyName("yeniIadeOrderId")] string? YeniIadeOrderId = null);

/// <summary>
/// POS ödeme kaydı özeti — günlük rapor satırı.
/// </summary>
/// <param name="Durum">Onay / RedDevam / RedBankaHatasi / RedBankaCevapsiz / RedBakiyetersiz / RedKartKisitlama / Iade.</param>
public sealed record PosOdemeOzetDto(
    [property: JsonPropertyName("orderId")] string? OrderId,
    [property: JsonPropertyName("durum")] string? Durum,
    [property: JsonPropertyName("bankaKodu")] string? BankaKodu,
    [property: JsonPropertyName("bankaAdi")] string? BankaAdi,
    [property: JsonPropertyName("cariKod")] string? CariKod,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("kartSon4")] string? KartSon4,
    [property: JsonPropertyName("istekZamani")] string? IstekZamani,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("srmrkIsim")] string? SrmrkIsim = null,
    [property: JsonPropertyName("plasiyerKod")] string? PlasiyerKod = null,
    [property: JsonPropertyName("taksit")] int Taksit = 1,
    [property: JsonPropertyName("kartTipi")] string? KartTipi = null,
    [property: JsonPropertyName("mikroAktarildi")] bool MikroAktarildi = false);
