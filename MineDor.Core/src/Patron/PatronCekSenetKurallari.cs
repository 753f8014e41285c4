using MineDor.Core.Grafik;
using MineDor.Core.Models;
using System.Text.RegularExpressions;

namespace MineDor.Core.Patron;

/// <summary>
/// Çek/senet raporunun iki yönlü (tahsil · ödeme) görünümünün saf kuralları: vade noktaları ve
/// kümülatif seri, ay dışı (uç) kovalar, toplama girmeyen kalemler, kâğıdın adı, türü ve alt metni,
/// taraf payları, liste kırpma notu, vadesine göre süzme ve başlık metinleri.
/// </summary>
public static partial class PatronCekSenetKurallari
{
    /// <summary>Açık çek/senet, sorunlu ve gecikmiş kâğıt hiç yokken gösterilen boş durum metni.</summary>
    public const string BosMetni = "Bu kapsamda açık çek/senet yok; sorunlu ya da gecikmiş kâğıt da görünmüyor.";

    /// <summary>Uzun ay etiketi çıkmayan uç kovanın etiketi.</summary>
    public const string VadeBilgisiYokEtiketi = "Vade bilgisi yok";

    /// <summary>"yyyy-MM", çek/senet kovalarının ay anahtarı.</summary>
    [GeneratedRegex("^[0-9]{4}-[0-9]{2}$", RegexOptions.CultureInvariant)]
    private static partial Regex AyDeseni();
    /// <summary>
    /// Month buckets are keyed "yyyy-MM". Any other key, such as "gecmis", "sonra" or an empty one,
    /// is an edge bucket. It is kept out of the month series and shown in the edge table instead.
    /// </summary>
    private static bool AyMi(string anahtar) => AyDeseni().IsMatch(anahtar);

    /// <summary>Vade kovalarını anahtarlarına göre toplar; anahtarlar ilk görülme sırasını korur.</summary>
    private sealed class KovaHaritasi
    {
        /// <summary>
        /// Keys are compared ordinally, so "2024-05" and a differently cased or padded key stay
        /// separate buckets rather than being merged.
        /// </summary>
        private readonly Dictionary<string, PatronTutarAdet> _harita = new(StringComparer.Ordinal);
        /// <summary>
        /// Keys are kept in first-seen order, which a dictionary alone does not promise. Birlesim
        /// and the edge ordering rely on that order for ties.
        /// </summary>
        private readonly List<string> _sira = [];

        public KovaHaritasi(IReadOnlyList<PatronVadeKovasi> kovalar)
        {
            foreach (var kova in kovalar)
            {
                // A null month is folded into the empty key. Every null-month bucket therefore
                // merges into a single edge bucket rather than failing the dictionary lookup.
                var ay = kova.Ay ?? string.Empty;
                if (_harita.TryGetValue(ay, out var mevcut))
                {
                    // Duplicate keys are summed. For example, two "2024-05" buckets of 100 TL with
                    // 1 item and 50 TL with 2 items become 150 TL with 3 items.
                    _harita[ay] = new PatronTutarAdet(mevcut.Tutar + kova.Tutar, mevcut.Adet + kova.Adet);
                }
                else
                {
                    _harita[ay] = new PatronTutarAdet(kova.Tutar, kova.Adet);
                    _sira.Add(ay);
                }
            }
        }

        public IReadOnlyList<string> Anahtarlar => _sira;

        /// <summary>
        /// A month present on only one side reads as the empty value, so both sides always line up
        /// on the same key.
        /// </summary>
        public PatronTutarAdet Deger(string ay) => _harita.TryGetValue(ay, out var d) ? d : PatronTutarAdet.Bos;
    }

    /// <summary>İki haritanın anahtarları, tekrarsız ve ilk görülme sırasıyla.</summary>
    private static List<string> Birlesim(KovaHaritasi tahsil, KovaHaritasi odeme)
    {
        var gorulen = new HashSet<string>(StringComparer.Ordinal);
        var sira = new List<string>();
        // Collection keys come first, then payment-only keys, so the result follows the first-seen
        // order.
        foreach (var anahtar in tahsil.Anahtarlar.Concat(odeme.Anahtarlar))
        {
            if (gorulen.Add(anahtar))
            {
                sira.Add(anahtar);
            }
        }
        return sira;
    }

    /// <summary>
    /// Ay kovalarının tahsil ve ödeme tutarlarını aynı ayda hizalayan seri, aylara göre sıralı;
    /// bir bileşende bulunmayan ay boş değerle temsil edilir.
    /// </summary>
    public static IReadOnlyList<HamNokta> VadeNoktalari(PatronCekSenetYonu tahsil, PatronCekSenetYonu odeme)
    {
        ArgumentNullException.ThrowIfNull(tahsil);
        ArgumentNullException.ThrowIfNull(odeme);
        var tahsilHaritasi = new KovaHaritasi(tahsil.Kovalar);
        var odemeHaritasi = new KovaHaritasi(odeme.Kovalar);
        // Ordinal sorting of "yyyy-MM" strings is chronological because the year and month are
        // zero-padded. The regex guarantees the fixed width.
        return [.. Birlesim(tahsilHaritasi, odemeHaritasi).Where(AyMi).OrderBy(ay => ay, StringComparer.Ordinal)
            .Select(ay => new HamNokta(PatronBicim.AyEtiketi(ay), tahsilHaritasi.Deger(ay).Tutar, odemeHaritasi.Deger(ay).Tutar))];
    }

    /// <summary>Vade noktalarında tahsil eksi ödeme farkının kümülatif toplamı; ay dışı kovalar bu seride yoktur.</summary>
    public static IReadOnlyList<HamNokta> KumulatifNoktalar(PatronCekSenetYonu tahsil, PatronCekSenetYonu odeme)
        => [.. GrafikOlcek.KumulatifSeri(VadeNoktalari(tahsil, odeme), n => n.Deger.GetValueOrDefault() - n.IkinciDeger.GetValueOrDefault())];

    /// <summary>Uç kovaların sırası: "gecmis" başta, "sonra" sonda, kalanlar arada.</summary>
    private static int UcSirasi(string anahtar) => anahtar switch
    {
        "gecmis" => 0,
        "sonra" => 2,
        _ => 1,
    };

    /// <summary>Uç kovanın uzun etiketi; etiket çıkmazsa <see cref="VadeBilgisiYokEtiketi"/>.</summary>
    private static string UcEtiketi(string anahtar) =>
        PatronBicim.AyUzunEtiketi(anahtar) is var etiket && !string.IsNullOrWhiteSpace(etiket) ? etiket : VadeBilgisiYokEtiketi;

    /// <summary>
    /// Ay anahtarı taşımayan (uç) kovalar; her biri etiketi, tahsil ve ödeme değeriyle,
    /// <see cref="UcSirasi"/> sırasıyla.
    /// </summary>
    public static IReadOnlyList<UcKova> UcKovalar(PatronCekSenetYonu tahsil, PatronCekSenetYonu odeme)
    {
        ArgumentNullException.ThrowIfNull(tahsil);
        ArgumentNullException.ThrowIfNull(odeme);
        var tahsilHaritasi = new KovaHaritasi(tahsil.Kovalar);
        var odemeHaritasi = new KovaHaritasi(odeme.Kovalar);
        // OrderBy is stable, so edge keys with the same rank, such as "" and any unknown key, keep
        // their first-seen order between "gecmis" and "sonra".
        return [.. Birlesim(tahsilHaritasi, odemeHaritasi).Where(a => !AyMi(a)).OrderBy(UcSirasi)
            .Select(a => new UcKova(a, UcEtiketi(a), tahsilHaritasi.Deger(a), odemeHaritasi.Deger(a)))];
    }

    /// <summary>Uç kovanın tablo hücresi: "TL · evrak".</summary>
    public static string UcKovaHucresi(PatronTutarAdet t)
    {
        ArgumentNullException.ThrowIfNull(t);
        return $"{PatronSayi.TlFormat(t.Tutar, false)} · {EvrakMetni(t.Adet)}";
    }

    /// <summary>Uç kovaların tablo verisi: her satırda etiket, tahsil ve ödeme hücresi.</summary>
    public static GrafikTabloVerisi UcKovaTablosu(IReadOnlyList<UcKova> kovalar)
    {
        ArgumentNullException.ThrowIfNull(kovalar);
        IReadOnlyList<string> Satir(UcKova k) => [k.Etiket, UcKovaHucresi(k.Tahsil), UcKovaHucresi(k.Odeme)];
        return new GrafikTabloVerisi("Kova", (IReadOnlyList<string>)["Tahsil edilecek", "Ödenecek"],
            kovalar.Select(Satir).ToList());
    }

    /// <summary>Evrak ya da kayda değer tutar taşıyan değer dolu sayılır.</summary>
    public static bool DoluMu(PatronTutarAdet t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // The 0.005 threshold ignores sub-kuruş leftovers from double arithmetic. A value of 0.004
        // TL with zero items counts as empty, while 0.01 TL counts as filled.
        return t.Adet > 0 || Math.Abs(t.Tutar) > PatronSayi.KurusEsigi;
    }

    /// <summary>
    /// Toplamlara girmeyen kalemler: eski ve kapatılmamış tahsil ve ödeme kâğıtları, sorunlu kâğıtlar
    /// ve vadesi gelmemiş ciro edilmiş kâğıtlar.
    /// </summary>
    public static IReadOnlyList<CekSenetAyriKalem> ToplamaGirmeyenler(PatronCekSenet cs)
    {
        ArgumentNullException.ThrowIfNull(cs);
        var gun = cs.GecikmisPencereGun;
        // A non-positive window gives a generic prefix instead of something like "0 günden eski".
        var onEk = gun > 0 ? $"{PatronBicim.AdetFormat(gun)} günden eski, kapatılmamış" : "Eski, kapatılmamış";
        return
        [
            new CekSenetAyriKalem("tahsil_eski", $"{onEk} · tahsil", cs.Tahsil.EskiKapatilmamis, PatronVurgu.Uyari),
            new CekSenetAyriKalem("odeme_eski", $"{onEk} · ödeme", cs.Odeme.EskiKapatilmamis, PatronVurgu.Uyari),
            new CekSenetAyriKalem("sorunlu", "Karşılıksız / protestolu / icrada", cs.Sorunlu, PatronVurgu.Olumsuz),
            new CekSenetAyriKalem("ciro_riski", "Ciro edilmiş, vadesi gelmemiş", cs.CiroRiski, PatronVurgu.Uyari),
        ];
    }

    /// <summary>
    /// Tahsil ve ödemede evrak yoksa ve toplama girmeyen kalemlerin hiçbiri dolu değilse rapor boştur.
    /// </summary>
    public static bool BosMu(PatronCekSenet cs)
    {
        ArgumentNullException.ThrowIfNull(cs);
        // Item counts alone can leave amounts outside the totals unnoticed. A report holding only
        // bounced or endorsed paper is therefore still not empty.
        return cs.Tahsil.Adet == 0 && cs.Odeme.Adet == 0 && !ToplamaGirmeyenler(cs).Any(k => DoluMu(k.Deger));
    }

    /// <summary>Kâğıdın taraf adı: cari adı, borçlu, hesap adı, cari kodu, hesap kodu ve belge no
    /// sırasıyla ilk dolu olan; hiçbiri yoksa boş dize.</summary>
    public static string KalemEtiketi(PatronCekSenetKalemi k)
    {
        ArgumentNullException.ThrowIfNull(k);
        // The null-coalescing chain skips only null fields. An empty or blank CariAd stops the
        // chain and yields that blank value, which SatirAdi then replaces with the no-party label.
        return k.CariAd ?? k.Borclu ?? k.HesapAd ?? k.CariKod ?? k.HesapKod ?? k.BelgeNo ?? string.Empty;
    }

    /// <summary>
    /// Tarafı belirlenemeyen kâğıdın satır adı.
    /// </summary>
    public const string TarafYokEtiketi = "(taraf yok)";

    /// <summary>
    /// Portföy satırının adı: <see cref="KalemEtiketi"/>, boşsa <see cref="TarafYokEtiketi"/>.
    /// </summary>
    public static string SatirAdi(PatronCekSenetKalemi k)
    {
        var etiket = KalemEtiketi(k);
        return string.IsNullOrWhiteSpace(etiket) ? TarafYokEtiketi : etiket;
    }

    /// <summary>Kâğıdın evrak türü: ham tür (<c>cek</c>/<c>senet</c>) okunur etikete çevrilir,
    /// başka bir ham tür olduğu gibi gösterilir; ham tür yoksa çek bayrağına göre "Çek" ya da "Senet".</summary>
    public static string TurAdi(PatronCekSenetKalemi k)
    {
        ArgumentNullException.ThrowIfNull(k);
        var ham = k.TurHam?.Trim();
        // A blank TurHam trims to "" and matches `{ } baska`, so it returns an empty string rather
        // than falling back to the Cek flag. KalemAltMetni then drops that empty type.
        return ham switch { "cek" => "Çek", "senet" => "Senet", { } baska => baska, _ => k.Cek ? "Çek" : "Senet" };
    }

    /// <summary>
    /// Kâğıdın satır altı metni: vade, tür, konum, belge no, gösterilecekse borçlu, hesap,
    /// konsolide görünümde firma ve vadesi geçmişse not; " · " ile birleştirilir.
    /// </summary>
    public static string KalemAltMetni(PatronCekSenetKalemi k, bool musteri, bool konsolide, Func<string, string> firmaAdi)
    {
        ArgumentNullException.ThrowIfNull(k);
        ArgumentNullException.ThrowIfNull(firmaAdi);
        var parcalar = new List<string> { string.IsNullOrWhiteSpace(k.Vade) ? "vade yok" : $"Vade {PatronTarih.IsoToTrTarih(k.Vade)}" };
        var tur = TurAdi(k);
        if (!string.IsNullOrWhiteSpace(tur))
        {
            parcalar.Add(tur);
        }
        parcalar.Add(PatronBicim.KonumEtiketi(k.Konum, musteri));
        if (k.BelgeNo is { } no)
        {
            parcalar.Add($"No {no}");
        }
        // The flag passed in is the opposite of `musteri`. The row name is passed so the debtor
        // line can be left out when it would repeat the name.
        if (PatronCekSenetDokumu.BorcluGosterilir(k, SatirAdi(k), !musteri, konsolide))
        {
            parcalar.Add($"Borçlu {k.Borclu}");
        }
        if ((k.HesapAd ?? k.HesapKod) is { } hesap)
        {
            parcalar.Add(hesap);
        }
        if (konsolide && !string.IsNullOrWhiteSpace(k.FirmaKod))
        {
            // The null-forgiving operator is sound here because the blank check above already
            // excludes null.
            parcalar.Add(firmaAdi(k.FirmaKod!));
        }
        if (k.Gecikmis)
        {
            parcalar.Add("Vadesi geçti");
        }
        return string.Join(" · ", parcalar);
    }

    /// <summary>
    /// Kalemlerin satır adına göre toplanmış payları, adların ilk görülme sırasıyla.
    /// </summary>
    public static IReadOnlyList<HamPay> TarafPaylari(PatronCekSenetYonu yon)
    {
        ArgumentNullException.ThrowIfNull(yon);
        // Totals are grouped by the display name, so every no-party paper is pooled under one
        // "(taraf yok)" share.
        Dictionary<string, double> toplamlar = new(StringComparer.Ordinal);
        List<string> sira = [];
        foreach (var k in yon.Kalemler)
        {
            var etiket = SatirAdi(k);
            if (toplamlar.TryGetValue(etiket, out var mevcut))
            {
                toplamlar[etiket] = mevcut + k.Tutar;
            }
            else
            {
                toplamlar[etiket] = k.Tutar;
                sira.Add(etiket);
            }
        }
        return [.. sira.Select(ad => new HamPay(ad, toplamlar[ad]))];
    }

    /// <summary>
    /// Liste kırpılmamışsa ve en az iki taraf payı varsa taraf payı çizilir.
    /// </summary>
    public static bool TarafPayiCizilir(PatronCekSenetYonu yon)
    {
        ArgumentNullException.ThrowIfNull(yon);
        // On a truncated list the shares would cover only the visible items while the totals cover
        // the whole portfolio, so the chart is suppressed. A single party gives no split worth
        // drawing.
        return !yon.KalemlerKirpildi && TarafPaylari(yon).Count >= 2;
    }

    /// <summary>
    /// Liste kırpılmışsa gösterilen not; kırpılmamışsa null.
    /// </summary>
    public static string ListeKirpmaNotu(PatronCekSenetYonu yon)
    {
        ArgumentNullException.ThrowIfNull(yon);
        return yon.KalemlerKirpildi
            ? $"Liste kırpıldı: en yakın vadeli {EvrakMetni(yon.Kalemler.Count)} gösteriliyor. Yukarıdaki toplamlar kırpılmadı, portföyün tamamını kapsar."
            : null;
    }

    /// <summary>Biçimlenmiş adet (<see cref="PatronBicim.AdetFormat"/>) ve "evrak".</summary>
    public static string EvrakMetni(int adet) => $"{PatronBicim.AdetFormat(adet)} evrak";

    /// <summary>Vadesi geçmiş kısmın "TL · evrak" desenindeki metni; değer dolu değilse null.</summary>
    public static string GecikmisMetni(PatronTutarAdet deger)
        => DoluMu(deger) ? $"içinde vadesi geçmiş {PatronSayi.TlFormat(deger.Tutar, false)} · {EvrakMetni(deger.Adet)}" : null;

    /// <summary>
    /// Tahsil eksi ödeme farkının yönü; ±0,005 içinde kalan fark eşit sayılır.
    /// </summary>
    public static FarkYonu FarkinYonu(double fark) => fark switch
    {
        > PatronSayi.KurusEsigi => FarkYonu.Tahsil,
        < -PatronSayi.KurusEsigi => FarkYonu.Odeme,
        _ => FarkYonu.Esit,
    };

    /// <summary>Farkın yönüne göre etiketi.</summary>
    public static string FarkEtiketi(double fark) => FarkinYonu(fark) switch
    {
        FarkYonu.Tahsil => "tahsil fazlası",
        FarkYonu.Odeme => "ödeme fazlası",
        _ => "başa baş",
    };

    /// <summary>Yalnız vadesi geçmiş ya da yalnız vadesi geçmemiş kalemleri bırakan kopya.</summary>
    public static PatronCekSenetYonu VadeyeGoreSuz(PatronCekSenetYonu yon, bool vadesiGecmis)
    {
        ArgumentNullException.ThrowIfNull(yon);
        // The `with` copy keeps KalemlerKirpildi and the other fields unchanged. Only the item
        // list is replaced.
        return yon with { Kalemler = [.. yon.Kalemler.Where(k => k.Gecikmis == vadesiGecmis)] };
    }

    /// <summary>Tahsil ve ödeme kalemlerinde vadesi geçmiş kâğıt sayısı.</summary>
    public static int VadesiGecmisAdet(PatronCekSenet c)
    {
        ArgumentNullException.ThrowIfNull(c);
        return c.Tahsil.Kalemler.Count(k => k.Gecikmis) + c.Odeme.Kalemler.Count(k => k.Gecikmis);
    }

    /// <summary>Süzülmüş liste boşken gösterilen boş-durum satırı.</summary>
    public static string SuzulmusBosMetni(bool vadesiGecmis)
        => vadesiGecmis ? "Bu yönde vadesi geçmiş kâğıt yok." : "Bu yönde vadesi gelmemiş kâğıt yok.";

    /// <summary>Vade süzgecinin açıklama cümlesi.</summary>
    public static string VadeSuzgeciAciklamasi(bool vadesiGecmis)
        => vadesiGecmis ? "Listelerde yalnız vadesi geçmiş kâğıtlar var." : "Listelerde vadesi gelmemiş kâğıtlar var.";

    /// <summary>Vade süzgecinin kısa etiketi.</summary>
    public static string VadeSuzgeciEtiketi(int adet) => $"Vadesi geçmiş · {EvrakMetni(adet)}";

    /// <summary>Tahsil listesinin başlığı.</summary>
    public static string TahsilBasligi(bool vadesiGecmis)
        => vadesiGecmis ? "Vadesi geçmiş tahsil kâğıtları" : "Tahsil edilecek kâğıtlar";

    /// <summary>Ödeme listesinin başlığı.</summary>
    public static string OdemeBasligi(bool vadesiGecmis)
        => vadesiGecmis ? "Vadesi geçmiş ödenecek kâğıtlar" : "Ödenecek kâğıtlar";

    /// <summary>Tahsil portföyü payının başlığı.</summary>
    public static string TahsilPayBasligi(bool vadesiGecmis)
        => vadesiGecmis ? "Vadesi geçmiş kâğıtlar kimden" : "Tahsil portföyü kimden";
}
