namespace MineDor.Core.Models;

/// <summary>Araç sevk raporunun dönemi: Bugün, Bu Ay, Bu Yıl.</summary>
public enum AracRaporDonemi { Gunluk, BuAy, BuYil }

/// <summary>Bekleyen irsaliye türü: Satış / Ürün İadesi.</summary>
public enum BekleyenIrsaliyeTuru { Satis, Iade }

/// <summary>Teklif satırının teslim durumu.</summary>
public enum TeslimDurumu { Bekliyor, Kismi, TeslimEdildi, Kapatildi }

/// <summary>Bağlantı şartı ekleme sonucunun durumu.</summary>
public enum BaglantiSartiEklemeDurumu { Eklendi, ZatenVar, Hata }

/// <summary>Cari bilgi sekmesindeki satırın türü, gösterim sırasıyla.</summary>
public enum CariBilgiTuru { Kod, Adres, Telefon, CepTelefonu, EPosta, VergiNo, KimlikNo, VergiDairesi, Plasiyer, Not }

/// <summary>Satış belgesi satırının hesap türü.</summary>
public enum SalesAccountType { }
