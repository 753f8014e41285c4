namespace MineDor.Core.Models;

/// <summary>
/// Planlanan ödemenin kaynağı: ödeme tablosu ya da Mikro'daki çek / kredi kaydı.
/// </summary>
public enum OdemeKaynagi { Tablo, MikroCek, MikroKredi, Bilinmiyor }

/// <summary>
/// Ödeme kaleminin evrak türü; <see cref="PatronOdemeKodlari.Kod(OdemeEvrakTuru)"/> ile sunucu koduna çevrilir.
/// </summary>
public enum OdemeEvrakTuru { Cek, Senet, Taksit, Dbs, Faiz, Yapilandirma, Nakit, Diger }

/// <summary>
/// Plandan çıkarılan kalemin durumu: çıkarılmamış, ödendi ya da yanlış kayıt (iptal).
/// </summary>
public enum OdemeCikarmaDurumu { Hicbiri, Odendi, Iptal, Bilinmiyor }
