namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Satırın birim fiyatının carinin son önceki fiyatına göre durumu; önceki fiyat yoksa
/// <see cref="Yok"/>.
/// </summary>
public enum OncekiFiyatKiyas { Yok, Ayni, Yuksek, Dusuk }
