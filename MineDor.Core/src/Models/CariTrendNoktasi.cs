namespace MineDor.Core.Models;

/// <summary>
/// Trend grafiğinin tek noktası: gün, cari sayısı ve borç/alacak toplamları.
/// </summary>
public sealed record CariTrendNoktasi(string Gun, int CariSayisi, double Borc, double Alacak);
