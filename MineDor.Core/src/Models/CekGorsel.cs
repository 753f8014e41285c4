namespace MineDor.Core.Models;

/// <summary>Çek görseli meta-kaydı.</summary>
public sealed record CekGorsel(
    string Id,
    string Mime,
    long Boyut,
    string EklenmeTarihiUtc);
