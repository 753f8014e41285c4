using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

public static class SirketKasaMapping
{
    /// <summary>
    /// Arguments are passed by position. Swapping two of the same type, such as the two booleans
    /// here, would still compile but fill the wrong fields.
    /// </summary>
    public static SirketKasaKategori ToDomain(this SirketKasaKategoriDto d) => new(d.Id, d.Ad, d.Sira, d.Yon, d.Aktif, d.Sistem);
    public static SirketKasaPersonelKisa ToDomain(this SirketKasaPersonelKisaDto d) => new(d.Id, d.Ad, d.Tip, d.Aktif);

    /// <summary>
    /// `PersonelHareketTurleri` is passed through without conversion, but null is replaced with an
    /// empty list. The other two lists are converted element by element.
    /// </summary>
    public static SirketKasaTanimlar ToDomain(this SirketKasaTanimlarDto d) => new(
        (d.Kategoriler ?? []).Select(k => k.ToDomain()).ToList(),
        d.PersonelHareketTurleri ?? [],
        (d.Personeller ?? []).Select(p => p.ToDomain()).ToList(),
        d.GuncelBakiye, d.IlkTarih, d.SonTarih);

    public static SirketKasaHareket ToDomain(this SirketKasaHareketDto d) => new(
        d.Id, d.DefterSira, d.Tarih, d.KategoriId, d.KategoriAd, d.KategoriKaynak, d.KaynakKategori,
        d.Aciklama, d.Giren, d.Cikan, d.YuruyenBakiye, d.PersonelId, d.PersonelAd, d.NakitDisi,
        d.SupheliTarih, d.GocNotu, d.Kaynak, d.ExcelSatir, d.OlusturanAdi, d.OlusturmaT, d.DuzeltenAdi, d.DuzeltmeT);

    /// <summary>
    /// Paging is normalised with fallbacks of page 1, limit 50 and total pages 1. For example,
    /// `Sayfa`=0, `Limit`=-5, `ToplamSayfa`=0 becomes 1, 50, 1. `ToplamKayit` and the balance
    /// totals are copied unchanged.
    /// </summary>
    public static SirketKasaSayfa ToDomain(this SirketKasaHareketSayfaDto d) => new(
        d.ToplamKayit, d.Sayfa <= 0 ? 1 : d.Sayfa, d.Limit <= 0 ? 50 : d.Limit, d.ToplamSayfa <= 0 ? 1 : d.ToplamSayfa,
        d.DonemGiren, d.DonemCikan, d.AcilisBakiye, d.KapanisBakiye, d.GuncelBakiye,
        (d.Satirlar ?? []).Select(s => s.ToDomain()).ToList());

    public static SirketKasaOzetKategori ToDomain(this SirketKasaOzetKategoriDto d) =>
        new(d.KategoriId, d.KategoriAd, d.Giren, d.Cikan, d.Adet);

    public static SirketKasaSonSayim ToDomain(this SirketKasaSonSayimDto d) =>
        new(d.Id, d.Tarih, d.Sayilan, d.DefterBakiye, d.Fark);

    /// <summary>
    /// A missing `SonSayim` stays null rather than being converted, so consumers must handle the
    /// absence of a last count.
    /// </summary>
    public static SirketKasaOzet ToDomain(this SirketKasaOzetDto d) => new(
        d.Baslangic, d.Bitis, d.AcilisBakiye, d.Giren, d.Cikan, d.KapanisBakiye, d.HareketSayisi,
        (d.KategoriKirilimi ?? []).Select(k => k.ToDomain()).ToList(),
        d.SonSayim?.ToDomain(), d.BelirsizKategoriAdet, d.SupheliTarihAdet);

    public static SirketKasaSayim ToDomain(this SirketKasaSayimDto d) => new(
        d.Id, d.Tarih, d.DefterSira, d.DefterBakiye, d.Sayilan, d.Fark, d.Notu,
        d.Kaynak, d.OlusturanAdi, d.DefterBakiyeSnapshot, d.SnapshotSapmasi, d.NoktaSira, d.NoktaAdet);

    /// <summary>
    /// Uses the same paging fallbacks as the movement page. The difference statistics are copied as
    /// received.
    /// </summary>
    public static SirketKasaSayimSayfa ToDomain(this SirketKasaSayimSayfaDto d) => new(
        d.ToplamKayit, d.Sayfa <= 0 ? 1 : d.Sayfa, d.Limit <= 0 ? 50 : d.Limit, d.ToplamSayfa <= 0 ? 1 : d.ToplamSayfa,
        (d.Satirlar ?? []).Select(s => s.ToDomain()).ToList(),
        d.OrtalamaFark, d.MedyanFark, d.SnapshotSapmaAdedi);

    public static SirketKasaPersonel ToDomain(this SirketKasaPersonelDto d) => new(
        d.Id, d.Ad, d.Tip, d.Aktif, d.AdDurumu, d.IseBaslama, d.ExcelSekme, d.Notlar, d.Kaynak,
        d.Bakiye, d.ToplamBorc, d.ToplamAlacak, d.HareketSayisi, d.SonHareketTarihi);

    public static SirketKasaEkstreSatir ToDomain(this SirketKasaEkstreSatirDto d) => new(
        d.Id, d.KaynakTablo, d.Tarih, d.Tur, d.Aciklama, d.Borc, d.Alacak, d.YuruyenBakiye,
        d.DefterSira, d.SupheliTarih, d.Kaynak, d.Duzenlenebilir);

    /// <summary>
    /// `Personel` may be null and then stays null. The paging values follow the same page 1, limit
    /// 50 and total pages 1 defaults.
    /// </summary>
    public static SirketKasaEkstre ToDomain(this SirketKasaEkstreDto d) => new(
        d.Personel?.ToDomain(), d.AcilisBakiye, d.KapanisBakiye, d.ToplamBorc, d.ToplamAlacak,
        d.ToplamKayit, d.Sayfa <= 0 ? 1 : d.Sayfa, d.Limit <= 0 ? 50 : d.Limit, d.ToplamSayfa <= 0 ? 1 : d.ToplamSayfa,
        (d.Satirlar ?? []).Select(s => s.ToDomain()).ToList());

    public static SirketKasaPersonelHareket ToDomain(this SirketKasaPersonelHareketDto d) => new(
        d.Id, d.PersonelId, d.PersonelAd, d.DefterSira, d.Tarih, d.Tur, d.Aciklama, d.Borc, d.Alacak,
        d.SupheliTarih, d.GocNotu, d.Kaynak, d.ExcelSayfa, d.ExcelSatir, d.OlusturanAdi, d.OlusturmaT,
        d.DuzeltenAdi, d.DuzeltmeT);

    /// <summary>
    /// The old and new value pairs are copied straight across in constructor order.
    /// </summary>
    public static SirketKasaLog ToDomain(this SirketKasaLogDto d) => new(
        d.Id, d.Tablo, d.KayitId, d.Islem, d.EskiTarih, d.YeniTarih, d.EskiMetin1, d.YeniMetin1, d.EskiMetin2, d.YeniMetin2,
        d.EskiTutar1, d.YeniTutar1, d.EskiTutar2, d.YeniTutar2, d.EskiIlgiliId, d.YeniIlgiliId, d.KullaniciAdi, d.IslemT);
}
