using System;
using System.Globalization;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Tek bir POS odemesinin tam detayi.
/// </summary>
public sealed record PosOdemeDetay(
    string OrderId,
    string Durum,
    string Kaynak,
    int BankaPosAyarId,
    string BankaKodu,
    string BankaAdi,
    string CariKod,
    string CariUnvan,
    string PlasiyerKod,
    int KullaniciId,
    bool MotoMu,
    decimal Tutar,
    int Taksit,
    string ParaBirimi,
    string KartSon4,
    string KartTipi,
    string BankaAuthCode,
    string BankaTransId,
    string BankaHostRefNum,
    string BankaProcReturnCode,
    string BankaResponseMsg,
    string CariHareketId,
    string IadeKaynakOrderId,
    DateTimeOffset IstekZamani,
    DateTimeOffset? CevapZamani,
    bool MikroAktarildi,
    string MikroMakbuzSeri,
    string MikroMakbuzNo,
    DateTimeOffset? MikroAktarmaZamani,
    bool AyniGunMu = false,
    string? SrmrkKodu = null,
    string? KartBin = null,
    string? SrmrkIsim = null,
    string? KartBankasi = null)
{
    /// <summary>Kartin ait oldugu banka biliniyor mu.</summary>
    public bool KartBankasiVar => !string.IsNullOrWhiteSpace(KartBankasi);
    /// <summary>Tutar "₺#.##0" olarak (tr-TR, kurussuz) — UI binding'e
    /// burada hazir gelsin.</summary> 
    public string FormatlanmisTutar =>
        "₺" + Tutar.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));

    /// <summary>Basarili odeme icin Mikro makbuz numarasi olusmus mu.</summary>
    public bool MakbuzVar => Durum == "BASARILI" && !string.IsNullOrWhiteSpace(MikroMakbuzNo);

    /// <summary>Ödeme başarılıysa true — slip bölümü görünür.</summary>
    public bool SlipVar => Durum == "BASARILI";

    /// <summary>SRMRK kodu dolu mu.</summary>
    public bool SrmrkVar => !string.IsNullOrWhiteSpace(SrmrkKodu);
    /// <summary>Cari kodu ve SRMRK koduna göre GrCari'nin belge saydığı işlem mi —
    /// yalnız görüntü amaçlı türetilen bir bayrak.</summary>
    public bool GrMu => GrCari.BelgeMi(CariKod, SrmrkKodu);

    /// <summary>Ekranda gösterilen SRMRK satırı — isim varsa isim, yoksa kod gösterilir.</summary>
    public string SrmrkGosterim => !string.IsNullOrEmpty(SrmrkIsim) ? SrmrkIsim! : SrmrkKodu!;
}
