using System.Globalization;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Tahsilat raporunun bir plasiyer satırı. Tek günlük görünümde mail order ayrı kolonda
/// gösterildiği için K.Kartı hücresi mail order düşülmüş tutarı (biz banka) taşır.
/// </summary>
public sealed class TahsilatRaporSatir
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    public TahsilatRaporSatir(PlasiyerTahsilat kaynak, bool tekGun)
    {
        Kaynak = kaynak;
        // Mail order is split out only on a single-day view that has mail order at all; otherwise
        // the card cell carries the full card amount.
        MailOrderAyri = tekGun && kaynak.MailOrderVar;
    }

    public PlasiyerTahsilat Kaynak { get; }

    /// <summary>K.Kartı hücresinden mail order ayrıldı mı.</summary>
    public bool MailOrderAyri { get; }

    public string PlasiyerAdi => Kaynak.PlasiyerAdi;
    public string FormatlanmisNetSatis => Kaynak.FormatlanmisNetSatis;
    public string FormatlanmisNakit => Kaynak.FormatlanmisNakit;
    public string FormatlanmisMailOrder => Kaynak.FormatlanmisMailOrder;
    public string FormatlanmisCek => Kaynak.FormatlanmisCek;
    public string FormatlanmisSenet => Kaynak.FormatlanmisSenet;
    public string FormatlanmisToplam => Kaynak.FormatlanmisToplam;

    /// <summary>K.Kartı hücresinin tutarı.</summary>
    public decimal KKartiDeger => MailOrderAyri ? Kaynak.KrediKartiBizBanka : Kaynak.KrediKartiTahsilat;

    public string FormatlanmisKKarti => MailOrderAyri ? Kaynak.FormatlanmisKrediKartiBizBanka : Kaynak.FormatlanmisKrediKarti;

    /// <summary>K.Kartı hücresinin detayında istenecek tahsilat türü.</summary>
    public string KKartiTur => MailOrderAyri ? "kkarti_biz" : "kkarti";
}

/// <summary>
/// Tahsilat raporu detayının bir belgesi: satış faturası ya da tahsilat makbuzu.
/// </summary>
public sealed record TahsilatDrillSatir(
    string Belge,
    string Tarih,
    string CariUnvan,
    string? Aciklama,
    decimal Tutar,
    string FormatlanmisTutar,
    bool IadeMi,
    bool PdfAcilabilir,
    bool Satis,
    string? FaturaGuid,
    string? Seri,
    int Sira,
    string CariKodu,
    int EvrakTip)
{
    /// <summary>Çift tıklamayla PDF açılabilir mi.</summary>
    public bool Tiklanabilir => PdfAcilabilir;
}
