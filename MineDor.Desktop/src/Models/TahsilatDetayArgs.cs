using MineDor.Core.Models;

namespace MineDor.Desktop.Models;

/// <summary>Bir tahsilat makbuzunun tüm alanlarını salt okunur göstermek için.</summary>
public sealed record TahsilatMakbuzDetayArg(long Id);

/// <summary>
/// Bir tahsilat makbuzunun bağlantı şartı ekranına: makbuz anahtarı, akış modu
/// ve (varsa) ilgili kesim künyesi.
/// </summary>
public sealed record TahsilatBaglantiSartiArg(long MakbuzId, bool Akis, KesimKunyesi? Kesim = null);

/// <summary>
/// Fiş sayfasının ekran seçimi isterken bıraktığı (o an hedef henüz var olmadığı
/// için) bildirim: hedef ekran HAZIR GELDİĞİNDE gösterilip silinir.
/// </summary>
internal static class TahsilatKesimBildirimi
{
    /// <summary>
    /// A single shared slot, not a queue: a second Birak before the next Tuket overwrites the first
    /// notice, so at most one notice survives.
    /// </summary>
    private static string? _bekleyen;

    /// <summary>Bir sonraki hedef geçişinde gösterilecek (varsa öncekinin üzerine yazar).</summary>
    public static void Birak(string metin) => _bekleyen = metin;

    /// <summary>Varsa göster — ve sustur; yoksa null.</summary>
    public static string? Tuket()
    {
        // Read then clear, so the notice is shown once; a second Tuket call returns null until
        // Birak runs again.
        var m = _bekleyen;
        _bekleyen = null;
        return m;
    }
}
