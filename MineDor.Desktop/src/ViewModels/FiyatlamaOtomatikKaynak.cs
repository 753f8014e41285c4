namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bir fiyatlama satırını otomatik değiştiren kural: dolap setine dahil lavabo, cari notundaki
/// bağlantı şartı ya da aynı markanın teklifli kalemlerine hizalama.
/// </summary>
public enum FiyatlamaOtomatikKaynak { Lavabo, Baglanti, MarkaIskonto }
