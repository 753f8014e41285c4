using System;
using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Satış analizi sayfasındaki kartlarda kullanılan tek seferlik geniş rapor sonucu.
/// Toplamlar KDV hariç/dahil ciro, iade, maliyet ve kâr bilgisini; satırlar ise gruplanmış sonuçları taşır.
/// </summary>
/// <param name="OncekiBaslangic">Önceki dönem aralığının başlangıcı.</param>
/// <param name="OncekiBitis">Önceki dönem aralığının bitişi.</param>
public sealed record SatisAnaliziSonuc(
    string Seviye,
    string Baslangic,
    string Bitis,
    decimal ToplamCiroKdvHaric,
    decimal ToplamCiroKdvDahil,
    decimal ToplamIadeKdvHaric,
    decimal? ToplamMaliyetliCiro,
    decimal? ToplamMaliyet,
    decimal? ToplamKar,
    decimal? ToplamKarYuzde,
    int ToplamBelgeSayisi,
    int ToplamSatirSayisi,
    int GrupSayisi,
    bool KarGoruntulenebilir,
    decimal? OncekiCiroKdvHaric,
    decimal? OncekiKar,
    int? OncekiBelgeSayisi,
    IReadOnlyList<SatisAnaliziSatir> Satirlar,
    string? OncekiBaslangic = null,
    string? OncekiBitis = null)
{
    /// <summary>Maliyetli ciro ya da toplam kâr sıfırdan farklıysa kâr kapsamı vardır.</summary>
    public bool KarKapsamVar => (ToplamMaliyetliCiro ?? 0m) != 0m || (ToplamKar ?? 0m) != 0m;

    /// <summary>Kâr kartı; kâr görüntülenebilir, toplam kâr mevcut ve kapsam varken gösterilir.</summary>
    public bool KarGoster => KarGoruntulenebilir && ToplamKar is not null && KarKapsamVar;

    /// <summary>Toplam kâr mevcut ama kâr kapsamı yok — dipnot gösterilir.</summary>
    public bool KarKapsamsizNot => KarGoruntulenebilir && ToplamKar is not null && !KarKapsamVar;

    /// <summary>Önceki döneme göre KDV hariç ciro değişim yüzdesi; önceki ciro yoksa veya sıfırsa boş.</summary>
    public decimal? CiroDegisimYuzde =>
        OncekiCiroKdvHaric is null or 0
            ? null
            : (ToplamCiroKdvHaric - OncekiCiroKdvHaric.Value) / Math.Abs(OncekiCiroKdvHaric.Value) * 100m;

    /// <summary>Sunucu grupların yalnız bir kısmını döndürdü.</summary>
    public bool KirpilmisMi => GrupSayisi > Satirlar.Count;

    /// <summary>Önceki dönem tarih aralığı metni — "<c>06.04.2026 – 06.04.2026</c>".</summary>
    public string? OncekiAralikMetni =>
        string.IsNullOrWhiteSpace(OncekiBaslangic) || string.IsNullOrWhiteSpace(OncekiBitis)
            ? null
            : OncekiBaslangic + " – " + OncekiBitis;

    /// <summary>"Önceki dönem: 43 K" veya "Önceki dönem (06.04.2026 – 06.04.2026): 43 K".</summary>
    public string OncekiDonemMetni(string tutar)
    {
        // The range text is null unless both previous-period bounds hold non-blank text. In that
        // case the label leaves out the parentheses instead of showing a half range.
        var aralik = OncekiAralikMetni;
        return aralik is null ? $"Önceki dönem: {tutar}" : $"Önceki dönem ({aralik}): {tutar}";
    }

    /// <summary>Arama sonuç vermediğinde gösterilen açıklama; liste kırpılmışsa seviyeye göre öneri içerir.</summary>
    public string AramaSonucsuzMetni()
    {
        // When nothing was cut, the search covered every group. The message then only says that
        // the totals above still cover the whole period.
        if (!KirpilmisMi) return "Aramayla eşleşen satır yok. Üstteki toplamlar dönemin tamamını gösterir.";
        // The list is cut short here, so the search only covered the rows that came back. The
        // total group count is shown next to the shown count, for example "ilk 50 satırda (toplam
        // 320)".
        var baslik = $"Arama yalnız gösterilen ilk {Satirlar.Count} satırda yapıldı (toplam {GrupSayisi}). ";
        // The level is compared ordinal and case-insensitive, so "URUN" also gets the
        // product-search hint. Any other level, or a null one, gets the hint to narrow the
        // filters.
        return string.Equals(Seviye, "urun", StringComparison.OrdinalIgnoreCase)
            ? baslik + "Tamamında aramak için Filtreler'deki \"Ürün kodu / adı ara\" alanını kullanın."
            : baslik + "Aradığınızı bulmak için filtreleri daraltın.";
    }
}
