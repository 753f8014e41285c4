namespace MineDor.Core.Models;

/// <summary>
/// Patron panosundaki panelin türü; bilinmeyen tür tıklanamaz.
/// </summary>
public enum PatronPanelTuru { Bilinmiyor, Hesap, CekSenet, Kredi, Cari, Masraf, Proje, Stok, NakitAkis }

/// <summary>
/// Panelin veri durumu.
/// </summary>
public enum PatronPanelDurumu { Hazir, VeriYok, Bilinmiyor }

/// <summary>
/// Metrik ya da kartın vurgusu.
/// </summary>
public enum PatronVurgu { Normal, Olumlu, Olumsuz, Uyari }

/// <summary>
/// Panel serisinin çizim türü.
/// </summary>
public enum PatronSeriTuru { Cubuk, CiftYonlu, Yigin, Uclu }

/// <summary>
/// Metrik değerinin birimi; birim gönderilmezse Para.
/// </summary>
public enum PatronMetrikBirimi { Para, Adet, Miktar, Orani }

/// <summary>
/// Kredi taksitinin ödeme durumu.
/// </summary>
public enum PatronTaksitDurumu { Odendi, Kismi, Gecikmis, Bekliyor, Bilinmiyor }

/// <summary>
/// Stok değer katmanının durumu.
/// </summary>
public enum PatronStokDegerDurumu { Hazir, Kismi, VeriYok, Bilinmiyor }

/// <summary>
/// Nakit akış kaleminin kaynağı.
/// </summary>
public enum PatronNakitKaynagi { CekSenet, KrediTaksit, CariVade, Bilinmiyor }
