namespace MineDor.Core.Patron;

/// <summary>
/// Verinin doluluk sinyali: ölçüldü mü, kodlu ve toplam kayıt sayısı,
/// yüzde ve düşük doluluk bayrağı.
/// </summary>
public sealed record Doluluk(bool Olculdu, int Kodlu, int Toplam, double Yuzde, bool Dusuk);

/// <summary>
/// Kalemlerle bakiye arasındaki ayrım: ölçüldü mü, fark ve anlamlı ayrışma bayrağı.
/// </summary>
public sealed record BakiyeAyrimi(bool Olculdu, double Fark, bool Ayrisiyor);
