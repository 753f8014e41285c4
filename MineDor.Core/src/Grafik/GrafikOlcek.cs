using System.Globalization;
using System.Text.RegularExpressions;

namespace MineDor.Core.Grafik;

/// <summary>
/// Grafik çizen her platformun ortaklaştığı veri dönüşüm kuralları.
///
/// Çizim render katmanında yapılır; burada yalnızca sayısal sözleşme — ölçek, çubuk ve alan
/// koordinatları, pay listesi, okunabilirlik kuralları — tutulur.
/// </summary>
public static partial class GrafikOlcek
{
    /// <summary>Çizgi ve alan koordinatlarının yatay/dikey kapsamı (0–100, oran üzerinden).</summary>
    public const double Birim = 100;

    /// <summary>Çok küçük değerlerin en az bu kadar görünmesi için çubuk genişliği.</summary>
    public const double MinCubuk = 0.8;

    /// <summary>En büyük değerin kalanların ortancasına oranı bu eşiği geçince aşkın sayılır.</summary>
    public const double AskinEsigi = 12;

    /// <summary>Dönemler bu sayıyı geçince etiketler elenir.</summary>
    public const int EtiketSigasiDar = 6;

    /// <summary>Genişlik vermektense eleme yapılan eşik.</summary>
    public const int EtiketSigasiGenis = 12;

    /// <summary>Sıfır ayrımında yuvarlama hatasını görmezden geleceğimiz eşik.</summary>
    public const double GrafikKurusEsigi = 0.005;

    /// <summary>Sütun grafiklerde iki sütun arasındaki varsayılan boşluk oranı.</summary>
    public const double CubukBoslugu = 0.3;

    /// <summary>
    /// Az nokta varken sütunlar olduğundan şişmesin diye gösterilecek en geniş sütun (birim).
    /// </summary>
    public const double EnGenisSutun = 16;

    /// <summary>
    /// Ham noktaları çizilecek noktalara dönüştürür; sıra ve sayı korunur. Boş etiket "#n" olur,
    /// değeri olmayan nokta sıfır çizilir ama veri yok sayılır.
    /// </summary>
    public static IReadOnlyList<Nokta> NoktalariKur(IReadOnlyList<HamNokta> ham)
    {
        var sonuc = new List<Nokta>(ham.Count);
        for (var i = 0; i < ham.Count; i++)
        {
            var n = ham[i];
            sonuc.Add(new Nokta(EtiketiCoz(n.Etiket, i), Sonlu(n.Deger), Sonlu(n.IkinciDeger),
                n.Deger.HasValue || n.IkinciDeger.HasValue));
        }
        return sonuc;
    }

    /// <summary>
    /// Üç serili karşılaştırma için ham noktaları, üçüncü değeri de taşıyan noktalara dönüştürür.
    /// </summary>
    public static IReadOnlyList<UcluNokta> UcluNoktalariKur(IReadOnlyList<HamNokta> ham)
    {
        if (ham is null)
        {
            return [];
        }
        var noktalar = NoktalariKur(ham);
        var sonuc = new List<UcluNokta>(noktalar.Count);
        for (var i = 0; i < noktalar.Count; i++)
        {
            var n = noktalar[i];
            // Point i is paired with ham[i], which assumes NoktalariKur keeps the input order and
            // count.
            sonuc.Add(new UcluNokta(n.Etiket, n.Birincil, n.Ikincil, Sonlu(ham[i].UcuncuDeger), n.VeriVar));
        }
        return sonuc;
    }

    /// <summary>
    /// Ölçek hesabına katılan tüm sayıları sırayla döndürür: B1, B2, B3, B1, B2, B3...
    /// </summary>
    public static IReadOnlyList<double> UcluDegerler(IReadOnlyList<UcluNokta> noktalar)
    {
        var sonuc = new List<double>(noktalar.Count * 3);
        foreach (var nokta in noktalar)
        {
            sonuc.Add(nokta.Birincil);
            sonuc.Add(nokta.Ikincil);
            sonuc.Add(nokta.Ucuncul);
        }
        return sonuc;
    }

    /// <summary>Ay anahtarı: "2026-6"; yıl dört haneli olmalı.</summary>
    [GeneratedRegex("^[0-9]{4}-[0-9]{1,2}\\z", RegexOptions.CultureInvariant)]
    private static partial Regex AyAnahtari();

    /// <summary>Gün anahtarı: "2026-06-15"; gün iki hane olmalı.</summary>
    [GeneratedRegex("^[0-9]{4}-[0-9]{2}-[0-9]{2}\\z", RegexOptions.CultureInvariant)]
    private static partial Regex GunAnahtari();

    /// <summary>Etiketlerden serinin hangi eksende okunacağını bulur. Boş liste <see cref="SeriEkseni.Zaman"/>'dır.</summary>
    public static SeriEkseni EkseniBul(IReadOnlyList<HamNokta> seri)
    {
        if (seri is null || seri.Count == 0)
        {
            return SeriEkseni.Zaman;
        }

        foreach (var nokta in seri)
        {
            // Labels are trimmed before matching. A single label that is neither a month key nor a
            // day key makes the whole series Kalem.
            var etiket = nokta.Etiket?.Trim() ?? string.Empty;
            if (!AyAnahtari().IsMatch(etiket) && !GunAnahtari().IsMatch(etiket))
            {
                return SeriEkseni.Kalem;
            }
        }

        return SeriEkseni.Zaman;
    }

    /// <summary>
    /// Birikmiş seri: her nokta önceki değerlerin toplamını taşır. <paramref name="adim"/> verilmezse
    /// <see cref="HamNokta.Deger"/> toplanır.
    /// </summary>
    public static IReadOnlyList<HamNokta> KumulatifSeri(
        IReadOnlyList<HamNokta> ham,
        Func<HamNokta, double?>? adim = null)
    {
        // Null and non-finite steps add 0, so every output value is a finite number, never null.
        adim ??= n => n.Deger;

        var toplam = 0d;
        var sonuc = new List<HamNokta>(ham.Count);
        foreach (var nokta in ham)
        {
            toplam += Sonlu(adim(nokta));
            sonuc.Add(new HamNokta(nokta.Etiket, toplam));
        }
        return sonuc;
    }

    /// <summary>Ham aralığı "1·2·2,5·5·10 × 10^n" adımlarına oturtur.</summary>
    public static double GuzelAdim(double ham)
    {
        if (!double.IsFinite(ham) || ham <= 0)
        {
            return 1;
        }

        // mertebe is the power of ten at or below ham. For ham = 0.3, mertebe is 0.1 and normal is
        // 3, which rounds up to 5, giving a step of 0.5.
        var mertebe = Math.Pow(10, Math.Floor(Math.Log10(ham)));
        var normal = ham / mertebe;
        double adim;
        if (normal <= 1)
        {
            adim = 1;
        }
        else if (normal <= 2)
        {
            adim = 2;
        }
        else if (normal <= 2.5)
        {
            adim = 2.5;
        }
        else if (normal <= 5)
        {
            adim = 5;
        }
        else
        {
            adim = 10;
        }
        // Yuvarla removes float noise from products such as 2.5 × 0.1.
        return Yuvarla(adim * mertebe);
    }

    /// <summary>
    /// Değerler aralığını (varsayılan olarak 0'ı da kapsayacak) kademelere böler.
    /// Sütun çizimi için sıfır dipten başlayacak bir ölçek lazım; bu yüzden
    /// <paramref name="sifiriKapsa"/> varsayılanı true.
    /// </summary>
    /// <param name="degerler">Çizilecek sayılar.</param>
    /// <param name="sifiriKapsa">Kapatılırsa ölçek yalnızca değerlerin en küçüğü ile en büyüğü arasını kapsar.</param>
    public static Olcek OlcekKur(IReadOnlyList<double> degerler, bool sifiriKapsa = true, int hedefKademe = 4)
    {
        // Below two steps the scale would have nothing to divide, so smaller requests are raised
        // to two.
        var hedef = Math.Max(2, hedefKademe);
        var finite = degerler.Where(double.IsFinite).ToList();
        var hepsiSifir = finite.All(x => Math.Abs(x) <= GrafikKurusEsigi);

        // Starting both ends at 0 makes the zero line part of the range whenever sifiriKapsa is
        // true. Values 20..80 give a 0..80 range, and values -5..30 give -5..30.
        double min = 0, max = 0;
        foreach (var d in finite)
        {
            if (d < min)
            {
                min = d;
            }

            if (d > max)
            {
                max = d;
            }
        }

        // Kullanıcı kapatmadıysa 0 varsay:
        if (!sifiriKapsa && finite.Count > 0)
        {
            min = finite.Min();
            max = finite.Max();
        }

        // Hepsi aynı değer (ör. bütün değerler %0'da, sıfır veriyle karışır):
        if (max - min <= GrafikKurusEsigi)
        {
            if (hepsiSifir)
            {
                min = 0;
                max = 1;
            }
            else
            {
                var yay = Math.Max(Math.Abs(max) * 0.5, 1);
                min -= yay;
                max += yay;
            }
        }

        // Values 0..87 with four steps: 87/4 = 21.75 rounds up to a step of 25, giving 0..100 with
        // marks 0, 25, 50, 75 and 100.
        var adim = GuzelAdim((max - min) / hedef);
        var altKademe = Yuvarla(Math.Floor(min / adim) * adim);
        var ustKademe = Yuvarla(Math.Ceiling(max / adim) * adim);
        var aralik = GecerliAralik(ustKademe - altKademe);

        var kademeler = new List<Kademe>();
        // Adding half a step to the bound keeps the last mark even when repeated addition drifts
        // slightly past ustKademe. The count cap stops the loop on degenerate steps.
        for (var x = altKademe; x <= ustKademe + adim / 2 && kademeler.Count < 200; x += adim)
        {
            var v = Yuvarla(x);
            // The ratio is measured from the top, so the highest mark gets 0 and the lowest gets
            // 1.
            kademeler.Add(new Kademe(v, Kirp((ustKademe - v) / aralik)));
        }
        // After reversal the marks run from the highest value down, matching their ratios from 0
        // upward.
        kademeler.Reverse();

        return new Olcek(
            altKademe,
            ustKademe,
            kademeler,
            Kirp(ustKademe / aralik),
            hepsiSifir,
            AskinlikOlc(finite));
    }

    /// <summary>
    /// Sıralı listenin ortancası; boş listede 0.
    /// </summary>
    private static double Ortanca(IReadOnlyList<double> sirali)
    {
        if (sirali.Count == 0)
        {
            return 0;
        }

        var orta = sirali.Count / 2;
        return sirali.Count % 2 == 1
            ? sirali[orta]
            : (sirali[orta - 1] + sirali[orta]) / 2;
    }

    private static double AskinlikOlc(IReadOnlyList<double> degerler)
    {
        // Only magnitudes above the zero threshold count, and at least three are needed. Values 1,
        // 2, 3 and 120 give 120 divided by the median of 1, 2 and 3, which is 2, so the result is
        // 60. That is at or above AskinEsigi, so the note is added.
        var sirali = degerler.Select(Math.Abs).Where(x => x > GrafikKurusEsigi).Order().ToList();
        if (sirali.Count < 3)
        {
            return 0;
        }

        var en = sirali[^1];
        var toplarim = Ortanca(sirali.GetRange(0, sirali.Count - 1));
        // A median near zero returns 0 instead of a huge or infinite ratio.
        return toplarim > GrafikKurusEsigi ? en / toplarim : 0;
    }

    /// <summary>Sütun genişliğini verir; kaç sütun olursa olsun aralarında en az <paramref name="boslukOrani"/> boşluk kalır.</summary>
    public static double SutunGenisligi(int adet, double boslukOrani = CubukBoslugu)
    {
        if (adet <= 0)
        {
            return 0;
        }

        // Four columns give 25 × 0.7 = 17.5, which is capped at 16. Ten columns give 7.
        return Math.Min(Birim / adet * (1 - Kirp(boslukOrani)), EnGenisSutun);
    }

    /// <summary>Sütunu kutucuğun <em>içinde</em> ortalar.</summary>
    public static double SutunX(int indeks, int adet, double boslukOrani = CubukBoslugu)
    {
        if (adet <= 0)
        {
            return 0;
        }

        var kutucuk = Birim / adet;
        // The free space in the cell is split evenly. With four columns the cell is 25 wide, the
        // column 16, and the offset 4.5.
        return indeks * kutucuk + (kutucuk - SutunGenisligi(adet, boslukOrani)) / 2;
    }

    /// <summary>
    /// Noktanın X koordinatı: kutucuğun merkezi. <see cref="CizgiKoordinatlari"/> ve
    /// <see cref="AlanKoordinatlari"/> aynı noktayı kullanır.
    /// </summary>
    public static double NoktaX(int indeks, int adet)
    {
        if (adet <= 0)
        {
            return Birim / 2;
        }

        // Four points sit at 12.5, 37.5, 62.5 and 87.5, the same centres SutunX uses for its
        // cells.
        return (indeks + 0.5) * Birim / adet;
    }

    /// <summary>
    /// Bir değerin sütun kutusu: sıfır hattından değere kadar; çok kısa sütunlar en az
    /// <see cref="MinCubuk"/> boyunda çizilir.
    /// </summary>
    public static Kutu CubukKutusu(Olcek olcek, double deger)
    {
        var sifirX = olcek.SifirOrani * Birim;
        var uctaX = olcek.Oran(deger) * Birim;
        var en = Math.Abs(sifirX - uctaX);

        // Any non-zero value below MinCubuk is widened to MinCubuk. A positive value ends at the
        // zero line and a negative one starts there, so the column stays on the correct side of
        // zero.
        if (en < MinCubuk && Math.Abs(deger) > GrafikKurusEsigi)
        {
            return deger < 0
                ? new Kutu(sifirX, MinCubuk)
                : new Kutu(sifirX - MinCubuk, MinCubuk);
        }

        return new Kutu(Math.Min(sifirX, uctaX), en);
    }

    /// <summary>
    /// Yığın sütununda taban üzerine eklenen dilimin kutusu; çok ince dilimler en az
    /// <see cref="MinCubuk"/> boyunda çizilir.
    /// </summary>
    public static Kutu YiginKutusu(Olcek olcek, double taban, double ek)
    {
        var tabanX = olcek.Oran(taban) * Birim;
        var tepeX = olcek.Oran(taban + ek) * Birim;
        var en = Math.Abs(tabanX - tepeX);

        // The same widening applies to slices, measured from the slice's base rather than from
        // zero.
        if (en < MinCubuk && Math.Abs(ek) > GrafikKurusEsigi)
        {
            return ek < 0
                ? new Kutu(tabanX, MinCubuk)
                : new Kutu(tabanX - MinCubuk, MinCubuk);
        }

        return new Kutu(Math.Min(tabanX, tepeX), en);
    }

    /// <summary>
    /// Her noktanın ölçek üzerindeki koordinatı. <paramref name="adet"/> verilirse X konumları
    /// <paramref name="noktalar"/>'ın sayısı yerine bu sayıya göre bölünür.
    /// </summary>
    public static IReadOnlyList<Konum> CizgiKoordinatlari(
        IReadOnlyList<Nokta> noktalar,
        Olcek olcek,
        int? adet = null)
    {
        // A shared adet lets several series with different point counts use the same X grid.
        var genis = adet ?? noktalar.Count;
        var koordinat = new List<Konum>(noktalar.Count);
        for (var i = 0; i < noktalar.Count; i++)
        {
            var nokta = noktalar[i];
            koordinat.Add(new Konum(NoktaX(i, genis), olcek.Oran(nokta.Birincil) * Birim));
        }
        return koordinat;
    }

    /// <summary>
    /// Alan çizimi için çizgi koordinatlarını sıfır hattına kapatan çokgen; ikiden az noktada boş.
    /// </summary>
    public static IReadOnlyList<Konum> AlanKoordinatlari(
        IReadOnlyList<Nokta> noktalar,
        Olcek olcek,
        int? adet = null)
    {
        if (noktalar.Count < 2)
        {
            return [];
        }

        var tabanY = olcek.SifirOrani * Birim;
        var cizgi = CizgiKoordinatlari(noktalar, olcek, adet);
        // The polygon drops from the last point to the zero line and returns to the first point,
        // closing the area under the line.
        return [.. cizgi, new Konum(cizgi[cizgi.Count - 1].X, tabanY), new Konum(cizgi[0].X, tabanY)];
    }

    // --- Okunabilirlik kuralı ---------------------------------------------------------------------------

    /// <summary>
    /// Etiketin önemi: 0 her zaman gösterilir, 1 yalnızca geniş alanda, 2 hiç gösterilmez.
    /// </summary>
    public static int EtiketOnemi(int indeks, int adet)
    {
        if (adet <= EtiketSigasiDar)
        {
            return 0;
        }

        // Up to about six labels are always kept. For 20 periods the step is 4, so 0, 4, 8, 12 and
        // 16 have importance 0.
        var altincAdim = (int)Math.Ceiling(adet / 6d);
        if (indeks % altincAdim == 0)
        {
            return 0;
        }

        if (adet <= EtiketSigasiGenis)
        {
            return 1;
        }

        // Beyond the wide limit, only every second (or further) of the remaining labels gets 1.
        // For 20 periods the step is ceil(20/12) = 2, so other even indices get 1 and odd indices
        // get 2.
        var anlamSigasi = (int)Math.Ceiling(adet / AskinEsigi);
        return indeks % anlamSigasi == 0 ? 1 : 2;
    }

    /// <summary>
    /// Gösterilen her etiketin, komşu gösterilen etiketlerle arasındaki orta noktalara kadar uzanan
    /// <see cref="EtiketAraligi"/>'nı verir; gösterilmeyen etiketler için null.
    /// </summary>
    public static IReadOnlyList<EtiketAraligi?> EtiketAraliklari(int adet, bool genis)
    {
        var esik = genis ? 1 : 0;
        var gosterilen = new List<int>();
        for (var i = 0; i < adet; i++)
        {
            if (EtiketOnemi(i, adet) <= esik)
            {
                gosterilen.Add(i);
            }
        }

        var sonuc = new List<EtiketAraligi?>(Math.Max(adet, 0));
        for (var i = 0; i < adet; i++)
        {
            // IndexOf makes this quadratic in the number of labels.
            var konum = gosterilen.IndexOf(i);
            if (konum < 0)
            {
                sonuc.Add(null);
                continue;
            }

            // A label's range ends halfway to its shown neighbour. Shown labels 0 and 4 meet at
            // 2.5. The first range starts at 0 and the last ends at adet, so the ranges cover the
            // whole axis.
            var sol = konum > 0 ? (gosterilen[konum - 1] + i) / 2.0 + 0.5 : 0;
            var sag = konum + 1 < gosterilen.Count
                ? (i + gosterilen[konum + 1]) / 2.0 + 0.5
                : adet;
            sonuc.Add(new EtiketAraligi(sol, sag));
        }
        return sonuc;
    }

    // --- Pay grafigi ------------------------------------------------------------------------------------

    /// <summary>
    /// Parçanın bütüne oranı grafiği için payları hazırlar: parçaları mutlak değere göre büyükten
    /// küçüğe sıralar, her birinin en büyüğe göre oranını ve toplam içindeki yüzdesini hesaplar.
    /// </summary>
    /// <param name="enCok">Gösterilecek en fazla parça; kalanlar kuyruğa alınır.</param>
    public static PayListesi PaylariKur(IReadOnlyList<HamPay> ham, int enCok = 8, string digerEtiketi = "Diğer")
    {
        var gosterilenAdet = Math.Max(1, enCok);
        if (ham is null || ham.Count == 0)
        {
            return PayListesi.Bos;
        }

        var isler = ham
            .Select((h, i) => (Ad: EtiketiCoz(h.Etiket, i), Deger: Sonlu(h.Deger), Filtreli: h.Kirilimsiz))
            .ToList();

        var eksiLabirintli = isler.Any(k => k.Deger < -GrafikKurusEsigi);
        // Magnitudes are summed so negative parts still take a share. Values 30 and -10 give a
        // total of 40, with shares of 75% and 25%, and the negative flag is set.
        var toplam = isler.Sum(k => Math.Abs(k.Deger));

        // LINQ ordering is stable, so equal magnitudes keep their input order.
        var sirali = isler
            .OrderByDescending(k => Math.Abs(k.Deger))
            .ToList();
        var enBuyuk = sirali.Max(k => Math.Abs(k.Deger));

        var kalemler = sirali.Select(k => new PayKalemi(
            k.Ad,
            k.Deger,
            // Bütün değerler sıfırsa oran 0.
            enBuyuk > GrafikKurusEsigi ? Kirp(Math.Abs(k.Deger) / enBuyuk) : 0,
            toplam > GrafikKurusEsigi ? Math.Abs(k.Deger) / toplam * Birim : 0,
            k.Filtreli)).ToList();

        // Items past enCok are still returned in Kuyruk, so nothing is dropped from the totals.
        var veri = kalemler.Take(gosterilenAdet).ToList();
        return new PayListesi(veri, toplam, eksiLabirintli)
        {
            Kuyruk = [.. kalemler.Skip(gosterilenAdet)],
            DigerEtiketi = digerEtiketi,
        };
    }

    // --- Okunabilirlik Metinleri / Özet -----------------------------------------------------------------

    public static string OzetMetni(
        GrafikTuru tur,
        string baslik,
        IReadOnlyList<Nokta> noktalar,
        Func<double, string> bicimle,
        SeriEkseni eksen = SeriEkseni.Zaman)
    {
        if (noktalar.Count == 0)
        {
            return $"{baslik} {tur.Ad()}: veri yok.";
        }

        // Points without data are drawn as zero but are neither the highest nor the lowest.
        var dolu = Enumerable.Range(0, noktalar.Count).Where(i => noktalar[i].VeriVar).ToList();
        if (dolu.Count == 0)
        {
            return $"{baslik} {tur.Ad()}: veri yok.";
        }

        var enYuksek = dolu[0];
        var enDusuk = dolu[0];
        // Ties keep the earliest index. When all values are equal both indices stay at the first
        // point and the one-value sentence is used.
        foreach (var i in dolu)
        {
            if (noktalar[i].Birincil > noktalar[enYuksek].Birincil)
            {
                enYuksek = i;
            }

            if (noktalar[i].Birincil < noktalar[enDusuk].Birincil)
            {
                enDusuk = i;
            }
        }

        var enY = noktalar[enYuksek];
        var enD = noktalar[enDusuk];
        var kalem = $"{baslik} {tur.Ad()}: {noktalar.Count} {eksen.NoktaAdi()}";
        return enYuksek == enDusuk
            ? $"{kalem}, {enY.Etiket} {bicimle(enY.Birincil)}."
            : $"{kalem}, en yüksek {enY.Etiket} {bicimle(enY.Birincil)}, " +
              $"en düşük {enD.Etiket} {bicimle(enD.Birincil)}.";
    }

    public static IReadOnlyList<string> GrafikNotlari(
        Olcek olcek,
        IReadOnlyList<Nokta> noktalar,
        SeriEkseni eksen = SeriEkseni.Zaman)
    {
        return NotlarCekirdegi(
            olcek,
            noktalar.Count,
            noktalar.Count(n => !n.VeriVar),
            eksen);
    }

    public static IReadOnlyList<string> NotlarCekirdegi(
        Olcek olcek,
        int adet,
        int eksik,
        SeriEkseni eksen)
    {
        var notlar = new List<string>();
        // No points produce no notes, rather than an "all zero" note.
        if (adet == 0)
        {
            return notlar;
        }

        if (olcek.HepsiSifir)
        {
            notlar.Add("Bu dönemde bütün değerler sıfır.");
        }

        // The single-period note applies only to time axes, because a single item on an item axis
        // carries no trend to miss.
        if (adet == 1 && eksen == SeriEkseni.Zaman)
        {
            notlar.Add("Tek dönem var; eğilim okunamaz.");
        }

        if (olcek.Askin >= AskinEsigi)
        {
            notlar.Add(
                "Bir değer çok büyük; küçük sütunlar kısa çizildi, kesin rakamlar tabloda.");
        }

        if (eksik > 0)
        {
            notlar.Add($"{eksik} {eksen.NoktaAdi()}de veri yok (sıfır ile aynı şey değildir).");
        }

        return notlar;
    }

    // --- Yuvarlama / sayı tamır matematiği --------------------------------------------------------------

    private static double Kirp(double x)
        => double.IsFinite(x) ? Math.Clamp(x, 0d, 1d) : 0d;

    private static double Yuvarla(double x)
    {
        if (!double.IsFinite(x))
        {
            return 0;
        }

        // A round trip through 12 significant digits drops binary noise, so 0.30000000000000004
        // becomes 0.3 and marks print cleanly.
        var sonuc = double.Parse(
            x.ToString("G12", CultureInfo.InvariantCulture),
            NumberStyles.Float,
            CultureInfo.InvariantCulture);
        // This turns -0 into 0 so a mark never prints as "-0".
        return sonuc != 0 ? sonuc : 0;
    }

    private static double Sonlu(double? d)
        => d is { } x && double.IsFinite(x) ? x : 0;

    /// <summary>
    /// Boş etiketi sırasına göre "#n" biçiminde adlandırır.
    /// </summary>
    private static string EtiketiCoz(string? etiket, int indeks)
        => etiket?.Trim() is { Length: > 0 } t ? t : $"#{indeks + 1}";

    /// <summary>
    /// A zero or non-finite span is replaced by 1 so the ratio divisions in OlcekKur stay finite.
    /// </summary>
    private static double GecerliAralik(double aralik)
        => aralik == 0 || !double.IsFinite(aralik) ? 1 : aralik;
}

public sealed record HamNokta(string Etiket, double? Deger = null, double? IkinciDeger = null, double? UcuncuDeger = null);

public sealed record Nokta(string Etiket, double Birincil, double Ikincil = 0, bool VeriVar = true);
