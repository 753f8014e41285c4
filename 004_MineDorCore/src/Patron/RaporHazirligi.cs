namespace MineDor.Core.Patron;

/// <summary>
/// Hazırlık durumu: Hazır/Pilot/Pasif üçlüsü.
/// </summary>
public enum HazirlikDurumu { Hazir, Pilot, Pasif }

/// <summary>
/// Bir raporun hangi hazırlık durumunda olduğu.
/// </summary>
public sealed record RaporHazirligi(string Anahtar, string Baslik, HazirlikDurumu Durum, string Aciklama);
