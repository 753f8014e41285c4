namespace MineDor.Core.Models;

/// <summary>
/// Bir belge taşınırken hangi taslağın açılacağını belirten kayıt.
/// </summary>
/// <param name="Tur">
/// Hangi taslağın üretileceği ("Sipariş" = toptan, "PSipariş" = perakende,
/// "AmbSipariş" = ambalaj).
/// </param>
/// <param name="EvrakTip">
/// Kaydı oluşturulacak tablonun <c>EvrakTip</c> kolonu.
/// </param>
public sealed record BelgeTasimaHedefi(string Tur, int EvrakTip);
