using System.Globalization;
using MineDor.Core.Zaman;

namespace MineDor.Core.Patron;

// Patron panelinin durumu, hangi sade Türkçe metne çevrileceği ve panoda
// hangi öğelerle görüneceği tek yerde. UI sadece bu sınıfları okur.
// Raporlamadan bağımsız; bir servise bağlanmaz.

public abstract record PanoOgesi
{
    private PanoOgesi()
    {
    }

    public virtual bool TamSatir => true;

    // Pano başlığındaki "Odemeler" grubu.
    public sealed record Odemeler : PanoOgesi;

    // "Hesaplandı: {tarih}" damgası. Tarih PatronPano.HesaplanmaUtc'den
    // yerel TR saatinde basılır; parçalanamayan ham değer olduğu gibi
    // gösterilir.
    public sealed record Damga(string Metin) : PanoOgesi;

    // Bazı firmaların verisi alınamadı; aşağıdaki rakamlarda bu firmaların
    // satışı YOK.
    public sealed record EksikToplam(string Metin) : PanoOgesi;

    public sealed record Kart(
        MineDor.Core.Models.PatronPanel Panel,
        KartGorunumu Gorunum,
        bool Tiklanir,
        bool Rakamlar,
        string? Aciklama,
        // Pano "Tüm firmalar" modundaysa (PatronPano.Konsolide) true.
        bool FirmaDokumu) : PanoOgesi
    {
        /// <summary>
        /// Cards share a row; every other item takes a full row.
        /// </summary>
        public override bool TamSatir => false;
    }

    public sealed record Bos(string Metin) : PanoOgesi;
}

public static class PatronPanoKurallari
{
    // Pano için gösterilecek panel yoksa bu metin basılır.
    public const string BosMetni = "Bu kapsamda gösterilecek panel yok.";

    // Panelin durumu VeriYok ve kendi açıklaması yoksa basılır.
    public const string VeriYokMetni = "Bu kapsamda veri yok.";

    // Bu panelin VERİSİ alınamadı; normal "satış yok" durumundan bilerek
    // ayrı metin.
    public const string HataMetni = "Bu panelin verisi alınamadı.";

    public static IReadOnlyList<PanoOgesi> PanoOgeleri(MineDor.Core.Models.PatronPano? pano, bool odemelerVar, Func<string, string>? firmaAdi = null)
    {
        // The order of items is the order the dashboard shows them: payments, stamp, warning, then
        // cards or the empty text.
        var ogeler = new List<PanoOgesi>();
        if (odemelerVar)
        {
            ogeler.Add(new PanoOgesi.Odemeler());
        }

        var damga = HesaplanmaDamgasi(pano?.HesaplanmaUtc);
        if (damga is not null)
        {
            ogeler.Add(new PanoOgesi.Damga("Hesaplandı: " + damga));
        }

        var eksik = EksikToplamMetni(PanoFirmaHatalari(pano), firmaAdi);
        if (eksik is not null)
        {
            ogeler.Add(new PanoOgesi.EksikToplam(eksik));
        }

        var paneller = pano?.Paneller ?? Array.Empty<MineDor.Core.Models.PatronPanel>();
        // With no panels only the empty-state item follows; the header, stamp and warning added
        // above still stay.
        if (paneller.Count == 0)
        {
            ogeler.Add(new PanoOgesi.Bos(BosMetni));
            return ogeler;
        }

        ogeler.AddRange(paneller.Select(p => new PanoOgesi.Kart(
            p,
            KartGorunumuBul(p.Durum),
            KartTiklanirMi(p),
            KartRakamlariGosterilirMi(p),
            KartAciklamasi(p),
            FirmaDokumu: pano?.Konsolide ?? false)));
        return ogeler;
    }

    /// <summary>
    /// Any state other than Hazir or VeriYok, including values added later, is shown in the error
    /// look.
    /// </summary>
    public static KartGorunumu KartGorunumuBul(MineDor.Core.Models.PatronPanelDurumu durum) => durum switch
    {
        MineDor.Core.Models.PatronPanelDurumu.Hazir => KartGorunumu.Normal,
        MineDor.Core.Models.PatronPanelDurumu.VeriYok => KartGorunumu.Soluk,
        _ => KartGorunumu.Hata,
    };

    // Türü bilinmeyen paneller tıklanamaz.
    public static bool KartTiklanirMi(MineDor.Core.Models.PatronPanel panel)
        => panel.Tur != MineDor.Core.Models.PatronPanelTuru.Bilinmiyor;

    // Rakamlar yalnızca hazır panellerde gösterilir.
    public static bool KartRakamlariGosterilirMi(MineDor.Core.Models.PatronPanel panel)
        => panel.Durum == MineDor.Core.Models.PatronPanelDurumu.Hazir;

    // Panelin kendi açıklaması yoksa durumuna göre sade metin.
    public static string? KartAciklamasi(MineDor.Core.Models.PatronPanel panel)
        => panel.Aciklama ?? panel.Durum switch
        {
            MineDor.Core.Models.PatronPanelDurumu.Hazir => null,
            MineDor.Core.Models.PatronPanelDurumu.VeriYok => VeriYokMetni,
            _ => HataMetni,
        };

    /// <summary>
    /// Errors are gathered from all panels; Distinct relies on the equality of PatronFirmaHatasi,
    /// and text duplicates are removed later.
    /// </summary>
    public static IReadOnlyList<MineDor.Core.Models.PatronFirmaHatasi> PanoFirmaHatalari(MineDor.Core.Models.PatronPano? pano)
        => (pano?.Paneller ?? Array.Empty<MineDor.Core.Models.PatronPanel>())
            .SelectMany(p => p.FirmaHatalari)
            .Distinct()
            .ToList();

    public static string? EksikToplamMetni(IReadOnlyList<MineDor.Core.Models.PatronFirmaHatasi> hatalar, Func<string, string>? firmaAdi = null)
    {
        if (hatalar.Count == 0)
        {
            return null;
        }

        // With no name lookup given, the raw company code is printed as the name.
        Func<string, string> en = firmaAdi ?? (k => k);
        // Codes are trimmed, blank ones dropped and duplicates removed by ordinal comparison
        // before naming, so " A1" and "A1" give one name, but "a1" and "A1" stay two.
        var firmaKodlari = hatalar
            .Select(h => h.FirmaKod.Trim())
            .Where(k => k.Length > 0)
            .Distinct(StringComparer.Ordinal)
            .ToList();

        // Errors exist but none names a company, so the warning is still shown without a list of
        // names.
        if (firmaKodlari.Count == 0)
        {
            return "Bazı firmaların verisi alınamadı. Aşağıdaki toplamlar bu veriyi İÇERMİYOR.";
        }

        // The Turkish suffix follows the code count: one code gives "firmasının", two or more give
        // "firmalarının".
        var ek = firmaKodlari.Count == 1 ? "firmasının" : "firmalarının";
        return $"{string.Join(", ", firmaKodlari.Select(en))} {ek} verisi alınamadı. Aşağıdaki toplamlar bu veriyi İÇERMİYOR.";
    }

    // "Son hesap" damgası: sade Türkçe "02.05.2026 09:30", yerel saatte.
    // Parçalanamayan ham değer olduğu gibi döner.
    public static string? HesaplanmaDamgasi(string? ham)
    {
        var deger = ham?.Trim();
        if (string.IsNullOrEmpty(deger))
        {
            return null;
        }

        DateTimeOffset? zaman;
        // The offset form is only tried when DilimVar sees a zone after "T"; otherwise
        // DateTimeOffset.TryParse could apply the machine's own offset to a zoneless value.
        if (DilimVar(deger) && DateTimeOffset.TryParse(deger, CultureInfo.InvariantCulture, DateTimeStyles.None, out var zone))
        {
            zaman = zone;
        }
        else if (DateTime.TryParse(deger, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var naif))
        {
            // A value with no zone, or without "T" such as "2026-05-02 09:30", is read as UTC, so
            // a local wall time stored without a zone would be shifted.
            zaman = new DateTimeOffset(DateTime.SpecifyKind(naif, DateTimeKind.Utc));
        }
        else
        {
            return deger;
        }

        // Both parse paths produce an absolute instant, so only TrZaman.Yerel decides the shown
        // local time. The format uses the invariant culture so separators stay "." and ":"
        // whatever the thread culture is.
        return TrZaman.Yerel(zaman.Value).ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
    }

    // Saat kısmı ("T" sonrası) "Z" ile bitiyor ya da "+"/"-" ile bir saat
    // dilimi taşıyorsa true; aksi hâlde değer UTC varsayılır.
    private static bool DilimVar(string metin)
    {
        int t = metin.IndexOf('T');
        if (t < 0)
        {
            return false;
        }

        var govde = metin[(t + 1)..];
        // Only the part after "T" is checked, so the "-" signs in the date part never count as an
        // offset.
        return govde.EndsWith('Z') || govde.EndsWith('z') || govde.Contains('+') || govde.Contains('-');
    }
}
