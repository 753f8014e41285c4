using System.Globalization;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Muavin (hesap hareketleri) ekranının dönem seçimi: hazır bir rapor dönemi ya da elle seçilen
/// [başlangıç, bitiş] aralığı. Kayıt eşitliği değerle olduğundan aynı seçim yeniden yükleme başlatmaz.
/// </summary>
public abstract record MuavinSecimi
{
    private MuavinSecimi()
    {
    }

    /// <summary>Hazır dönem (bu ay, geçen ay, son 3 ay, bu yıl).</summary>
    public sealed record Hazir(RaporDonemi Donem) : MuavinSecimi;

    /// <summary>Elle seçilen aralık; uçlar ISO "yyyy-MM-dd".</summary>
    public sealed record Ozel(string Baslangic, string Bitis) : MuavinSecimi
    {
        /// <summary>Çipte gösterilen aralık: "01.03.2025 – 31.03.2025".</summary>
        public string Etiket => PatronTarih.IsoToTrTarih(Baslangic) + " – " + PatronTarih.IsoToTrTarih(Bitis);
    }
}

/// <summary>Hesap panelinin tarih satırı; <see cref="Eksik"/>: son fiş tarihi okunamadı (uyarı rengiyle gösterilir).</summary>
public sealed record HesapTarihSatiri(string Metin, bool Eksik);

/// <summary>
/// Hesap paneli (patron özetindeki hesap profili) ve muavin ekranlarının kuralları.
/// </summary>
public static class PatronHesapKurallari
{
    /// <summary>Muavin ekranının hazır dönem çipleri, gösterim sırasıyla.</summary>
    public static IReadOnlyList<RaporDonemi> MuavinDonemleri { get; } =
        [RaporDonemi.BuAy, RaporDonemi.GecenAy, RaporDonemi.Son3Ay, RaporDonemi.BuYil];

    /// <summary>
    /// Bir hesabın hareketlerini seçilen döneme göre çeken yükleyici; ilk seçim "bu ay".
    /// Hazır dönemin günleri her yüklemede <paramref name="bugun"/>'e göre yeniden hesaplanır.
    /// </summary>
    public static PatronRaporYukleyici<MuavinSecimi, PatronHesapHareketleri> MuavinYukleyici(
        IPatronRepository repository, string anahtar, string firma, string hesap,
        Func<DateOnly> bugun, Func<Exception, string> hataMetni)
    {
        ArgumentNullException.ThrowIfNull(repository);
        ArgumentNullException.ThrowIfNull(bugun);

        return new PatronRaporYukleyici<MuavinSecimi, PatronHesapHareketleri>(
            new MuavinSecimi.Hazir(RaporDonemi.BuAy),
            (secim, _, ct) =>
            {
                var (bas, bit) = secim switch
                {
                    MuavinSecimi.Ozel o => (o.Baslangic, o.Bitis),
                    MuavinSecimi.Hazir h => RaporDonemleri.Aralik(h.Donem, bugun()),
                    _ => RaporDonemleri.Aralik(RaporDonemi.BuAy, bugun()),
                };
                return repository.HesapHareketleriAsync(anahtar, firma, hesap, bas, bit, ct);
            },
            hataMetni);
    }

    /// <summary>
    /// Elle seçilen aralık: iki uç da geçerli bir gün ("yyyy-MM-dd") ve başlangıç bitişten sonra
    /// değilse seçim; bir uç boş ya da aralık ters ise null (seçim henüz tamamlanmadı).
    /// </summary>
    public static MuavinSecimi.Ozel? OzelMuavinSecimi(string? baslangic, string? bitis)
    {
        if (Gun(baslangic) is not DateOnly bas || Gun(bitis) is not DateOnly bit || bas > bit)
            return null;
        return new MuavinSecimi.Ozel(RaporDonemleri.Gun(bas), RaporDonemleri.Gun(bit));
    }

    /// <summary>Özet satırının etiketi: varlık panelinde "Toplam varlık", kaynak panelinde "Toplam borç"; yön belli değilse "Toplam bakiye".</summary>
    public static string ToplamEtiketi(PatronHesapPaneli m)
    {
        ArgumentNullException.ThrowIfNull(m);
        if (!m.YonBelli) return "Toplam bakiye";
        return m.Varlik ? "Toplam varlık" : "Toplam borç";
    }

    /// <summary>Bakiyelerin hangi güne kadar geçerli olduğu (muhasebe son fiş tarihi); okunamadıysa eksik.</summary>
    public static HesapTarihSatiri TarihSatiri(PatronHesapPaneli m)
    {
        ArgumentNullException.ThrowIfNull(m);
        return string.IsNullOrWhiteSpace(m.MuhasebeSonFisTarihi)
            ? new HesapTarihSatiri("Son muhasebe fişi tarihi okunamadı; bakiyelerin hangi güne ait olduğu bilinmiyor.", true)
            : new HesapTarihSatiri("Muhasebe son fiş tarihi " + PatronTarih.IsoToTrTarih(m.MuhasebeSonFisTarihi.Trim()) +
                                   " — bakiyeler bu tarihe kadar geçerlidir.", false);
    }

    /// <summary>Panelin kapsadığı firma: konsolide ise tüm firmalar, değilse seçili firmanın adı.</summary>
    public static string KapsamMetni(PatronHesapPaneli m, Func<string, string> firmaAdi)
    {
        ArgumentNullException.ThrowIfNull(m);
        ArgumentNullException.ThrowIfNull(firmaAdi);
        return m.Konsolide || string.IsNullOrWhiteSpace(m.Firma)
            ? "Kapsam: tüm firmalar (konsolide)"
            : "Kapsam: " + firmaAdi(m.Firma);
    }

    /// <summary>Aylık net hareket grafiğinin başlığı.</summary>
    public static string AkisBasligi(PatronHesapPaneli m)
    {
        ArgumentNullException.ThrowIfNull(m);
        return "Aylık net hareket (artış − azalış)";
    }

    /// <summary>Aylık net hareket sütunları (ay etiketi, net).</summary>
    public static IReadOnlyList<Nokta> NetNoktalari(IReadOnlyList<PatronAkisAyi> akis)
    {
        ArgumentNullException.ThrowIfNull(akis);
        return GrafikOlcek.NoktalariKur(akis.Select(a => new HamNokta(PatronBicim.AyEtiketi(a.Ay), a.Net)).ToList());
    }

    /// <summary>Ayna grafiğinin iki bacağı: artış yukarı, azalış aşağı.</summary>
    public static IReadOnlyList<Nokta> BacakNoktalari(IReadOnlyList<PatronAkisAyi> akis)
    {
        ArgumentNullException.ThrowIfNull(akis);
        return GrafikOlcek.NoktalariKur(akis.Select(a => new HamNokta(PatronBicim.AyEtiketi(a.Ay), a.Artis, a.Azalis)).ToList());
    }

    /// <summary>Hesap gruplarının bakiye payları; en büyük 8 grup ayrı, kalanı "Diğer gruplar".</summary>
    public static PayListesi GrupPaylari(IReadOnlyList<PatronHesapGrubu> gruplar)
    {
        ArgumentNullException.ThrowIfNull(gruplar);
        return GrafikOlcek.PaylariKur(gruplar.Select(g => new HamPay(GrupEtiketi(g), g.Bakiye)).ToList(), 8, "Diğer gruplar");
    }

    /// <summary>Erişilebilirlik yolu için grup tablosu (grup, bakiye, hesap sayısı).</summary>
    public static GrafikTabloVerisi GrupTablosu(IReadOnlyList<PatronHesapGrubu> gruplar)
    {
        ArgumentNullException.ThrowIfNull(gruplar);
        var satirlar = new List<IReadOnlyList<string>>(gruplar.Count);
        foreach (var g in gruplar)
            satirlar.Add(new[] { GrupEtiketi(g), PatronSayi.TlFormat(g.Bakiye), PatronBicim.AdetFormat(g.HesapSayisi) });
        return new GrafikTabloVerisi("Grup", new[] { "Bakiye", "Hesap" }, satirlar);
    }

    /// <summary>Hesap satırının alt metni: kod, konsolide görünümde firma, varsa son hareket tarihi.</summary>
    public static string SatirAltMetni(PatronHesap h, bool konsolide, Func<string, string> firmaAdi)
    {
        ArgumentNullException.ThrowIfNull(h);
        ArgumentNullException.ThrowIfNull(firmaAdi);
        var parcalar = new List<string>(3) { h.Kod };
        if (konsolide && !string.IsNullOrWhiteSpace(h.FirmaKod)) parcalar.Add(firmaAdi(h.FirmaKod));
        if (!string.IsNullOrWhiteSpace(h.SonHareketTarihi)) parcalar.Add("son hareket " + PatronTarih.IsoToTrTarih(h.SonHareketTarihi.Trim()));
        return string.Join(" · ", parcalar);
    }

    /// <summary>Grup adı boşsa kodu.</summary>
    private static string GrupEtiketi(PatronHesapGrubu g) => string.IsNullOrWhiteSpace(g.Ad) ? g.Kod : g.Ad.Trim();

    private static DateOnly? Gun(string? iso) =>
        DateOnly.TryParseExact(iso?.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var gun)
            ? gun
            : null;
}
