using System.Collections.Generic;

namespace MineDor.Core.Grafik;

/// <summary>
/// Bir grafiğin tablo olarak gösterimi.
/// </summary>
/// <param name="IlkSutun">İlk sütunun başlığı.</param>
/// <param name="Sutunlar">Diğer sütunların başlıkları.</param>
/// <param name="Satirlar">Tablonun satırları.</param>
public sealed record GrafikTabloVerisi(string IlkSutun, IReadOnlyList<string> Sutunlar, IReadOnlyList<IReadOnlyList<string>> Satirlar)
{
    /// <summary>
    /// Grafik veri gelmediyse.
    /// </summary>
    public static GrafikTabloVerisi Bos { get; } = new(string.Empty, System.Array.Empty<string>(), System.Array.Empty<IReadOnlyList<string>>());
}
