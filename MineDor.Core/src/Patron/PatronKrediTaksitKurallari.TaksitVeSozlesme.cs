using System.Runtime.CompilerServices;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Kredi taksit ekranının kuralları ve taksit raporunu yükleyen hizmet.
/// </summary>
public static class PatronKrediTaksitKurallari
{
    public const string FaizOraniEtiketi = "Faiz oranı";

    /// <summary>
    /// Bir kuruş: kalan ana para bundan küçükse kalmamış sayılır.
    /// </summary>
    public const double TaksitKurusEsigi = 0.01;

    /// <summary>404, bu ekranı henüz bilmeyen eski bir sunucunun yanıtıdır: «yok» olarak gösterilir, «bağlantı yok» değil.</summary>
    public const string UcYokMesaji = "Taksit tablosu bu sunucuda henüz yok. Sunucu güncellendiğinde bu ekran açılır; sözleşme listesi bugünkü hâliyle kullanılabilir.";

    /// <summary>Taksit rapor yüklemesi başarısız olduğunda ekranda gösterilecek metin, anlaşılır.</summary>
    public static string HataMetni(int? httpKodu, string sunucununMesaji)
    {
        // A non-blank server message always wins. Only without one does a 404 map to the "not
        // available yet" text. Any other code with no message gives null.
        if (!string.IsNullOrWhiteSpace(sunucununMesaji)) return sunucununMesaji;
        return httpKodu == 404 ? UcYokMesaji : null;
    }

    /// <summary>Bir sözleşmenin taksit tablosunu sunucudan çeken yükleyici.</summary>
    public static PatronRaporYukleyici<PatronKrediTaksitIstegi, PatronKrediTaksitTablosu> Yukleyici(
        IPatronRepository repository, string firma, string kod, Func<Exception, string> hataMetni)
    {
        ArgumentNullException.ThrowIfNull(repository);

        return new PatronRaporYukleyici<PatronKrediTaksitIstegi, PatronKrediTaksitTablosu>(
            new PatronKrediTaksitIstegi(firma, kod),
            (istek, yenile, ct) => repository.KrediTaksitleriAsync(istek.Firma, istek.Kod, yenile, ct),
            hataMetni);
    }

    /// <summary>Sunucunun durum metni tanınmazsa «Bilinmiyor».</summary>
    public static PatronTaksitDurumu DurumCoz(string deger) => deger?.Trim().ToLowerInvariant() switch
    {
        "odendi" => PatronTaksitDurumu.Odendi,
        "kismi" => PatronTaksitDurumu.Kismi,
        "gecikmis" => PatronTaksitDurumu.Gecikmis,
        "bekliyor" => PatronTaksitDurumu.Bekliyor,
        _ => PatronTaksitDurumu.Bilinmiyor,
    };

    public static string Etiket(this TaksitSuzgeci suzgec) => suzgec == TaksitSuzgeci.Tumu ? "Tümü" : "Kalanlar";

    /// <summary>Taksit listesini süzgece göre daraltır. «Kalan» dediğimiz yalnız <c>Odendi</c> değil; kısmi ödeme de kalandır.</summary>
    public static IReadOnlyList<PatronKrediTaksiti> TaksitleriSuz(IReadOnlyList<PatronKrediTaksiti> taksitler, TaksitSuzgeci suzgec)
        => suzgec == TaksitSuzgeci.Tumu ? taksitler : taksitler.Where(t => t.Durum != PatronTaksitDurumu.Odendi).ToList();

    /// <summary>Süzgecin etiketi, süzgeçten geçen satır sayısıyla.</summary>
    public static string SuzgecEtiketi(TaksitSuzgeci suzgec, IReadOnlyList<PatronKrediTaksiti> taksitler)
        => Etiket(suzgec) + " (" + PatronBicim.AdetFormat(TaksitleriSuz(taksitler, suzgec).Count) + ")";

    public static TaksitDurumCipi DurumCipi(PatronTaksitDurumu durum) => durum switch
    {
        PatronTaksitDurumu.Odendi => new TaksitDurumCipi("Ödendi", PatronVurgu.Olumlu),
        PatronTaksitDurumu.Kismi => new TaksitDurumCipi("Kısmi", PatronVurgu.Uyari),
        PatronTaksitDurumu.Gecikmis => new TaksitDurumCipi("Gecikmiş", PatronVurgu.Olumsuz),
        PatronTaksitDurumu.Bekliyor => new TaksitDurumCipi("Bekliyor", PatronVurgu.Normal),
        _ => new TaksitDurumCipi("Bilinmiyor", PatronVurgu.Normal),
    };

    /// <summary>Döviz cinsinin etiketi; TL (boş ya da 0) için <c>null</c>. 1 = USD, 2 = EUR, 3 = GBP.</summary>
    public static string DovizEtiketi(int? dovizCinsi) => dovizCinsi switch
    {
        null or 0 => null,
        1 => "USD",
        2 => "EUR",
        3 => "GBP",
        _ => $"Döviz {dovizCinsi}",
    };

    /// <summary>Bir para kalemi: TL ise TL biçiminde, dövizliyse tutarın ardında döviz etiketiyle.</summary>
    public static string SozlesmeTutari(double tutar, int? dovizCinsi, bool kurus = true)
    {
        string etiket = DovizEtiketi(dovizCinsi);
        return etiket == null
            ? PatronSayi.TlFormat(tutar, kurus)
            : PatronSayi.TutarFormat(tutar, kurus) + " " + etiket;
    }

    /// <summary>
    /// Faiz oranı yüzde olarak, en çok altı ondalıkla; «-0» «0» yazılır.
    /// </summary>
    public static string FaizOraniMetni(double? oran)
    {
        if (oran is not { } deger) return null;
        // There are at most six decimals and no trailing zeros. A tiny negative rate such as
        // -0.0000001 rounds to "-0", which is then shown as "%0".
        string sonuc = deger.ToString("#,##0.######", PatronSayi.Tr);
        return "%" + (sonuc == "-0" ? "0" : sonuc);
    }

    /// <summary>Özet kartının toplam satırları; plan eksikse etiketler yalnız plandaki satırları söyler.</summary>
    public static IReadOnlyList<TaksitToplamSatiri> ToplamSatirlari(PatronKrediTaksitTablosu t)
    {
        ArgumentNullException.ThrowIfNull(t);

        // Both branches return two rows, Kalan first and Toplam second; only the labels change, so
        // an incomplete plan is never presented as the whole contract.
        return t.PlanEksik ? new TaksitToplamSatiri[] { new("Kalan (plandaki ödenmemiş)", t.Kalan), new("Toplam (plandaki satırlar)", t.Toplam) } : new TaksitToplamSatiri[] { new("Kalan (ödenmemiş)", t.Kalan), new("Toplam (bütün plan)", t.Toplam) };
    }

    /// <summary>Toplamın kalemleri: taksit, ana para, faiz; BSMV ve KKDF yalnız sıfır değilse.</summary>
    public static IReadOnlyList<(string Etiket, double Tutar)> ToplamKalemleri(PatronKrediTaksitToplami t)
    {
        ArgumentNullException.ThrowIfNull(t);

        List<(string Etiket, double Tutar)> kalemler = new() { ("Taksit", t.Taksit), ("Ana para", t.Anapara), ("Faiz", t.Faiz) };
        // BSMV and KKDF are left out when exactly zero. Taksit, Ana para and Faiz are always
        // listed, in that order.
        if (t.Bsmv != 0) kalemler.Add(("BSMV", t.Bsmv));
        if (t.Kkdf != 0) kalemler.Add(("KKDF", t.Kkdf));
        return kalemler;
    }

    /// <summary>
    /// Süzülen tablo boşsa gösterilecek açıklama; süzgeçten geçen satır varsa <c>null</c>.
    /// </summary>
    public static string BosMetni(PatronKrediTaksitTablosu t, TaksitSuzgeci suzgec)
    {
        ArgumentNullException.ThrowIfNull(t);

        // This check comes before filtering so that an empty plan gets its own message, not the
        // "all paid" text.
        if (t.Taksitler.Count == 0) return "Bu sözleşmenin Mikro'da taksit planı yok.";

        // A null return means the filter let at least one row through. Callers rely on that to
        // show the table and no message.
        if (TaksitleriSuz(t.Taksitler, suzgec).Count > 0) return null;

        if (t.PlanEksik)
        {
            // A PlanSatiri of zero or less is treated as unreported, and the row count is used
            // instead. Example: TaksitSayisi 24, PlanSatiri 0, 18 rows gives fark 6, which reads
            // "6 taksiti".
            int planSatiri = t.PlanSatiri > 0 ? t.PlanSatiri : t.Taksitler.Count;
            int fark = t.TaksitSayisi - planSatiri;
            // When fark is zero or negative, the count can't be trusted, so the text stays vague
            // instead of showing a wrong number.
            string planFark = fark > 0 ? PatronBicim.AdetFormat(fark) + " taksiti" : "bazı taksitleri";
            string hesapNotu = t.KalanAnapara >= TaksitKurusEsigi ? " (kalan ana para yukarıda)" : string.Empty;
            return $"Plandaki taksitlerin hepsi ödenmiş; sözleşmenin {planFark} Mikro'daki planda yok{hesapNotu}. " +
                   "Plandaki satırlar için “Tümü”yü seçin.";
        }

        // The remaining principal is compared with the one-kuruş threshold, so rounding residue
        // below 0.01 does not trigger the "principal left" text.
        return t.KalanAnapara >= TaksitKurusEsigi
            ? "Plandaki taksitlerin hepsi ödenmiş, ama sözleşme hesabında ana para kalmış (yukarıda). Bütün plan için “Tümü”yü seçin."
            : "Ödenmemiş taksit kalmadı. Bütün plan için “Tümü”yü seçin.";
    }

    /// <summary>
    /// Ödenen tutar yalnız TL sözleşmede gösterilir.
    /// </summary>
    public static bool OdenenTutarGosterilir(PatronKrediTaksitTablosu t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // TL is detected the same way as in DovizEtiketi, so both null and 0 count as TL.
        return DovizEtiketi(t.DovizCinsi) == null;
    }

    /// <summary>Ödenen taksitlerin oranı (0–1); <c>TaksitSayisi</c> 0 ise <c>null</c>.</summary>
    public static double? TaksitIlerlemesi(PatronKrediTaksitTablosu t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // The result is clamped because OdenenTaksit can exceed TaksitSayisi. For example, 13 of
        // 12 gives 1, not 1.083.
        return t.TaksitSayisi <= 0 ? null : Math.Clamp((double)t.OdenenTaksit / t.TaksitSayisi, 0, 1);
    }

    /// <summary>
    /// Taksit isteğinin firma kodu: sözleşmenin kendi firması öncelikli; listede tek firma seçiliyse o; konsolidede ya da «hepsi»nde <c>null</c> = sunucu varsayılanı.
    /// </summary>
    public static string KrediTaksitFirmasi(PatronKrediSozlesmeleri liste, PatronKrediSozlesmesi sozlesme)
    {
        ArgumentNullException.ThrowIfNull(liste);
        ArgumentNullException.ThrowIfNull(sozlesme);

        // The contract's own firm always wins over the list filter, even inside a consolidated
        // list.
        if (!string.IsNullOrWhiteSpace(sozlesme.FirmaKod)) return sozlesme.FirmaKod.Trim();
        // A blank value, "hepsi" in any case, or a consolidated list yields null, which leaves the
        // choice of firm to the server.
        return liste.Konsolide || string.IsNullOrWhiteSpace(liste.Firma) || string.Equals(liste.Firma.Trim(), "hepsi", StringComparison.OrdinalIgnoreCase) ? null : liste.Firma.Trim();
    }

    /// <summary>Satırdaki kalan, sözleşmenin kendi biriminde.</summary>
    public static string KrediSatirKalani(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        return SozlesmeTutari(s.KalanAnapara, s.DovizCinsi, kurus: false);
    }

    /// <summary>«Sonraki: tarih · tutar» satırı; sonraki vade yoksa <c>null</c>.</summary>
    public static string KrediSonrakiMetni(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        string vade = s.SonrakiVade;
        // A missing next amount is shown as zero rather than dropping the line. Only a null due
        // date suppresses it.
        return vade == null ? null : "Sonraki: " + PatronTarih.IsoToTrTarih(vade) + " · " + SozlesmeTutari(s.SonrakiTaksit.GetValueOrDefault(), s.DovizCinsi, kurus: false) + (s.SonrakiTahmini ? " (tahmini)" : string.Empty);
    }

    /// <summary>
    /// Only currencies with at least one contract count as present. Zero-count entries are ignored
    /// by the TL suffix, the balance rows and the first note.
    /// </summary>
    private static List<PatronKrediDovizToplami> SurenDovizliler(PatronKrediSozlesmeleri k) => k.DovizliToplamlar.Where(d => d.Adet > 0).ToList();

    /// <summary>Dövizli sözleşme varsa toplamlar yalnız TL'yi gösterdiğinden « (TL)» eki; yoksa boş.</summary>
    public static string KrediTlEki(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);

        return SurenDovizliler(k).Count == 0 ? string.Empty : " (TL)";
    }

    /// <summary>
    /// Özet kartındaki «Kalan ana para» satırları: dövizli sözleşme yoksa tek satır; varsa TL için ve her döviz için ayrı satır.
    /// </summary>
    public static IReadOnlyList<KrediKalanSatiri> KrediKalanSatirlari(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);

        List<PatronKrediDovizToplami> surenDovizliler = SurenDovizliler(k);
        if (surenDovizliler.Count == 0) return new[] { new KrediKalanSatiri("Kalan ana para", k.KalanAnapara, k.AktifSozlesme) };

        // The TL count is what is left after subtracting the foreign-currency counts from the
        // active contracts. It is clamped at zero in case the counts disagree. Example: 10 active,
        // 3 USD and 2 EUR gives 5.
        int tlAdet = Math.Max(0, k.AktifSozlesme - surenDovizliler.Sum(d => d.Adet));
        List<KrediKalanSatiri> satirlar = new();
        // The TL row is kept when there are no TL contracts but a nonzero TL balance remains, so
        // the money is not hidden.
        if (tlAdet > 0 || k.KalanAnapara != 0) satirlar.Add(new KrediKalanSatiri("Kalan ana para (TL)", k.KalanAnapara, tlAdet));
        // An unknown currency code already gets "Döviz n" from DovizEtiketi. The fallback here
        // only covers a null code.
        satirlar.AddRange(surenDovizliler.Select(d => new KrediKalanSatiri("Kalan ana para (" + (DovizEtiketi(d.DovizCinsi) ?? d.DovizCinsi.ToString(PatronSayi.Tr)) + ")", d.Kalan, d.Adet, d.DovizCinsi)));
        return satirlar;
    }

    /// <summary>
    /// Dövizli sözleşmelerin özet kartı notları: takvime ve TL toplamlarına katılmadıkları ile ödeme kaydı olmayan geçmiş taksitleri.
    /// </summary>
    public static IReadOnlyList<string> KrediDovizliNotlari(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);

        List<string> notlar = new();
        List<PatronKrediDovizToplami> surenDovizliler = SurenDovizliler(k);
        if (surenDovizliler.Count > 0)
            notlar.Add("Dövizli " + PatronBicim.AdetFormat(surenDovizliler.Sum(d => d.Adet)) + " sözleşmenin taksitleri takvime ve TL toplamlarına katılmadı; sonraki taksitleri satırlarında, kendi dövizinde.");

        // This filter uses the full DovizliToplamlar list, not SurenDovizliler. A currency with no
        // active contract can still have unrecorded past installments.
        List<PatronKrediDovizToplami> gecmisTaksitliler = k.DovizliToplamlar.Where(d => d.KayitsizGecmisTaksit.Adet > 0).ToList();
        if (gecmisTaksitliler.Count > 0) notlar.Add($"Dövizli sözleşmelerde son {k.GecikmisPencereGun} günde ödeme kaydı olmayan {PatronBicim.AdetFormat(gecmisTaksitliler.Sum(d => d.KayitsizGecmisTaksit.Adet))} taksit: " + string.Join(", ", gecmisTaksitliler.Select(d => SozlesmeTutari(d.KayitsizGecmisTaksit.Tutar, d.DovizCinsi, kurus: false))) + ".");

        return notlar;
    }

    /// <summary>
    /// Vadesi bitmiş ama kapanmamış sözleşmelerin notu, TL ve dövizliler birlikte; böyle sözleşme yoksa <c>null</c>.
    /// </summary>
    public static string KrediVadesiBitmisNotu(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);

        List<PatronKrediDovizToplami> dovizli = k.DovizliToplamlar.Where(d => d.VadesiBitmisAcikSozlesme.Adet > 0).ToList();
        // The TL count and the foreign-currency counts are added together. Amounts are listed
        // separately because they are in different currencies.
        int toplamAdet = k.VadesiBitmisAcikSozlesme.Adet + dovizli.Sum(d => d.VadesiBitmisAcikSozlesme.Adet);
        if (toplamAdet <= 0) return null;

        List<string> tutarlar = new();
        if (k.VadesiBitmisAcikSozlesme.Adet > 0) tutarlar.Add(PatronSayi.TlFormat(k.VadesiBitmisAcikSozlesme.Tutar, kurus: false));
        tutarlar.AddRange(dovizli.Select(d => SozlesmeTutari(d.VadesiBitmisAcikSozlesme.Tutar, d.DovizCinsi, kurus: false)));
        return $"Vadesi bitmiş {PatronBicim.AdetFormat(toplamAdet)} sözleşmenin Mikro'daki bakiyesi ({string.Join(", ", tutarlar)}) " +
               "kapanmamış; toplama katılmadı.";
    }
}
