using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>KART tahsilatı banka komisyon ayarı — satır başına bir banka;
/// kolonlar taksit sayısı (1..maxTaksit), sıra alanları Web_KomisyonOranlari'nın
/// SrmrkOzelAlan1..n sütunlarıyla bire bir.</summary>
public sealed record KomisyonOrani(
    string BankaKod,
    string BankaAd,
    IReadOnlyList<decimal?> Oranlar,
    int Sira);
