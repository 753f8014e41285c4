namespace MineDor.Core.Models;

/// <summary>
/// Satış ekranı kalem düzenlemesinin (ekle / değiştir / sil) uygulanabilirlik kuralı.
/// </summary>
public static class KalemDuzenlemeKurali
{
    /// <summary>
    /// Düzenlenebilirlik: yetkili kullanıcı, durumu 'KESILDI' olan ve kapatılmamış faturayı
    /// düzenleyebilir; teslim edilmiş fatura yalnızca tam erişimle düzenlenebilir.
    /// </summary>
    public static bool Duzenlenebilir(
        bool yetkili,
        bool tamErisim,
        string? durum,
        bool teslimEdildi,
        bool kapatildi)
    {
        // All four conditions must hold. A null or differently cased status never matches
        // "KESILDI", because the ordinal comparison is exact. A closed invoice is rejected even
        // with full access, while a delivered one passes only when tamErisim is true.
        return yetkili
               && string.Equals(durum, "KESILDI", StringComparison.Ordinal)
               && !kapatildi
               && (!teslimEdildi || tamErisim);
    }

    /// <summary>
    /// Kalem ekleme: düzenlenebilir olmalı ve kayıt nakit tahsilat makbuzu olmamalı.
    /// </summary>
    public static bool KalemEklenebilir(bool duzenlenebilir, int tip, int kalemSayisi)
        => duzenlenebilir && !TahsilatMakbuzTip.NakitMakbuzMu(tip, kalemSayisi);

    /// <summary>
    /// Kalem silme: son kalem silinemez.
    /// </summary>
    public static bool KalemSilinebilir(bool duzenlenebilir, int kalemSayisi)
        => duzenlenebilir && kalemSayisi > 1;
}
