/*
 * Builds the accessible texts for charts: compact axis labels, tables of full values, one-row
 * selection sentences and spoken summaries. Each table builder turns points or share lists into a
 * GrafikTabloVerisi. In each row the label is the first cell, and the other cells come from the
 * caller's tamBicim formatter. SecimMetni and TabloMetni read those tables back into sentences, so
 * every table must keep the label first and the values in column order. Axis and percentage
 * numbers go through CifteBicimle, which rounds half to even before applying the Tr culture
 * pattern.
 */
using MineDor.Core.Bicim;

namespace MineDor.Core.Grafik;

/// <summary>Grafiğin erişilebilir metinleri: eksen kısaltması, tablo ve özet.</summary>
public static class GrafikMetinleri
{
    /// <summary>Boş noktanın sütun tablosundaki hücre metni.</summary>
    private const string VeriYok = "veri yok";

    // Büyükten küçüğe; ilk aşılan sınır kullanılır.
    private static readonly (double Sinir, string Ek)[] Kisaltmalar =
    [
        (1_000_000_000, " mr"),
        (1_000_000, " mn"),
        (1_000, " b"),
    ];

    /// <summary>Eksen etiketi: ondalık yerel, büyük ölçek kısaltmalı. Sınırda basamağı geçince büyük birime döner (999 950 -> 1 mn, 999 449 -> 999 b).</summary>
    public static string EksenTutari(double deger)
    {
        // NaN and infinities are treated as zero, so the label is always a number.
        var d = double.IsFinite(deger) ? deger : 0.0;
        var mutlak = Math.Abs(d);

        // Kisaltmalar is ordered largest first, so the first match is the largest unit the
        // magnitude reaches; below 1 000 nothing matches and the value is written whole.
        var i = Array.FindIndex(Kisaltmalar, k => mutlak >= k.Sinir);
        // A small negative such as -0.4 rounds to negative zero, and EksiSifiriAt turns the
        // resulting "-0" into "0".
        if (i < 0) return EksiSifiriAt(CifteBicimle(d, 0));

        // Yuvarlanınca 1 000 alt birime varan değer bir üst birimle yazılır (1 000 b yerine 1 mn).
        if (i > 0 && Math.Floor(mutlak / Kisaltmalar[i].Sinir + 0.5) >= 1000)
            i--;

        // The check above rounds the unit count half up: 999 950 gives 999.95 + 0.5, floor 1000,
        // so the unit moves to millions and 0.99995 prints with one decimal as "1 mn". The top
        // unit has no larger one, so it is never promoted. The quotient keeps the sign of d.
        var bolunmus = d / Kisaltmalar[i].Sinir;

        // 10'un altındaki değerler tek ondalıkla yazılır.
        return EksiSifiriAt(CifteBicimle(bolunmus, Math.Abs(bolunmus) < 10 ? 1 : 0)) + Kisaltmalar[i].Ek;
    }

    /// <summary>Pay yüzdesi, iki sabit ondalıkla: "%34,18".</summary>
    public static string PayYuzdesiMetni(double yuzde)
        => "%" + CifteBicimle(double.IsFinite(yuzde) ? yuzde : 0.0, 2, sabit: true);

    // Zaman ekseninde ilk sütunun adı "Dönem", diğerlerinde "Kalem".
    private static string IlkSutunAdi(SeriEkseni eksen) => eksen == SeriEkseni.Zaman ? "Dönem" : "Kalem";

    /// <summary>Tam değerler; noktanın verisi yoksa sütun hizada kalsın diye "veri yok".</summary>
    public static GrafikTabloVerisi SutunTablosu(
        IReadOnlyList<Nokta> noktalar,
        Func<double, string> tamBicim,
        SeriEkseni eksen = SeriEkseni.Zaman)
        => new(IlkSutunAdi(eksen),
            new[] { "Tutar" },
            noktalar.Select(n => (IReadOnlyList<string>)new[]
            {
                n.Etiket,
                n.VeriVar ? tamBicim(n.Birincil) : VeriYok,
            }).ToList());

    /// <summary>
    /// Mirrored table: each row holds the absolute primary and secondary values and their net, so
    /// stored signs never reach the cells.
    /// </summary>
    public static GrafikTabloVerisi AynaTablosu(
        IReadOnlyList<Nokta> noktalar,
        string yukariBaslik,
        string asagiBaslik,
        Func<double, string> tamBicim,
        SeriEkseni eksen = SeriEkseni.Zaman)
        => new(IlkSutunAdi(eksen),
            new[] { yukariBaslik, asagiBaslik, "Net" },
            noktalar.Select(n =>
            {
                // Net is computed from the absolutes: Birincil 500 and Ikincil -200 give 500, 200
                // and 300. VeriVar is not checked, so every point gets three numbers.
                var yukari = Math.Abs(n.Birincil);
                var asagi = Math.Abs(n.Ikincil);
                return (IReadOnlyList<string>)new[] { n.Etiket, tamBicim(yukari), tamBicim(asagi), tamBicim(yukari - asagi) };
            }).ToList());

    /// <summary>"Kesin" ve üstüne "tahmini" yığılan sütunun tablosu.</summary>
    public static GrafikTabloVerisi YiginTablosu(
        IReadOnlyList<Nokta> noktalar,
        string kesinBaslik,
        string tahminiBaslik,
        Func<double, string> tamBicim)
        => new("Dönem",
            new[] { kesinBaslik, tahminiBaslik, "Toplam" },
            noktalar.Select(n =>
                (IReadOnlyList<string>)new[] { n.Etiket, tamBicim(n.Birincil), tamBicim(n.Ikincil), tamBicim(n.Birincil + n.Ikincil) })
                .ToList());

    /// <summary>
    /// Headers are bacakAdlari as given, while each row always carries three values; names line up
    /// with cells only when the list has three entries.
    /// </summary>
    public static GrafikTabloVerisi UcluTablosu(
        IReadOnlyList<UcluNokta> noktalar,
        IReadOnlyList<string> bacakAdlari,
        SeriEkseni eksen,
        Func<double, string> tamBicim)
        => new(IlkSutunAdi(eksen),
            bacakAdlari,
            noktalar.Select(n => (IReadOnlyList<string>)new[]
            {
                n.Etiket,
                tamBicim(n.Birincil),
                tamBicim(n.Ikincil),
                tamBicim(n.Ucuncul),
            }).ToList());

    /// <summary>Çizgi: her seri bir sütun, tek seride sütun "Değer". Seride bulunmayan satırın hücresi "—".</summary>
    public static GrafikTabloVerisi CizgiTablosu(
        IReadOnlyList<(string Ad, IReadOnlyList<Nokta> Noktalar)> seriler,
        Func<double, string> tamBicim)
    {
        // The table is as long as the longest series; with no series it has no rows.
        var boy = seriler.Count == 0 ? 0 : seriler.Max(s => s.Noktalar.Count);

        var satirlar = new List<IReadOnlyList<string>>(boy);
        for (var i = 0; i < boy; i++)
        {
            // The row label comes from the first series that has a point at i with a non-null
            // label; "#i+1" is used only when none does.
            var etiket = seriler
                .Select(s => i < s.Noktalar.Count ? s.Noktalar[i].Etiket : null)
                .FirstOrDefault(e => e is not null) ?? $"#{i + 1}";

            var hücreler = new List<string> { etiket };
            foreach (var (_, noktalar) in seriler)
            {
                // A series too short for this row gets "—", which keeps it distinct from an
                // existing point without data ("veri yok"). Each row thus holds the label plus one
                // cell per series.
                if (i >= noktalar.Count) hücreler.Add("—");
                else hücreler.Add(noktalar[i].VeriVar ? tamBicim(noktalar[i].Birincil) : VeriYok);
            }

            satirlar.Add(hücreler);
        }

        // Series names become columns only when there are two or more; one series or none gets the
        // single column "Değer", which also sends SecimMetni to its "Etiket: Değer" form.
        var sütunlar = seriler.Count > 1
            ? seriler.Select(s => s.Ad).ToList()
            : new List<string> { "Değer" };

        return new GrafikTabloVerisi("Dönem", sütunlar, satirlar);
    }

    /// <summary>Kuyrukta kalem yoksa null.</summary>
    public static string? KuyrukDugmesiMetni(PayListesi liste)
        => liste.Kuyruk.Count > 0
            ? $"{liste.DigerEtiketi} ({liste.Kuyruk.Count.ToString("#,##0", TrBicim.Tr)} kalem)"
            : null;

    /// <summary>
    /// One row per item of TumKalemler: label, full amount and a two-decimal share percentage.
    /// </summary>
    public static GrafikTabloVerisi PayTablosu(PayListesi liste, Func<double, string> tamBicim)
        => new("Kalem",
            new[] { "Tutar", "Pay" },
            liste.TumKalemler.Select(k => (IReadOnlyList<string>)new[]
            {
                k.Etiket,
                tamBicim(k.Deger),
                PayYuzdesiMetni(k.Yuzde),
            }).ToList());

    /// <summary>Tek satır. Tek sütun: "Etiket: Değer"; çok sütun: "Etiket · Sütun A … · Sütun B …".</summary>
    public static string? SecimMetni(GrafikTabloVerisi tablo, int indeks)
    {
        // An out-of-range index returns null instead of throwing; TabloMetni drops such nulls.
        if (indeks < 0 || indeks >= tablo.Satirlar.Count) return null;

        var satir = tablo.Satirlar[indeks];
        var etiket = satir.Count > 0 ? satir[0] : string.Empty;
        var hücreler = satir.Skip(1).ToList();

        // With zero or one column, the first value cell is used, or an empty string if the row has
        // none.
        if (tablo.Sutunlar.Count <= 1) return $"{etiket}: {mutlakaVar(hücreler, 0)}";

        var bileşenler = new List<string> { etiket };
        // Zip stops at the shorter side, so extra cells or names are dropped: columns Gelir,
        // Gider, Net with row Oca, 500, 200, 300 give "Oca · Gelir 500 · Gider 200 · Net 300".
        bileşenler.AddRange(tablo.Sutunlar.Zip(hücreler, (s, h) => $"{s} {h}"));
        return string.Join(" · ", bileşenler);

        static string mutlakaVar(IReadOnlyList<string> h, int i) => i < h.Count ? h[i] : string.Empty;
    }

    /// <summary>Tüm satırların seçim metinleri tek cümlede birleşir.</summary>
    public static string TabloMetni(GrafikTabloVerisi tablo)
    {
        if (tablo.Satirlar.Count == 0) return string.Empty;

        // Every row goes through SecimMetni; rows are joined with "; " and the sentence closes
        // with a full stop.
        var satirlar = Enumerable.Range(0, tablo.Satirlar.Count).Select(i => SecimMetni(tablo, i));
        return "Rakamlar: " + string.Join("; ", satirlar.OfType<string>()) + ".";
    }

    /// <summary>Pay özeti: satır sayısı, toplam ve en büyük kalem.</summary>
    public static string PayOzetMetni(string baslik, PayListesi liste, Func<double, string> tamBicim)
    {
        if (liste.Kalemler.Count == 0) return $"{baslik} {GrafikTuruUzantilari.Ad(GrafikTuru.Pay)}: veri yok.";

        // The first entry of Kalemler is reported as the largest, so the text depends on that
        // list's order; the row count comes from TumKalemler.
        var tepe = liste.Kalemler[0];
        return $"{baslik} {GrafikTuruUzantilari.Ad(GrafikTuru.Pay)}: {liste.TumKalemler.Count} satır, toplam {tamBicim(liste.Toplam)}, " +
               $"en büyük {tepe.Etiket} {tamBicim(tepe.Deger)} ({PayYuzdesiMetni(tepe.Yuzde)}).";
    }

    /// <summary>Çok serili çizgide her serinin en yüksek ve en düşük noktası ayrı özetlenir.</summary>
    public static string CizgiOzetMetni(
        string baslik,
        IReadOnlyList<(string Ad, IReadOnlyList<Nokta> Noktalar)> seriler,
        Func<double, string> bicimle,
        SeriEkseni eksen = SeriEkseni.Zaman)
    {
        // Zero or one series falls back to GrafikOlcek's single-series summary; an empty series
        // list passes an empty point array.
        if (seriler.Count <= 1)
            return GrafikOlcek.OzetMetni(
                GrafikTuru.Cizgi, baslik, seriler.Count == 0 ? Array.Empty<Nokta>() : seriler[0].Noktalar, bicimle, eksen);

        var boy = seriler.Max(s => s.Noktalar.Count);
        var parçalar = seriler.Select(s =>
        {
            // Only points with data take part; a series without any is reported as "veri yok".
            var dolu = s.Noktalar.Where(n => n.VeriVar).ToList();
            if (dolu.Count == 0) return $"{s.Ad} veri yok";
            var tepe = dolu[0];
            var dip = dolu[0];
            foreach (var n in dolu)
            {
                // Strict comparisons keep the earliest point when values tie.
                if (n.Birincil > tepe.Birincil) tepe = n;
                if (n.Birincil < dip.Birincil) dip = n;
            }
            // When highest equals lowest, as with a single point or a flat line, one value is
            // written instead of a pair.
            return tepe.Birincil != dip.Birincil
                ? $"{s.Ad} en yüksek {tepe.Etiket} {bicimle(tepe.Birincil)}, " +
                  $"en düşük {dip.Etiket} {bicimle(dip.Birincil)}"
                : $"{s.Ad} {tepe.Etiket} {bicimle(tepe.Birincil)}";
        });

        // boy is the longest series' point count, including points without data.
        return $"{baslik} {GrafikTuruUzantilari.Ad(GrafikTuru.Cizgi)}: {seriler.Count} seri, {boy} {SeriEkseniUzantilari.NoktaAdi(eksen)}; " +
               string.Join("; ", parçalar) + ".";
    }

    /// <summary>
    /// Only the exact text "-0" is replaced; other negatives are kept.
    /// </summary>
    private static string EksiSifiriAt(string metin) => metin == "-0" ? "0" : metin;

    /// <summary>Yarımda çifte yuvarlayıp Türkçe biçimler; sabit ise ondalıklar sıfırla doldurulur.</summary>
    private static string CifteBicimle(double x, int hane, bool sabit = false)
    {
        // Half-to-even rounding: 2.5 at zero digits gives 2, and 3.5 gives 4.
        var yuvarlanmış = Math.Round(x, hane, MidpointRounding.ToEven);
        // "#" decimals drop trailing zeros, so 1.0 prints as "1"; sabit uses "0", so 34.1 keeps
        // two digits.
        var bicim = hane == 0 ? "#,##0" : "#,##0." + new string(sabit ? '0' : '#', hane);
        return yuvarlanmış.ToString(bicim, TrBicim.Tr);
    }
}
