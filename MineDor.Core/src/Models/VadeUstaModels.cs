using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>Cari bazlı ortalama vade sonucu.</summary>
public sealed record VadeOrtalamaCari(
    string Kod,
    string Unvan,
    string GrupKodu,
    decimal NetBakiye,
    string OrtalamaVade,
    int GunFark,
    decimal VadesiGecmis,
    decimal VadesiGelecek);

/// <summary>Ay bazlı vade takvimi satırı.</summary>
public sealed record VadeTakvimSatiri(
    string Donem,
    decimal Tutar);

/// <summary>Cari vade detay satırı.</summary>
public sealed record VadeDetaySatiri(
    string Tarih,
    string Tur,
    decimal Tutar,
    string VadeTarihi);

/// <summary>Cari bazlı vade detay listesi.</summary>
public sealed record CariVadeDetay(
    string Kod,
    string Unvan,
    decimal NetBakiye,
    string OrtalamaVade,
    IReadOnlyList<VadeDetaySatiri> Satirlar);
