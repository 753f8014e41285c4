namespace MineDor.Desktop.Models;

/// <summary>
/// Teklif ekranına: açıldığı yerde seçilmiş teklif anahtarı (seri + sıra).
/// </summary>
public sealed record TeklifDuzenleArg(string Seri, int Sira);
