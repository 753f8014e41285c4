namespace MineDor.Core.Models;

/// <summary>
/// Bilgi sekmesinin tek satırı: tür, başlık ve değer.
/// </summary>
public sealed record CariBilgiSatiri(CariBilgiTuru Tur, string Baslik, string Deger);
