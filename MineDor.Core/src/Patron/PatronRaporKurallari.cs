/*
 * Turns report data into display text and flags for the owner's report screens: period parameters,
 * breakdown labels, fill-rate notes, chart series labels and colours, expense, project, stock and
 * cash-flow notes, and whether a report is empty. All members are static and hold no state except
 * the fixed option lists at the end. Many notes are built from other helpers here: DegerYuzeyiVar
 * gates KurNotu, AnlamsizDoluluklar feeds MasrafBosMu, and both AyriKalemler and
 * DovizliAyriKalemler feed the cash-flow BosMu. Number and date formatting is handed to
 * PatronSayi, PatronTarih and PatronBicim.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Patron raporlarının <b>ekran kuralları</b>. Burada seçili olan, eksik olan, ölçülmemiş alan
/// ve <b>KAPSAM SINIRI</b> söylenir; pay oranları ve proje toplamları da burada hesaplanır.
/// </summary>
public static partial class PatronRaporKurallari
{
    /// <summary>Stok maliyeti hesaplanmamışsa gösterilen metin.</summary>
    public const string StokMaliyetYokMetni = "Stok maliyeti bu kurulumda hesaplanmamış; miktar ve ciro gösteriliyor, parasal değer yok.";

    /// <summary>
    /// A ready-made period is resolved against the given day by RaporDonemleri.Aralik, and a custom
    /// period passes its own bounds through. Any other case, such as PatronDonemi.Pano, yields two
    /// nulls.
    /// </summary>
    public static (string? Baslangic, string? Bitis) Parametreler(this PatronDonemi donem, DateOnly bugun) => donem switch
    {
        PatronDonemi.Hazir h => RaporDonemleri.Aralik(h.Donem, bugun),
        PatronDonemi.Ozel o => (o.Baslangic, o.Bitis),
        // Pano sunucunun penceresini seçer; aralık parametresi gönderilmez.
        _ => (null, null)
    };

    /// <summary>
    /// Dönemin okunur karşılığı, pencere <b>gerçekten</b> varsa.
    /// </summary>
    public static string? AralikMetni(string? baslangic, string? bitis) =>
        string.IsNullOrWhiteSpace(baslangic) || string.IsNullOrWhiteSpace(bitis)
            ? null
            : PatronTarih.IsoToTrTarih(baslangic) + " – " + PatronTarih.IsoToTrTarih(bitis);

    /// <summary>Kırılım anahtarının OKUNUR karşılığı; bulunamazsa anahtarın kendisi.</summary>
    public static string Etiketi(this IReadOnlyList<KirilimSecenegi> secenekler, string? anahtar) =>
        secenekler.FirstOrDefault(k => string.Equals(k.Anahtar, anahtar, StringComparison.Ordinal))?.Etiket ?? anahtar ?? string.Empty;

    /// <summary>Sekmede <b>istenen</b> seçim; istenen yoksa cevapta uygulanan <c>kirilim</c>.</summary>
    public static string? SeciliKirilim(string? istenen, string? uygulanan) =>
        istenen ?? (string.IsNullOrWhiteSpace(uygulanan) ? null : uygulanan);

    // KIRILIMSIZ satırlar listenin sonuna gider.
    public static IReadOnlyList<T> KirilimsizSona<T>(this IEnumerable<T> liste, Func<T, bool> kirilimsiz)
    {
        // Both null checks run before the list is materialised, so a null argument fails here and
        // not later during enumeration.
        ArgumentNullException.ThrowIfNull(liste);
        ArgumentNullException.ThrowIfNull(kirilimsiz);
        // The source is enumerated only once into tumu, while the predicate runs twice per
        // element. Each group keeps its input order, so [A, x, B] with x unbroken becomes [A, B,
        // x].
        var tumu = liste.ToList();
        var sonuc = new List<T>();
        sonuc.AddRange(tumu.Where(x => !kirilimsiz(x)));
        sonuc.AddRange(tumu.Where(kirilimsiz));
        return sonuc.AsReadOnly();
    }

    // Payda, tutarların mutlak toplamı ile referansın büyüğüdür.
    public static IReadOnlyList<double> PayOranlari(IReadOnlyList<double> tutarlar, double? referans = null)
    {
        ArgumentNullException.ThrowIfNull(tutarlar);
        // A reference bigger than the visible amounts shrinks every share. Amounts [30, -10] alone
        // give [0.75, 0.25]; with referans 50 the denominator is max(40, 50) = 50, giving [0.6,
        // 0.2]. Signs are dropped, so shares are never negative.
        var toplam = Math.Max(tutarlar.Sum(t => Math.Abs(t)), Math.Abs(referans ?? 0));
        // A denominator at or below PatronSayi.KurusEsigi returns one zero per amount instead of
        // dividing by a near-zero total. The output always has the same count and order as the
        // input.
        return toplam <= PatronSayi.KurusEsigi
            ? tutarlar.Select(_ => 0d).ToList()
            : tutarlar.Select(t => Math.Abs(t) / toplam).ToList();
    }

    /// <summary>
    /// A null list becomes empty. Only entries that are not meaningful and carry a non-blank note
    /// are kept, which is the set that MasrafBosMu checks.
    /// </summary>
    public static IReadOnlyList<PatronKirilimDoluluk> AnlamsizDoluluklar(IReadOnlyList<PatronKirilimDoluluk>? doluluk) =>
        (doluluk ?? Array.Empty<PatronKirilimDoluluk>()).Where(d => !d.Anlamli && !string.IsNullOrWhiteSpace(d.Not)).ToList();

    /// <summary>
    /// When Yuzde is present, the text is shaped as "filled / total · %percent", formatted by
    /// PatronSayi. A null Yuzde means there was nothing to measure, so a fixed phrase is shown
    /// instead of a zero ratio.
    /// </summary>
    public static string DolulukSayaci(PatronKirilimDoluluk d)
    {
        ArgumentNullException.ThrowIfNull(d);
        return d.Yuzde is { } yuzde
            ? $"{PatronSayi.TutarFormat(d.Dolu, false)} / {PatronSayi.TutarFormat(d.Toplam, false)} · %{PatronSayi.PatronYuzdeFormat(yuzde)}"
            : "ölçülecek kayıt yok";
    }

    public static string DolulukAdi(PatronKirilimDoluluk d)
    {
        ArgumentNullException.ThrowIfNull(d);
        // Only a null Etiket falls through to the field name, so a blank but non-null label is
        // shown as is. A blank field name falls back to a generic phrase.
        return d.Etiket ?? (string.IsNullOrWhiteSpace(d.Alan) ? "Kırılım alanı" : d.Alan);
    }

    public static bool DolulukNotuGorunur(PatronKirilimDoluluk d, bool anlamlidaDa)
    {
        ArgumentNullException.ThrowIfNull(d);
        // A note is shown only if it is non-blank. Notes on meaningful breakdowns are shown only
        // when anlamlidaDa is true; notes on non-meaningful ones are always shown.
        return !string.IsNullOrWhiteSpace(d.Not) && (anlamlidaDa || !d.Anlamli);
    }

    /// <summary>Metriğin birimine göre ekran biçimi; birim olgudur, sunucu yollar.</summary>
    public static string Bicimle(this PatronMetrikBirimi birim, double tutar) => birim switch
    {
        PatronMetrikBirimi.Adet => PatronSayi.TutarFormat(tutar, false),
        PatronMetrikBirimi.Miktar => PatronSayi.StokMiktarFormat(tutar),
        _ => PatronSayi.TlFormat(tutar, false)
    };

    /// <summary>
    /// Bacağın adı: raporun bildirdiği ad yoksa türden ÇIKARIM: çift yönlü ⇔ Tahsil edilecek/Ödenecek;
    /// yığın ⇔ Planlanan/Tahmini; üçlü ⇔ Gelir/Gider/Net.
    /// </summary>
    public static string? BacakEtiketi(PatronSeriTuru tur, IReadOnlyList<PatronSeriAlani>? alanlar, int sira)
    {
        // A null field list is treated as empty. The first field whose Seri equals the 1-based
        // position is the one that wins.
        var raporun = (alanlar ?? Array.Empty<PatronSeriAlani>()).FirstOrDefault(a => a.Seri == sira);
        if (raporun is not null)
        {
            // A report-supplied field wins even when its Etiket is null, in which case null is
            // returned and the type-based name is not tried.
            return raporun.Etiket;
        }
        // The fallback names are indexed from 1. For Uclu, position 3 gives "Net"; positions 0 or
        // 4 fall outside the range on the next line and give null, and so does any unknown series
        // type.
        string[] carkim = tur switch
        {
            PatronSeriTuru.CiftYonlu => new[] { "Tahsil edilecek", "Ödenecek" },
            PatronSeriTuru.Yigin => new[] { "Planlanan", "Tahmini" },
            PatronSeriTuru.Uclu => new[] { "Gelir", "Gider", "Net" },
            _ => Array.Empty<string>()
        };
        return sira >= 1 && sira <= carkim.Length ? carkim[sira - 1] : null;
    }

    /// <summary>Üçlü bacağın RENGİ ANAHTARIYLA belirlenir; anahtar tanınmazsa sırasıyla.</summary>
    public static SeriRengi UcluBacakRengi(IReadOnlyList<PatronSeriAlani>? alanlar, int sira)
    {
        // The colour is chosen by the field's key, so a reordered server list keeps its colours.
        // Keys are compared case-sensitively.
        var anahtar = (alanlar ?? Array.Empty<PatronSeriAlani>()).FirstOrDefault(a => a.Seri == sira)?.Anahtar;
        // Without a recognised key, position 1 is positive and 2 is negative. Every other
        // position, including 0 or 4, gets the brand colour.
        return anahtar switch
        {
            "gelir" or "tahsil" or "tahsilat" => SeriRengi.Olumlu,
            "gider" or "odeme" => SeriRengi.Olumsuz,
            "net" => SeriRengi.Marka,
            _ => sira == 1 ? SeriRengi.Olumlu : sira == 2 ? SeriRengi.Olumsuz : SeriRengi.Marka
        };
    }

    /// <summary>Bacakların TÜMÜ sıfırsa çizilecek değer yoktur.</summary>
    public static bool CizilecekDegerVar(IReadOnlyList<PatronSeriNoktasi>? seri) =>
        (seri ?? Array.Empty<PatronSeriNoktasi>()).Any(s => s.Deger != 0 || (s.IkinciDeger ?? 0) != 0 || (s.UcuncuDeger ?? 0) != 0);

    /// <summary>
    /// Bacakların grafikte nerede durduğunu söyleyen açıklama.
    /// </summary>
    public static string? SeriAciklamasi(PatronSeriTuru tur, IReadOnlyList<PatronSeriAlani>? alanlar)
    {
        // A missing leg name becomes an empty string, so the legend keeps its fixed shape instead
        // of failing.
        string Ad(int sira) => BacakEtiketi(tur, alanlar, sira) ?? string.Empty;
        return tur switch
        {
            PatronSeriTuru.CiftYonlu => $"Yukarı: {Ad(1)} · Aşağı: {Ad(2)}",
            PatronSeriTuru.Yigin => $"Dolu: {Ad(1)} · Soluk: {Ad(2)}",
            PatronSeriTuru.Uclu => $"Soldan: {Ad(1)} · {Ad(2)} · {Ad(3)}",
            _ => null
        };
    }

    /// <summary>
    /// Masraf serisi: noktanın üçüncü değeri (net) varsa o, yoksa ana değeri.
    /// </summary>
    public static IReadOnlyList<(string Etiket, double Deger)> MasrafNetSerisi(IReadOnlyList<PatronSeriNoktasi>? seri) =>
        (seri ?? Array.Empty<PatronSeriNoktasi>()).Select(s => (s.Etiket, s.UcuncuDeger ?? s.Deger)).ToList();

    public static bool MasrafBosMu(PatronMasraf m)
    {
        ArgumentNullException.ThrowIfNull(m);
        // An expense report counts as empty only when it has no items, both totals are within the
        // kuruş threshold, and no unmeaningful breakdown has a note to show. Otherwise that note
        // would be hidden behind an empty-state screen.
        return m.Kalemler.Count == 0 && Math.Abs(m.ToplamGider) <= PatronSayi.KurusEsigi && Math.Abs(m.ToplamIade) <= PatronSayi.KurusEsigi
            && AnlamsizDoluluklar(m.Doluluk).Count == 0;
    }

    /// <summary>
    /// ÖZETTEKİ proje toplamları burada SAYILIR; her toplam kuruşa yuvarlanır.
    /// </summary>
    public static ProjeToplami ProjeToplamiHesapla(IReadOnlyList<PatronProjeKalemi>? projeler)
    {
        // A null project list gives all-zero totals and a count of zero.
        var liste = projeler ?? Array.Empty<PatronProjeKalemi>();
        var gelir = Kurusla(liste.Sum(p => p.Gelir));
        var gider = Kurusla(liste.Sum(p => p.Gider));
        // Net is taken from the already rounded income and expense, then rounded again to drop
        // floating-point residue. The sums include unbroken rows, but the final count leaves them
        // out.
        return new ProjeToplami(gelir, gider, Kurusla(gelir - gider), Kurusla(liste.Sum(p => p.CariBakiye)),
            Kurusla(liste.Sum(p => p.StokHareketTutari)), liste.Count(p => !p.Kirilimsiz));
    }

    /// <summary>
    /// Rounds to two decimals with banker's rounding. 0.125 becomes 12.5, which rounds to 12 and
    /// gives 0.12, while 0.375 gives 0.38.
    /// </summary>
    private static double Kurusla(double d) => Math.Round(d * 100, MidpointRounding.ToEven) / 100;

    /// <summary>Grafik payı için hacim: gelir ve giderin mutlak toplamı.</summary>
    public static double Hacim(this PatronProjeKalemi p)
    {
        ArgumentNullException.ThrowIfNull(p);
        // Signs are ignored, so income 100 with expense -40 gives a volume of 140.
        return Math.Abs(p.Gelir) + Math.Abs(p.Gider);
    }

    /// <summary>
    /// Unbroken rows are dropped, then rows are sorted by volume, largest first, with ties ordered
    /// by Kod. At most enCok rows are taken, and a negative enCok yields an empty list.
    /// </summary>
    public static IReadOnlyList<PatronProjeKalemi> GrafikProjeleri(IReadOnlyList<PatronProjeKalemi>? projeler, int enCok = 10) =>
        (projeler ?? Array.Empty<PatronProjeKalemi>())
        .Where(p => !p.Kirilimsiz).OrderByDescending(Hacim).ThenBy(p => p.Kod, StringComparer.Ordinal)
        .Take(Math.Max(0, enCok)).ToList();

    /// <summary>Net'in işareti okunur söze.</summary>
    public static string NetSozcugu(double net) =>
        net > PatronSayi.KurusEsigi ? "gelir fazlası" : net < -PatronSayi.KurusEsigi ? "gider fazlası" : "başabaş";

    /// <summary>Ad yoksa kod; ikisi de yoksa "(adsız)".</summary>
    public static string GorunenAd(this PatronProjeKalemi p)
    {
        ArgumentNullException.ThrowIfNull(p);
        // Only a null Ad falls back; a blank Ad is shown as it is.
        return p.Ad ?? (string.IsNullOrWhiteSpace(p.Kod) ? "(adsız)" : p.Kod);
    }

    /// <summary>
    /// Stok değerinin notu: sunucunun açıklaması yoksa değer durumundan türetilir.
    /// </summary>
    public static string? DegerNotu(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // A server explanation always wins. Without one, only the no-data and unrecognised states
        // produce a note; every other state returns null.
        return s.DegerAciklamasi ?? s.DegerDurumu switch
        {
            PatronStokDegerDurumu.VeriYok => StokMaliyetYokMetni,
            PatronStokDegerDurumu.Bilinmiyor => "Değer durumu tanınmadı; parasal değer çizilmedi, miktar ve ciro gösteriliyor.",
            _ => null
        };
    }

    /// <summary>
    /// KAPSAM notu: değer kısmiyse maliyeti bilinen ve bilinmeyen kart sayısıyla birlikte söylenir.
    /// </summary>
    public static string? KapsamNotu(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // The coverage note exists only for the partial state; every other state returns null.
        if (s.DegerDurumu != PatronStokDegerDurumu.Kismi)
        {
            return null;
        }
        // MaliyetKapsamOrani is multiplied by 100 before formatting, so a ratio of 0.8 is shown as
        // a percent of 80.
        var oran = "%" + PatronSayi.PatronYuzdeFormat(s.MaliyetKapsamOrani * 100);
        // With a server explanation the card counts are left out and only the ratio and the
        // warning remain.
        return s.DegerAciklamasi != null
            ? $"Değer kapsamı {oran}; toplam EKSİKTİR."
            : $"Değer kapsamı {oran}: {PatronSayi.TutarFormat(s.MaliyetliKalem, false)} kartın maliyeti biliniyor, {PatronSayi.TutarFormat(s.MaliyetsizKalem, false)} kartınki bilinmiyor. Toplam EKSİKTİR.";
    }

    /// <summary>
    /// Değer yüzeyi (parasal değer) yalnız değer durumu hazır ya da kısmiyse ve toplam değer
    /// geldiyse çizilir.
    /// </summary>
    public static bool DegerYuzeyiVar(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // The value surface needs both a ready or partial state and a total value. A partial state
        // with no total draws nothing.
        return s.DegerDurumu is PatronStokDegerDurumu.Hazir or PatronStokDegerDurumu.Kismi && s.ToplamDeger.HasValue;
    }

    /// <summary>
    /// KUR notu yalnız değer yüzeyi varsa yazılır; kur bildirilmediyse bu söylenir.
    /// </summary>
    public static string? KurNotu(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // The exchange-rate note depends on the same gate as the value surface, so it never
        // appears without a drawn value.
        if (!DegerYuzeyiVar(s))
        {
            return null;
        }
        // A missing rate or a missing rate date each get their own phrase, so the note never shows
        // a blank rate or date.
        var kur = s.MaliyetKuru is not { } kurDegeri
            ? "Değer güncel birim maliyet × güncel kurla hesaplandı; stok değişmese de günden güne oynar. Kullanılan kur bildirilmedi."
            : "Değer güncel birim maliyet × güncel kurla hesaplandı; stok değişmese de günden güne oynar. Kur: 1 USD = ₺" +
                PatronSayi.MiktarFormat(kurDegeri) + " (" +
                (s.MaliyetKuruTarihi is { } tarih ? PatronTarih.IsoToTrTarih(tarih) : "tarihi bildirilmedi") + ").";
        return kur;
    }

    /// <summary>Miktar ANLIK stoktur; ciro ve satış miktarı seçilen döneme aittir.</summary>
    public static string DonemNotu(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // If either bound is blank, AralikMetni returns null and a generic phrase stands in for
        // the period.
        var baslik = AralikMetni(s.Baslangic, s.Bitis) ?? "seçilen dönem";
        return "Miktar ve değer BUGÜNKÜ eldeki stoktur, dönemden etkilenmez. Ciro ve satış miktarı " + baslik + " dönemine aittir.";
    }

    public static string? TekBirim(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // A single unit is returned only when the stock is not marked multi-unit, has exactly one
        // unit entry, and that entry's name is non-blank; otherwise null.
        return s.CokBirimli || s.Birimler.Count != 1
            ? null
            : string.IsNullOrWhiteSpace(s.Birimler[0].Birim) ? null : s.Birimler[0].Birim;
    }

    /// <summary>Kapsamda birden fazla ölçü birimi varsa toplam miktarın anlamsızlığı söylenir.</summary>
    public static string? BirimUyarisi(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        if (!s.CokBirimli)
        {
            return null;
        }
        // Blank unit names are skipped. If none remain, the parenthesised list is left out and
        // only the warning is shown.
        var birimler = string.Join(", ", s.Birimler.Select(b => b.Birim).Where(b => !string.IsNullOrWhiteSpace(b)));
        return "Kapsamda birden fazla ölçü birimi var" + (birimler.Length > 0 ? " (" + birimler + ")" : string.Empty) +
               "; toplam miktar bu birimleri TOPLAR, tek başına anlam taşımaz.";
    }

    // Miktar metninin tek evi.
    public static string StokMiktarMetni(double miktar, string? birim) =>
        string.IsNullOrWhiteSpace(birim) ? PatronSayi.StokMiktarFormat(miktar) : PatronSayi.StokMiktarFormat(miktar) + " " + birim;

    public static bool BosMu(this PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // Quantities are judged by their formatted text being "0" rather than by the raw double,
        // while turnover uses the kuruş threshold. Groups and items must also be empty.
        return PatronSayi.StokMiktarFormat(s.ToplamMiktar) == "0" && Math.Abs(s.ToplamCiro) <= PatronSayi.KurusEsigi
               && PatronSayi.StokMiktarFormat(s.ToplamSatisMiktari) == "0"
               && s.Gruplar.Count == 0 && s.Kalemler.Count == 0;
    }

    /// <summary>
    /// Nakit kovasının etiketi: anahtar gün ya da ay desenindeyse okunur tarihe çevrilir,
    /// tanınmayan anahtar olduğu gibi gösterilir.
    /// </summary>
    public static string NakitKovaEtiketi(string anahtar) => anahtar switch
    {
        "gecmis" => "Vadesi geçmiş",
        "sonra" => "Pencere sonrası",
        _ when Desene(anahtar, "dddd-dd-dd") => PatronTarih.IsoToTrTarih(anahtar),
        _ when Desene(anahtar, "dddd-dd") => PatronBicim.AyUzunEtiketi(anahtar),
        _ => anahtar
    };

    internal static bool Desene(string? metin, string desen)
    {
        // A null value or a length mismatch fails immediately, so the pattern must match the whole
        // string.
        if (metin is null || metin.Length != desen.Length)
        {
            return false;
        }
        for (var i = 0; i < desen.Length; i++)
        {
            // A 'd' in the pattern accepts only an ASCII digit 0 to 9; every other pattern
            // character must match literally. For "dddd-dd", four digits, a dash and two digits
            // pass.
            var ok = desen[i] == 'd' ? char.IsAsciiDigit(metin[i]) : metin[i] == desen[i];
            if (!ok)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Any source not listed, including an unknown one, is labelled "Diğer".
    /// </summary>
    public static string Etiket(this PatronNakitKaynagi kaynak) => kaynak switch
    {
        PatronNakitKaynagi.CekSenet => "Çek / senet",
        PatronNakitKaynagi.KrediTaksit => "Kredi taksiti",
        PatronNakitKaynagi.CariVade => "Cari vade",
        _ => "Diğer"
    };

    /// <summary>
    /// Kaynak tanınmadıysa ve sunucu bir kelime yolladıysa o gösterilir; yoksa kaynağın etiketi.
    /// </summary>
    public static string KaynakEtiketi(PatronNakitKaynagi kaynak, string? ham) =>
        kaynak == PatronNakitKaynagi.Bilinmiyor && !string.IsNullOrWhiteSpace(ham) ? ham! : kaynak.Etiket();

    /// <summary>Sunucunun notları; yoksa eşleştirme ve kapsam uyarıları burada doğar.</summary>
    public static IReadOnlyList<string> Uyarilar(this PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        // Server notes replace the locally derived warnings entirely; they are not merged.
        if (n.Notlar.Count > 0)
        {
            return n.Notlar;
        }
        var uyarilar = new List<string>();
        // Each local warning is added independently, so zero, one or two may be returned.
        if (!n.EslemeKullaniliyor)
        {
            uyarilar.Add("Mikro'da borç-alacak eşleştirmesi kullanılmıyor; liste vade sırasına göre TAHMİNÎdir. Kapatılmış bir borç listede duruyor olabilir.");
        }
        if (n.KrediTaksitleriKapsamDisi)
        {
            uyarilar.Add("Proje / sorumluluk merkezi süzgecinde kredi taksitleri kapsam dışı: Mikro'nun taksit tablosunda bu kolonlar yok. Ödenecek toplamı gerçek yükten DÜŞÜKTÜR.");
        }
        return uyarilar;
    }

    /// <summary>Yürüyen nakit pozisyonu yazılamıyorsa NEDENİ; yazılabiliyorsa null.</summary>
    public static string? KumulatifEngeli(this PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        // The checks run in a fixed order: a missing opening balance is reported first, before
        // looking at the buckets.
        if (n.AcilisBakiyesi is null)
        {
            return "Yürüyen nakit pozisyonu yazılmadı: açılış bakiyesi çözülemedi (sıfırdan başlatmak kasayı boş gösterirdi).";
        }
        // Only buckets marked for forward totals are considered, so overdue and after-window
        // buckets do not block the running position.
        var ileri = n.Kovalar.Where(k => k.IleriToplamaDahil).ToList();
        if (ileri.Count == 0)
        {
            return "Yürüyen nakit pozisyonu yazılmadı: ileri vadeli dönem yok.";
        }
        // A single forward bucket without a running value blocks the whole series; null means the
        // position can be written.
        return ileri.Any(k => k.Kumulatif is null) ? "Yürüyen nakit pozisyonu yazılmadı: bazı dönemlerin pozisyonu sunucudan gelmedi." : null;
    }

    /// <summary>
    /// Vadesi GEÇENLER, pencereden eski kapatılmamışlar ve PENCERE SONRASI.
    /// </summary>
    public static IReadOnlyList<AyriKalem> AyriKalemler(this PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        // Six rows are always returned, in fixed pairs of receivable and payable, even when their
        // counts are zero. The cash-flow BosMu relies on this to check every separate amount.
        return new[]
        {
            new AyriKalem("Vadesi geçmiş · tahsil edilecek", "Kapanmamış; ileri takvime ve toplama GİRMEZ.", n.Giris.Gecikmis, TahsilEdilecek: true),
            new AyriKalem("Vadesi geçmiş · ödenecek", "Kapanmamış; ödenecek toplamına GİRMEZ, plana ayrıca alınmalı.", n.Cikis.Gecikmis, TahsilEdilecek: false),
            new AyriKalem("Eski, kapatılmamış · tahsil edilecek", "Pencereden de eski; çoğu zaman işlenmemiş kayıt. Toplama girmez.", n.Giris.EskiKapatilmamis, TahsilEdilecek: true),
            new AyriKalem("Eski, kapatılmamış · ödenecek", "Pencereden de eski; ödenmiş ama kapatılmamış olabilir. Toplama girmez.", n.Cikis.EskiKapatilmamis, TahsilEdilecek: false),
            new AyriKalem("Pencere sonrası · tahsil edilecek", "Takvim penceresinin ötesi; toplama girmez.", n.Giris.Sonra, TahsilEdilecek: true),
            new AyriKalem("Pencere sonrası · ödenecek", "Takvim penceresinin ötesi; toplama girmez.", n.Cikis.Sonra, TahsilEdilecek: false)
        };
    }

    // Tutar, kalemin KENDİ dövizinde yazılır.
    public static string TutarMetni(this AyriKalem a)
    {
        ArgumentNullException.ThrowIfNull(a);
        // The amount is passed with its own currency code to the contract-amount formatter; no
        // conversion is applied here.
        return PatronKrediTaksitKurallari.SozlesmeTutari(a.Deger.Tutar, a.DovizCinsi);
    }

    public static string TutarMetni(this PatronNakitKalemi k)
    {
        ArgumentNullException.ThrowIfNull(k);
        return PatronKrediTaksitKurallari.SozlesmeTutari(k.Tutar, k.DovizCinsi);
    }

    /// <summary>
    /// Dövizli kredi taksiti varsa TL toplamlarının birim eki; yoksa boş.
    /// </summary>
    public static string TlEki(this PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        // The suffix appears only when at least one foreign-currency instalment exists, to mark
        // the other totals as lira-only.
        return n.DovizliKrediTaksitleri.Count == 0 ? string.Empty : " (TL)";
    }

    /// <summary>Dövizli taksit ayrı satır, AYNI biçimle; sözleşmenin dövizinde kalır.</summary>
    public static IReadOnlyList<AyriKalem> DovizliAyriKalemler(this PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        var satirlar = new List<AyriKalem>();
        foreach (var doviz in n.DovizliKrediTaksitleri)
        {
            // An unknown currency code falls back to its number, formatted with the PatronSayi.Tr
            // culture.
            var baslik = "Dövizli kredi taksiti (" + (PatronKrediTaksitKurallari.DovizEtiketi(doviz.DovizCinsi) ?? doviz.DovizCinsi.ToString(PatronSayi.Tr)) + ")";
            // This local function captures the current currency, so every row in this loop carries
            // its heading and currency code and counts in instalments.
            AyriKalem Satir(string dilim, string aciklama, PatronTutarAdet deger) =>
                new(baslik + " · " + dilim, aciklama, deger, TahsilEdilecek: false, DovizCinsi: doviz.DovizCinsi, AdetBirimi: "taksit");
            // The in-window payable row is added for every currency, even with a zero count; the
            // other three rows are added only when their count is positive.
            satirlar.Add(Satir("ödenecek", "Pencere içinde; sözleşmenin dövizinde, TL toplamlarına girmez, kura çevrilmez.", new PatronTutarAdet(doviz.Toplam, doviz.Adet)));
            if (doviz.Gecikmis.Adet > 0)
            {
                satirlar.Add(Satir("vadesi geçmiş", "Kapanmamış; TL toplamlarına girmez, plana ayrıca alınmalı.", doviz.Gecikmis));
            }
            if (doviz.Sonra.Adet > 0)
            {
                satirlar.Add(Satir("pencere sonrası", "Takvim penceresinin ötesi; toplama girmez.", doviz.Sonra));
            }
            if (doviz.EskiKapatilmamis.Adet > 0)
            {
                satirlar.Add(Satir("pencereden eski", "Pencereden de eski; ödenmiş ama kapatılmamış olabilir. Toplama girmez.", doviz.EskiKapatilmamis));
            }
        }
        return satirlar;
    }

    public static bool BosMu(this PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        // A cash-flow report is empty only when the inflow and outflow counts and the item list
        // are all zero, and every separate row, lira and foreign, has a zero count and an amount
        // within the kuruş threshold.
        return n.Giris.Adet == 0 && n.Cikis.Adet == 0 && n.Kalemler.Count == 0 &&
               AyriKalemler(n).Concat(n.DovizliAyriKalemler()).All(a => a.Deger.Adet == 0 && Math.Abs(a.Deger.Tutar) <= PatronSayi.KurusEsigi);
    }

    /// <summary>
    /// The current selection is appended so it is always offered even if the list lacks it. Entries
    /// are trimmed, blanks are dropped, duplicates are removed case-sensitively, and the rest is
    /// sorted ordinally, so [" B", "A"] with selection "B" gives ["A", "B"].
    /// </summary>
    public static IReadOnlyList<string> KodOnerileri(IEnumerable<string>? kodlar, string? secili) =>
        (kodlar ?? Array.Empty<string>()).Append(secili).Select(k => k?.Trim())
        .Where(k => !string.IsNullOrEmpty(k)).Select(k => k!).Distinct(StringComparer.Ordinal)
        .Order(StringComparer.Ordinal).ToList();

    /// <summary>
    /// Created once and shared. The order is this month, last month, the dashboard window, then
    /// this year; the dashboard entry makes Parametreler send no range.
    /// </summary>
    public static IReadOnlyList<PatronDonemi> HazirDonemler { get; } = new[]
    {
        new PatronDonemi.Hazir(RaporDonemi.BuAy), new PatronDonemi.Hazir(RaporDonemi.GecenAy), PatronDonemi.Pano, new PatronDonemi.Hazir(RaporDonemi.BuYil)
    };

    /// <summary>
    /// Each key is matched ordinally by Etiketi to get the display label shown next to it.
    /// </summary>
    public static IReadOnlyList<KirilimSecenegi> MasrafKirilimlari { get; } =
    [
        new("grup", "Masraf grubu"), new("kart", "Masraf kartı"), new("proje", "Proje"), new("muhasebe", "Muhasebe kodu")
    ];

    /// <summary>
    /// The stock breakdown options pair each key with its label in the same way, and Etiketi
    /// matches them case-sensitively.
    /// </summary>
    public static IReadOnlyList<KirilimSecenegi> StokKirilimlari { get; } =
    [
        new("anagrup", "Ana grup"), new("altgrup", "Alt grup"), new("kategori", "Kategori"), new("reyon", "Reyon"),
        new("marka", "Marka"), new("model", "Model"), new("sektor", "Sektör"), new("muhasebe", "Muhasebe kodu")
    ];

    /// <summary>
    /// The cash-flow breakdown offers only a daily and a monthly option.
    /// </summary>
    public static IReadOnlyList<KirilimSecenegi> NakitKirilimlari { get; } = [new("gun", "Gün gün"), new("ay", "Ay ay")];
}
