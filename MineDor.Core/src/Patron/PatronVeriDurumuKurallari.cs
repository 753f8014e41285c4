/*
 * Turns per-firm data counts and account-panel balances into readiness rows, fill ratios, Turkish
 * explanatory sentences and chart points. DolulukOrani is the shared core: RaporHazirligi,
 * KirilimHazirligi, DolulukPaylari and DolulukNoktalari all judge fill against the 20 percent
 * threshold through it. BakiyeAyrimi feeds both the panel comparison text and the difference chart
 * in the same way. RaporHazirligi returns no rows for a firm whose Hata is set. The point builders
 * keep such a firm but give it null values, so each chart series still has one entry per firm. All
 * members are static and keep no state, so call order does not matter.
 */
using System.Text.RegularExpressions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Zaman;

namespace MineDor.Core.Patron;

/// <summary>
/// Verinin okunabilirliği ve hesap panollarının anlamı için saf kurallar.
/// </summary>
public static partial class PatronVeriDurumuKurallari
{
    /// <summary>%20 eşiği "dolu/boş" demek değil: altındaki doluluktan hiçbir rapor
    /// kesin yazılamaz.</summary>
    public const double DusukDolulukEsigi = 20;

    public const string PanelAyrismaNotu =
        "Muhasebe bakiyesi ile kasa/banka kartlarının ticari bakiyesi AYRIŞIYOR. Panolardaki rakam " +
        "muhasebeden okunur; Mikro’nun kasa/banka ekranındaki rakam ticari taraftan. Aradaki fark " +
        "kapanmadan iki ekran aynı sayıyı göstermez.";

    /// <summary>Hazırlık satırlarının başlıkları.</summary>
    private const string MuhasebeBasligi = "Kasa, banka ve bilanço panelleri";
    private const string KrediBasligi = "Kredi taksit takvimi";
    private const string MasrafBasligi = "Masraf grubu kırılımı";

    /// <summary>ISO gün başıyla ("yyyy-MM-dd") başlayan metinleri ayırır.</summary>
    [GeneratedRegex(@"^[0-9]{4}-[0-9]{2}-[0-9]{2}", RegexOptions.CultureInvariant)]
    private static partial Regex IsoGunBasi();

    /// <summary>
    /// Gives the percentage of coded items in the total. With a non-positive total nothing is
    /// measured, and the result carries zero percent and is not flagged low. For example, 15 of 100
    /// gives 15.0, which is below 20, so it is flagged low. 20 of 100 gives exactly 20 and is not
    /// low, because the test is strict.
    /// </summary>
    public static Doluluk DolulukOrani(int kodlu, int toplam)
    {
        if (toplam <= 0)
            return new Doluluk(false, kodlu, toplam, 0, false);

        // Casting to double before dividing keeps 15/100 from truncating to 0 under integer
        // division.
        var yuzde = (double)kodlu / toplam * 100;
        return new Doluluk(true, kodlu, toplam, yuzde, yuzde < DusukDolulukEsigi);
    }

    /// <summary>Kodlu ve kodsuz iki dilim; sekizden fazlası "Diğer"de toplanır.</summary>
    public static PayListesi DolulukPaylari(
        Doluluk d, string kodluEtiket, string kodsuzEtiket)
    {
        System.ArgumentNullException.ThrowIfNull(d);
        // The uncoded slice is Toplam minus Kodlu clamped at zero, so a count where coded exceeds
        // total never produces a negative share.
        return GrafikOlcek.PaylariKur(new[]
        {
            new HamPay(kodluEtiket, d.Kodlu),
            new HamPay(kodsuzEtiket, System.Math.Max(0, d.Toplam - d.Kodlu), true)
        }, 8, "Diğer");
    }

    /// <summary>
    /// The threshold in the text comes from DusukDolulukEsigi through PatronSayi.MiktarFormat, so
    /// changing the constant changes the message too.
    /// </summary>
    public static string DusukDolulukNotu
        => "Doluluk %" + PatronSayi.MiktarFormat(DusukDolulukEsigi)
           + " altında: bu kırılımla rapor anlamlı olmaz.";

    /// <summary>
    /// Without a commercial balance the result is unmeasured with zero difference. Otherwise Fark
    /// is bakiye minus ticari; for example, 1000 and 950 give 50. Ayrisiyor is set whenever
    /// PatronSayi.KurussuzSifirMi does not accept that difference as zero.
    /// </summary>
    public static BakiyeAyrimi BakiyeAyrimi(double bakiye, double? ticariBakiye)
    {
        if (ticariBakiye is not { } ticari)
            return new BakiyeAyrimi(false, 0, false);

        var fark = bakiye - ticari;
        return new BakiyeAyrimi(true, fark, !PatronSayi.KurussuzSifirMi(fark));
    }

    /// <summary>Hesap adı panelin başlığıdır; ad yoksa panelin anahtarı gösterilir.</summary>
    public static string PanelBasligi(PatronHesapPaneliDurumu p)
    {
        ArgumentNullException.ThrowIfNull(p);
        // A whitespace-only title counts as absent, so the key is shown instead.
        return string.IsNullOrWhiteSpace(p.Baslik) ? p.Anahtar : p.Baslik;
    }

    public static string PanelAltMetni(PatronHesapPaneliDurumu p)
    {
        ArgumentNullException.ThrowIfNull(p);
        // Pieces are joined with a middle dot. The last piece becomes "hareket yok" when there is
        // no last-movement date; otherwise the ISO date is converted to Turkish form.
        return string.Join(" · ",
            p.Anahtar,
            $"{PatronBicim.AdetFormat(p.HesapSayisi)} hesap",
            p.SonHareketTarihi is null ? "hareket yok" : "son hareket " + PatronTarih.IsoToTrTarih(p.SonHareketTarihi));
    }

    public static string PanelKiyasMetni(PatronHesapPaneliDurumu p)
    {
        ArgumentNullException.ThrowIfNull(p);
        // A measured result implies TicariBakiye has a value, which is why the null-forgiving read
        // below is used. A difference that does not count as diverging is printed as zero and
        // labelled "tutuyor".
        var ayrim = BakiyeAyrimi(p.Bakiye, p.TicariBakiye);
        if (!ayrim.Olculdu)
            return "Bu panele bağlı kasa/banka kartı yok";

        var fark = ayrim.Ayrisiyor ? ayrim.Fark : 0;
        return "Muhasebe " + PatronSayi.TlFormat(p.Bakiye) + " · ticari " + PatronSayi.TlFormat(p.TicariBakiye!.Value)
               + " · fark " + PatronSayi.TlFormat(fark) + " " + (ayrim.Ayrisiyor ? "(ayrışıyor)" : "(tutuyor)");
    }

    /// <summary>Verisi okunamayan firmaların hata listesi.</summary>
    public static IReadOnlyList<PatronFirmaHatasi> VeriDurumuHatalari(IReadOnlyList<PatronFirmaVeriDurumu> firmalar)
        => firmalar.Where(f => f.Hata is not null)
            .Select(f => new PatronFirmaHatasi(f.FirmaKod, f.Hata!))
            .ToList();

    /// <summary>Firma adıyla okunabilir hali: ham firma kodu metne sızmasın.</summary>
    public static string? OkunamayanFirmaMetni(IReadOnlyList<PatronFirmaVeriDurumu> firmalar)
    {
        // Returns null when no firm has an error, so callers can skip the note entirely.
        var hatalar = VeriDurumuHatalari(firmalar);
        if (hatalar.Count == 0)
            return null;

        // The name comes from the first firm in the list with the same code, compared ordinally.
        // When that firm has no name, the raw code is shown instead.
        var adlar = hatalar.Select(h =>
            firmalar.FirstOrDefault(f => string.Equals(f.FirmaKod, h.FirmaKod, StringComparison.Ordinal))?.FirmaAd
            ?? h.FirmaKod);
        return "Verisi okunamayan firma: " + string.Join(", ", adlar) +
               ". O firmaların sayaçları ve hazırlık listesi aşağıda gösterilmiyor.";
    }

    public static string? GenelBakisOkunamayanMetni(IReadOnlyList<PatronFirmaVeriDurumu> firmalar)
    {
        // Only counts firms with an error and names none of them; zero yields null, so no sentence
        // is shown.
        var okunamayan = firmalar.Count(f => f.Hata is not null);
        return okunamayan == 0
            ? null
            : PatronBicim.AdetFormat(okunamayan) +
              " firmanın verisi okunamadı; aşağıdaki grafiklerde o firmalar “veri yok” olarak geçiyor.";
    }

    /// <summary>En eski muhasebe son fiş tarihi (ISO "yyyy-MM-dd").</summary>
    public static string? EnEskiFisTarihi(IReadOnlyList<PatronFirmaVeriDurumu> firmalar)
        => firmalar.Select(f => f.MuhasebeSonFisTarihi?.Trim())
            .OfType<string>()
            .Where(t => IsoGunBasi().IsMatch(t))
            .Select(t => t[..10])
            .Min(StringComparer.Ordinal);

    /// <summary>Genel bakış finans özeti altındaki not: en eski firmanın fiş tarihi tüm özetin
    /// üst sınırıdır.</summary>
    public static string? EnEskiFisMetni(string? enEski)
        => enEski is null
            ? "Hiçbir firmada okunabilir son fiş tarihi yok; bakiyelerin hangi güne ait olduğu bilinmiyor."
            : "Konsolide bakiyeler en fazla " + PatronTarih.IsoToTrTarih(enEski) +
              " tarihine kadar geçerlidir — en geri kalan firma toplamın tamamını geriye çeker.";

    public static string FirmaFisTarihiMetni(PatronFirmaVeriDurumu f)
    {
        ArgumentNullException.ThrowIfNull(f);
        // Uses the stored value as it is, and only a null value switches to the "unreadable"
        // sentence.
        return f.MuhasebeSonFisTarihi is { } tarih
            ? "Muhasebe son fiş tarihi " + PatronTarih.IsoToTrTarih(tarih) + " — bakiyeler bu tarihe kadar geçerlidir."
            : "Son muhasebe fişi tarihi okunamadı; bakiyelerin hangi güne ait olduğu bilinmiyor.";
    }

    /// <summary>
    /// Yok, like any other unlisted value, falls to "Çıkmaz"; only Hazir and Kisitli have their own
    /// labels.
    /// </summary>
    public static string Etiket(this HazirlikDurumu durum) => durum switch
    {
        HazirlikDurumu.Hazir => "Hazır",
        HazirlikDurumu.Kisitli => "Kısıtlı",
        _ => "Çıkmaz"
    };

    /// <summary>Raporların dayandığı alanların bu firmadaki doluluğu.</summary>
    public static IReadOnlyList<RaporHazirligi> RaporHazirligi(PatronFirmaVeriDurumu f)
    {
        ArgumentNullException.ThrowIfNull(f);
        // A firm whose data could not be read gets an empty list rather than a set of Yok rows.
        if (f.Hata is not null)
            return System.Array.Empty<RaporHazirligi>();

        // Always exactly eight rows in a fixed order: muhasebe, cari, ceksenet, kredi, masraf,
        // proje, srm, doviz. Each row keeps the same key in every branch, so callers can match
        // rows by key.
        var satirlar = new List<RaporHazirligi>(8);

        // Two checks give three outcomes. No rows in twelve months gives Yok. Rows without a
        // last-slip date give Kisitli. Both present give Hazir, quoting the count and the date.
        if (f.MuhasebeSatir12Ay <= 0)
        {
            satirlar.Add(new RaporHazirligi("muhasebe", MuhasebeBasligi, HazirlikDurumu.Yok,
                "Son 12 ayda muhasebe satırı yok. Fişler Mikro’da işlenmeden bu panellerin hepsi boş çıkar."));
        }
        else if (f.MuhasebeSonFisTarihi is null)
        {
            // Sayı var ama tarih okunamadı: bakiyenin hangi güne ait olduğu söylenemez.
            satirlar.Add(new RaporHazirligi("muhasebe", MuhasebeBasligi, HazirlikDurumu.Kisitli,
                PatronBicim.AdetFormat(f.MuhasebeSatir12Ay) + " muhasebe satırı var ama son fiş tarihi " +
                "okunamadı; bakiyenin hangi güne ait olduğu bilinmiyor."));
        }
        else
        {
            satirlar.Add(new RaporHazirligi("muhasebe", MuhasebeBasligi, HazirlikDurumu.Hazir,
                PatronBicim.AdetFormat(f.MuhasebeSatir12Ay) + " muhasebe satırı; son fiş " +
                PatronTarih.IsoToTrTarih(f.MuhasebeSonFisTarihi) +
                ". Bakiyeler bu tarihe kadar geçerlidir."));
        }

        // A plain count test: any movement in twelve months is Hazir, and none is Yok, with no
        // partial state.
        satirlar.Add(f.CariHareket12Ay > 0
            ? new RaporHazirligi("cari", "Cari bakiye ve yaşlandırma", HazirlikDurumu.Hazir,
                "Son 12 ayda " + PatronBicim.AdetFormat(f.CariHareket12Ay) + " cari hareket var.")
            : new RaporHazirligi("cari", "Cari bakiye ve yaşlandırma", HazirlikDurumu.Yok,
                "Son 12 ayda cari hareket yok; cari raporlarının tamamı boş çıkar."));

        satirlar.Add(f.AcikCekSenet > 0
            ? new RaporHazirligi("ceksenet", "Çek / senet vade takibi", HazirlikDurumu.Hazir,
                PatronBicim.AdetFormat(f.AcikCekSenet) + " açık çek/senet var.")
            : new RaporHazirligi("ceksenet", "Çek / senet vade takibi", HazirlikDurumu.Yok,
                "Açık çek/senet kaydı yok. Kasada kâğıt yoksa bu normaldir; varsa evraklar Mikro’ya " +
                "girilmemiş demektir."));

        // Taksit planı satırı yoksa takvim tahminle doldurulur; kesin borç okunamaz.
        if (f.KrediSozlesmesi <= 0)
        {
            // Without a contract the row is Yok. The card-definition count is added as context
            // only when it is positive.
            satirlar.Add(new RaporHazirligi("kredi", KrediBasligi, HazirlikDurumu.Yok,
                f.FirmaKrediKarti > 0
                    ? "Kayıtlı kredi sözleşmesi yok (" + PatronBicim.AdetFormat(f.FirmaKrediKarti) + " banka/kredi kartı tanımı var)."
                    : "Kayıtlı kredi sözleşmesi yok."));
        }
        else if (f.KrediTaksitPlaniSatiri <= 0)
        {
            satirlar.Add(new RaporHazirligi("kredi", KrediBasligi, HazirlikDurumu.Kisitli,
                PatronBicim.AdetFormat(f.KrediSozlesmesi) + " sözleşme var ama taksit planı satırı YOK: " +
                "takvim tahminle doldurulur, kesin borç okunamaz."));
        }
        else
        {
            satirlar.Add(new RaporHazirligi("kredi", KrediBasligi, HazirlikDurumu.Hazir,
                PatronBicim.AdetFormat(f.KrediSozlesmesi) + " sözleşme, " +
                PatronBicim.AdetFormat(f.KrediTaksitPlaniSatiri) + " taksit planı satırı."));
        }

        // Fill is measured against all expense cards, so an unmeasured ratio means there are no
        // cards. With cards but none grouped, the row is Yok. Otherwise it is Kisitli below 20
        // percent and Hazir at or above it; for example, 8 of 50 cards is 16.0 percent, so
        // Kisitli.
        var grupDoluluk = DolulukOrani(f.GrupKodluMasrafKarti, f.MasrafKarti);
        if (!grupDoluluk.Olculdu)
        {
            satirlar.Add(new RaporHazirligi("masraf", MasrafBasligi, HazirlikDurumu.Yok, "Tanımlı masraf kartı yok."));
        }
        else if (f.GrupKodluMasrafKarti <= 0)
        {
            satirlar.Add(new RaporHazirligi("masraf", MasrafBasligi, HazirlikDurumu.Yok,
                PatronBicim.AdetFormat(f.MasrafKarti) + " masraf kartının HİÇBİRİNDE grup kodu yok; kırılım " +
                "tek bir “GRUPSUZ” kovasına düşer. Kartlara grup kodu verilmeli."));
        }
        else
        {
            satirlar.Add(new RaporHazirligi("masraf", MasrafBasligi, grupDoluluk.Dusuk ? HazirlikDurumu.Kisitli : HazirlikDurumu.Hazir,
                $"{PatronBicim.AdetFormat(f.MasrafKarti)} masraf kartının {PatronBicim.AdetFormat(f.GrupKodluMasrafKarti)} tanesinde " +
                $"grup kodu var (doluluk %{PatronSayi.PatronYuzdeFormat(grupDoluluk.Yuzde)}).{(grupDoluluk.Dusuk ? " Kırılımın büyük kısmı “GRUPSUZ” görünür." : string.Empty)}"));
        }

        // With no project definitions the row is Yok, and fill is not computed. Otherwise fill
        // uses current-account movements as its denominator, the same base as the srm row.
        satirlar.Add(f.Proje <= 0
            ? new RaporHazirligi("proje", "Proje kırılımı", HazirlikDurumu.Yok,
                "Tanımlı proje yok; hareketlere proje kodu verilemez.")
            : KirilimHazirligi("proje", "Proje kırılımı", "proje kodu",
                DolulukOrani(f.ProjeKodluHareket12Ay, f.CariHareket12Ay), f.Proje));

        // No definition count is passed, so this row never carries the "tanım var" sentence.
        satirlar.Add(KirilimHazirligi("srm", "Sorumluluk merkezi kırılımı", "sorumluluk merkezi kodu",
            DolulukOrani(f.SrmKodluHareket12Ay, f.CariHareket12Ay), null));

        // Only a positive count is Hazir; zero gives Yok, with no partial state.
        satirlar.Add(f.DovizliHareket12Ay > 0
            ? new RaporHazirligi("doviz", "Dövizli raporlar", HazirlikDurumu.Hazir,
                "Son 12 ayda " + PatronBicim.AdetFormat(f.DovizliHareket12Ay) + " dövizli hareket var.")
            : new RaporHazirligi("doviz", "Dövizli raporlar", HazirlikDurumu.Yok,
                "Dövizli hareket yok; kur farkı ve döviz raporları boş çıkar."));

        return satirlar;
    }

    /// <summary>
    /// Shared rule for coded breakdowns. Unmeasured fill or zero coded movements gives Yok. Fill
    /// below the threshold gives Kisitli; for example, 30 of 200 is 15 percent. Anything else gives
    /// Hazir. The definition sentence is appended to the zero-coded and Hazir messages but not to
    /// the Kisitli one.
    /// </summary>
    private static RaporHazirligi KirilimHazirligi(string anahtar, string baslik, string kodAdi, Doluluk d, int? tanimSayisi)
    {
        // The message blames missing current-account movements because both callers pass
        // CariHareket12Ay as the total.
        if (!d.Olculdu)
            return new RaporHazirligi(anahtar, baslik, HazirlikDurumu.Yok,
                "Son 12 ayda cari hareket olmadığı için " + kodAdi + " doluluğu ölçülemiyor.");

        var tanim = tanimSayisi is { } n ? " " + PatronBicim.AdetFormat(n) + " tanım var." : string.Empty;

        if (d.Kodlu <= 0)
            return new RaporHazirligi(anahtar, baslik, HazirlikDurumu.Yok,
                "Son 12 ayın hiçbir hareketinde " + kodAdi + " yok; kırılım boş çıkar." + tanim);

        var sonuc = $"Hareketlerin %{PatronSayi.PatronYuzdeFormat(d.Yuzde)} kadarında {kodAdi} var";
        var sayi = $"({PatronBicim.AdetFormat(d.Kodlu)} / {PatronBicim.AdetFormat(d.Toplam)})";
        return d.Dusuk
            ? new RaporHazirligi(anahtar, baslik, HazirlikDurumu.Kisitli,
                sonuc + " " + sayi + ". Bu dolulukla rapor anlamlı olmaz: grafik yalnız bu küçük dilimi gösterir, toplam sanılır.")
            : new RaporHazirligi(anahtar, baslik, HazirlikDurumu.Hazir, $"{sonuc} {sayi}.{tanim}");
    }

    /// <summary>
    /// Twelve counters in a fixed display order, read straight from the firm with no Hata check. A
    /// firm with an error therefore still yields its raw numbers.
    /// </summary>
    public static IReadOnlyList<VeriDurumuSayaci> VeriDurumuSayaclari(PatronFirmaVeriDurumu f)
    {
        ArgumentNullException.ThrowIfNull(f);
        return new[]
        {
            new VeriDurumuSayaci("Muhasebe satırı (12 ay)", f.MuhasebeSatir12Ay),
            new VeriDurumuSayaci("Cari hareket (12 ay)", f.CariHareket12Ay),
            new VeriDurumuSayaci("Proje kodlu hareket", f.ProjeKodluHareket12Ay),
            new VeriDurumuSayaci("Sorumluluk merkezli hareket", f.SrmKodluHareket12Ay),
            new VeriDurumuSayaci("Dövizli hareket", f.DovizliHareket12Ay),
            new VeriDurumuSayaci("Açık çek / senet", f.AcikCekSenet),
            new VeriDurumuSayaci("Masraf kartı", f.MasrafKarti),
            new VeriDurumuSayaci("Grup kodlu masraf kartı", f.GrupKodluMasrafKarti),
            new VeriDurumuSayaci("Tanımlı proje", f.Proje),
            new VeriDurumuSayaci("Kredi sözleşmesi", f.KrediSozlesmesi),
            new VeriDurumuSayaci("Kredi taksit planı satırı", f.KrediTaksitPlaniSatiri),
            new VeriDurumuSayaci("Banka / kredi kartı tanımı", f.FirmaKrediKarti)
        };
    }

    /// <summary>Genel bakış grafikleri karşılaştıracak en az iki firma ister.</summary>
    public static bool GenelBakisCizilir(IReadOnlyList<PatronFirmaVeriDurumu> firmalar) => firmalar.Count >= 2;

    /// <summary>
    /// One point per firm, in input order, holding project and srm fill percentages. A value is
    /// null when the firm has an error or its fill could not be measured, so charts get a gap
    /// instead of a false zero.
    /// </summary>
    public static IReadOnlyList<HamNokta> DolulukNoktalari(IReadOnlyList<PatronFirmaVeriDurumu> firmalar)
        => firmalar.Select(f =>
        {
            var proje = DolulukOrani(f.ProjeKodluHareket12Ay, f.CariHareket12Ay);
            var srm = DolulukOrani(f.SrmKodluHareket12Ay, f.CariHareket12Ay);
            return new HamNokta(f.FirmaAd,
                f.Hata is null && proje.Olculdu ? proje.Yuzde : null,
                f.Hata is null && srm.Olculdu ? srm.Yuzde : null);
        }).ToList();

    /// <summary>
    /// Volume is the twelve-month accounting row count, null for a firm with an error.
    /// </summary>
    public static IReadOnlyList<HamNokta> HacimNoktalari(IReadOnlyList<PatronFirmaVeriDurumu> firmalar)
        => firmalar.Select(f => new HamNokta(f.FirmaAd,
            f.Hata is null ? f.MuhasebeSatir12Ay : null)).ToList();

    public static IReadOnlyList<HamNokta> FarkNoktalari(IReadOnlyList<PatronHesapPaneliDurumu> panelleri)
        => panelleri.Select(p =>
        {
            // Uses the raw difference whether or not it counts as diverging; a panel with no
            // commercial balance gets null.
            var ayrim = BakiyeAyrimi(p.Bakiye, p.TicariBakiye);
            return new HamNokta(PanelBasligi(p), ayrim.Olculdu ? ayrim.Fark : null);
        }).ToList();
}
