#pragma warning disable

using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Timestamps stay strings, so no date parsing or time-zone conversion happens here, and Tutar
    /// is a double, so amounts carry binary floating-point rounding. The last nine parameters have
    /// defaults, so callers may omit them. When System.Text.Json binds through this constructor and
    /// one of those keys is absent, it uses that default (false or null). An absent key for any
    /// earlier parameter gives the type's default value instead. Records compare by value, so two
    /// instances with equal fields are equal.
    /// </summary>
    public sealed record PosOdemeDetayDto(
        [property: JsonPropertyName("orderId")] string OrderId,
        [property: JsonPropertyName("durum")] string Durum,
        [property: JsonPropertyName("kaynak")] string Kaynak,
        [property: JsonPropertyName("bankaPosAyarId")] int BankaPosAyarId,
        [property: JsonPropertyName("bankaKodu")] string BankaKodu,
        [property: JsonPropertyName("bankaAdi")] string BankaAdi,
        [property: JsonPropertyName("cariKod")] string CariKod,
        [property: JsonPropertyName("cariUnvan")] string CariUnvan,
        [property: JsonPropertyName("plasiyerKod")] string PlasiyerKod,
        [property: JsonPropertyName("kullaniciId")] int KullaniciId,
        [property: JsonPropertyName("motoMu")] bool MotoMu,
        [property: JsonPropertyName("tutar")] double Tutar,
        [property: JsonPropertyName("taksit")] int Taksit,
        [property: JsonPropertyName("paraBirimi")] string ParaBirimi,
        [property: JsonPropertyName("kartSon4")] string KartSon4,
        [property: JsonPropertyName("kartTipi")] string KartTipi,
        [property: JsonPropertyName("bankaAuthCode")] string BankaAuthCode,
        [property: JsonPropertyName("bankaTransId")] string BankaTransId,
        [property: JsonPropertyName("bankaHostRefNum")] string BankaHostRefNum,
        [property: JsonPropertyName("bankaProcReturnCode")] string BankaProcReturnCode,
        [property: JsonPropertyName("bankaResponseMsg")] string BankaResponseMsg,
        [property: JsonPropertyName("cariHareketId")] string CariHareketId,
        [property: JsonPropertyName("iadeKaynakOrderId")] string IadeKaynakOrderId,
        [property: JsonPropertyName("istekZamani")] string IstekZamani,
        [property: JsonPropertyName("cevapZamani")] string CevapZamani,
        [property: JsonPropertyName("ayniGunMu")] bool AyniGunMu = default,
        [property: JsonPropertyName("mikroAktarildi")] bool MikroAktarildi = default,
        [property: JsonPropertyName("mikroMakbuzSeri")] string MikroMakbuzSeri = null,
        [property: JsonPropertyName("mikroMakbuzNo")] string MikroMakbuzNo = null,
        [property: JsonPropertyName("mikroAktarmaZamani")] string MikroAktarmaZamani = null,
        [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu = null,
        [property: JsonPropertyName("srmrkIsim")] string SrmrkIsim = null,
        [property: JsonPropertyName("kartBin")] string KartBin = null,
        [property: JsonPropertyName("kartBankasi")] string KartBankasi = null);
}

#pragma warning restore
