using System.Collections.Generic;

namespace MineDor.Core.Grafik;

/// <summary>
/// Bir pay grafiğinin tek dilimi.
/// </summary>
/// <param name="Etiket">Dilimin adı.</param>
/// <param name="Deger">Dilimin boyu.</param>
/// <param name="CubukOrani">Dilimin çubuktaki oranı.</param>
/// <param name="Yuzde">Dilimin toplam içindeki yüzdesi.</param>
/// <param name="Kirilimsiz">Dilimin alt kırılımı olup olmadığı.</param>
public sealed record PayKalemi(string Etiket, double Deger, double CubukOrani, double Yuzde, bool Kirilimsiz);

/// <summary>
/// Bir pay grafiğinin tam veri paketi.
/// </summary>
/// <param name="Kalemler">Grafikte ayrı gösterilen dilimler.</param>
/// <param name="Toplam">Dilimlerin toplamı.</param>
/// <param name="EksiVar">Negatif değerli bir dilim olup olmadığı.</param>
public sealed record PayListesi(IReadOnlyList<PayKalemi> Kalemler, double Toplam, bool EksiVar)
{
    /// <summary>
    /// Döküm hiç gelmediyse.
    /// </summary>
    public static PayListesi Bos { get; } = new(System.Array.Empty<PayKalemi>(), 0.0, false);

    /// <summary>
    /// <see cref="DigerEtiketi"/> altında toplanan küçük dilimler.
    /// </summary>
    public IReadOnlyList<PayKalemi> Kuyruk { get; init; } = System.Array.Empty<PayKalemi>();

    /// <summary>
    /// <see cref="Kuyruk"/> diliminin etiketi.
    /// </summary>
    public string DigerEtiketi { get; init; } = "Diğer";

    /// <summary>
    /// <see cref="Kuyruk"/> dilimlerinin değerlerinin toplamı.
    /// </summary>
    public double KuyrukToplami => System.Linq.Enumerable.Sum(Kuyruk, k => k.Deger);

    /// <summary>
    /// <see cref="Kuyruk"/> dilimlerinin yüzdelerinin toplamı.
    /// </summary>
    public double KuyrukYuzdesi => System.Linq.Enumerable.Sum(Kuyruk, k => k.Yuzde);

    /// <summary>
    /// Önce <see cref="Kalemler"/>, ardından <see cref="Kuyruk"/>.
    /// </summary>
    public IReadOnlyList<PayKalemi> TumKalemler => [.. Kalemler, .. Kuyruk];
}
