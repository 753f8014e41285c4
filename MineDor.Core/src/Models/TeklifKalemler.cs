namespace MineDor.Core.Models;

/// <summary>
/// Tek bir teklifin başlık + satırlarını birlikte taşır. Çoklu konumda birden
/// fazla <see cref="TeklifKalemler"/> örneği tek toplu önizlemede listelenir.
/// </summary>
public sealed record TeklifKalemler(
    Teklif Baslik,
    IReadOnlyList<TeklifSatir> Satirlar);
