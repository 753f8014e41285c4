using System.Globalization;
using System.Text.Json.Serialization;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>Belge çeşidi sabitleri ve basılı adları.</summary>
public static class BelgeCariTuru
{
    /// <summary>
    /// These codes are compared as exact strings in Ad, so any change must match the stored values.
    /// </summary>
    public const string Fatura  = "FATURA";
    public const string Irsaliye = "IRSALIYE";
    public const string Makbuz  = "MAKBUZ";
    public const string Dekont  = "DEKONT";
    public const string Siparis = "SIPARIS";

    /// <summary>evrakTip karşılığı belge çeşidi ve fatura tipi.</summary>
    public static BelgeTasimaHedefi? Coz(int evrakTip) => evrakTip switch
    {
        0 or 63 => new(Fatura, evrakTip),
        1 or 64 => new(Makbuz, evrakTip),
        31 or 32 or 33 or 34 or 35 or 57 => new(Dekont, evrakTip),
        13 or 901 => new(Irsaliye, 0),
        _ => null,
    };

    /// <summary>Basılı ad; bilinmeyen çeşit için "Belge".</summary>
    public static string Ad(string tur) => tur switch
    {
        BelgeCariTuru.Fatura => "Fatura",
        BelgeCariTuru.Irsaliye => "Irsaliye",
        Makbuz => "Makbuz",
        Dekont => "Dekont",
        Siparis => "Siparis",
        _ => "Belge",
    };
}

/// <summary>
/// Netsis CARI_SIPARIS'tan okunan bekleyen sipariş satırı.
/// Detay ekranı için zenginleştirildi (KDV, il, ilçe, son aksiyon).
/// </summary>
public sealed record BekleyenSiparis(
    string Seri,
    int    Sira,
    int    SatirNo,
    string Tarih,
    string BelgeNo,
    string CariKodu,
    string CariUnvan,
    string Plasiyer,
    string StokKodu,
    string StokIsim,
    string BirimAdi,
    decimal Miktar,
    decimal TeslimMiktar,
    decimal AcikMiktar,
    decimal BirimFiyat,
    decimal AcikTutar,
    string Aciklama,
    // GR mağaza segmenti (yalnız GR* belgelerde dolu):
    string? SrmrkKodu = null,
    string? SrmrkIsim = null,
    string? SonAksiyon = null,
    string? SonAksiyonKullanici = null,
    string? SonAksiyonTarih = null,
    decimal KdvOrani = 0m,
    string? Il = null,
    string? Ilce = null,
    decimal? SonAksiyonKapatilanMiktar = null,
    // Netsis evrak benzersiz anahtarı (PORTAL_*_UID).
    Guid? Uid = null)
{
    /// <summary>
    /// Seri, Sira and SatirNo together give one key per order line; two lines of the same order
    /// differ only in the last part, e.g. "A-15-1" and "A-15-2".
    /// </summary>
    public string Id => $"{Seri}-{Sira}-{SatirNo}";

    /// <summary>
    /// A blank or whitespace series drops the dash and shows the number alone, e.g. Sira 15 gives
    /// "15" instead of "-15".
    /// </summary>
    public string TeklifNo =>
        string.IsNullOrWhiteSpace(Seri) ? Sira.ToString() : $"{Seri}-{Sira}";

    /// <summary>
    /// The culture is fixed to tr-TR, so the output does not depend on the device culture; N0
    /// rounds away decimals, e.g. 12345.6 shows as "₺12.346".
    /// </summary>
    public string FormatlanmisAcikTutar =>
        "₺" + AcikTutar.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));

    /// <summary>
    /// The format "0.##" keeps at most two decimals and drops trailing zeros, e.g. 5 open of 12.5
    /// units in KG shows "5/12.5 KG".
    /// </summary>
    public string MiktarGosterim => $"{AcikMiktar:0.##}/{Miktar:0.##} {BirimAdi}";

    public bool GrMu => GrCari.BelgeMi(CariKodu, SrmrkKodu);

    /// <summary>GR belgelerde mağaza adı (yoksa kodu), diğerlerinde cari unvanı.</summary>
    public string? GosterilenAd
    {
        get
        {
            // For non-GR lines the store fields are ignored even when filled.
            if (!GrMu) return CariUnvan;
            // A whitespace-only store name counts as missing and falls back to the code, which may
            // itself be null.
            return !string.IsNullOrWhiteSpace(SrmrkIsim) ? SrmrkIsim : SrmrkKodu;
        }
    }

    /// <summary>Son aksiyon için kısa rozet metni; aksiyon yoksa null.</summary>
    public string? SonAksiyonRozet => SonAksiyon switch
    {
        "geri-cevir" => (SonAksiyonKullanici ?? "?") + " onayı iptal etti",
        "kapat" => (SonAksiyonKullanici ?? "?") + " kapadı",
        "kismi-kapat" => SiparisAksiyon.KismiKapatRozeti(SonAksiyonKullanici, SonAksiyonKapatilanMiktar, BirimAdi),
        "geri-ac" => (SonAksiyonKullanici ?? "?") + " geri açtı",
        "portal-kapat" => SiparisAksiyon.MusteriIptalRozeti(SonAksiyonKullanici),
        _ => null,
    };
}
