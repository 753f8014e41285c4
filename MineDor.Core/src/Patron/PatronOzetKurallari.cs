using MineDor.Core.Models;
using MineDor.Core.Zaman;

namespace MineDor.Core.Patron;

/// <summary>Özet şeridinin saf kuralları — görünürlük kapısı, süzme, kart
/// vurgusunun metni, hesaplanma damgası, sütun sayısı. Ağ/donanım yok; deterministik.</summary>
public static class PatronOzetKurallari
{
    /// <summary>Özet şeridi için istenen paneller.</summary>
    public static IReadOnlyList<string> SeritPanelleri { get; } = ["kasa", "banka", "cek_senet", "cari"];

    /// <summary>Rol kapısı açık ve pano işlemi engellenmemişse özet görünür.</summary>
    public static bool Gorunur(bool rolKapisi, IReadOnlySet<string>? engellenenIslemler, string patronPanoAnahtari) =>
        rolKapisi && engellenenIslemler?.Contains(patronPanoAnahtari) != true;

    /// <summary>Yalnız Hazır panellerden, her panelin ilk metriğiyle kalemler;
    /// metriksiz panel satır üretmez.</summary>
    public static IReadOnlyList<PatronOzetKalemi> Kalemler(PatronPano? pano) => pano is null
        ? []
        : pano.Paneller
            .Where(p => p.Durum == PatronPanelDurumu.Hazir)
            .Select(p => (Panel: p, Metrik: p.Metrikler.FirstOrDefault()))
            .Where(x => x.Metrik is not null)
            .Select(x => new PatronOzetKalemi(
                x.Panel.Baslik, x.Metrik!.Etiket, x.Metrik.Tutar, x.Metrik.Vurgu,
                x.Panel.Anahtar, x.Panel.Tur, x.Metrik.Adet, x.Metrik.AdetBirimi, x.Metrik.Birim))
            .ToList();

    /// <summary>Kart vurgusunun metni: Olumlu, Olumsuz ve Uyarı dışındakiler boş.</summary>
    public static string VurguMetni(PatronVurgu vurgu) => vurgu switch
    {
        PatronVurgu.Olumlu => "olumlu",
        PatronVurgu.Olumsuz => "dikkat",
        PatronVurgu.Uyari => "uyarı",
        _ => "",
    };

    /// <summary>Özet damgası — <paramref name="hesaplanmaUtc"/> bugünse
    /// "bugün HH:mm", aksi hâlde tarih ve saat. Boş veya okunamayan damga boş
    /// metin verir.</summary>
    public static string DamgaMetni(string? hesaplanmaUtc, DateTimeOffset simdi)
    {
        if (string.IsNullOrWhiteSpace(hesaplanmaUtc)) return "";
        // A stamp with no offset is read as UTC; any unreadable text gives an empty string rather
        // than an exception.
        if (!DateTimeOffset.TryParse(hesaplanmaUtc.Trim(), System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal
                | System.Globalization.DateTimeStyles.AllowWhiteSpaces, out var an)) return "";
        var yerel = TrZaman.Yerel(an);
        var simdiYerel = TrZaman.Yerel(simdi);
        var saat = yerel.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        // Dates compare after both sides are moved to local time, so a stamp just past UTC
        // midnight can still read as "bugün".
        if (yerel.Date == simdiYerel.Date) return "bugün " + saat;
        return yerel.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + saat;
    }

    /// <summary>Dar pencerede iki sütun; genişte sığan kart sayısı kadar, kalem
    /// sayısıyla sınırlı ve hiçbir zaman 2'nin altında değil.</summary>
    public static int SutunSayisi(double genislik, int kalemSayisi)
    {
        // Below 640 wide it is always two columns, whatever the item count.
        if (genislik < 640) return 2;
        // Each card takes 210 with a 10 gap not needed after the last; e.g. width 1040 gives
        // (1050)/210 = 5 columns.
        var sigan = (int)((genislik + 10) / 210);
        // The item count caps the columns, but never below 2; 1040 wide with 3 items gives 3, with
        // 1 item gives 2.
        return Math.Max(2, Math.Min(sigan, Math.Max(kalemSayisi, 2)));
    }
}
