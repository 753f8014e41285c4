namespace MineDor.Core.Patron;

/// <summary>
/// Hazırlık durumu: Hazır/Kısıtlı/Yok üçlüsü.
/// </summary>
public enum HazirlikDurumu { Hazir, Kisitli, Yok }

/// <summary>
/// Bir raporun hangi hazırlık durumunda olduğu.
/// </summary>
public sealed record RaporHazirligi(string Anahtar, string Baslik, HazirlikDurumu Durum, string Aciklama);
