/*
 * Builds a customer account statement as an .xlsx byte array for the given customer, starting from
 * January 1 of the requested year. The movement list is split at the first movement of that year,
 * the earlier movements give the opening balance, and EkstreTaslak merges the in-range movements
 * with the incoming drafts into rows that carry a running balance. Uret writes title lines, a
 * header, an opening-balance row and one row per statement line. In detailed mode it also writes
 * invoice or receipt item rows under their document. It ends with a totals row whose Borç and
 * Alacak cells hold SUMIF formulas that skip the item rows. The column layout chosen by Kolonlar
 * is shared by every row builder through the Kol-to-index map.
 */
using System.Globalization;
using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>Cari Hareket Föyü'nün .xlsx çıktısı.</summary>
/// <remarks>
/// Renk yalnız tutarlardadır: Borç kırmızı, Alacak yeşil, Bakiye işaretine göre.
/// </remarks>
public static class CariEkstreExcel
{
    /// <summary>
    /// Colors are six-digit hex RGB strings that are handed to XlsxStil.
    /// </summary>
    private const string BorcKirmizi = "EF4444";
    private const string AlacakYesil = "1F9D3A";
    private const string NotrSiyah = "000000";

    private const string BaslikZemin = "F0F0F0";
    private const string KalemZemin = "F7F8FA";
    private const string KalemMetin = "374151";
    private const string TaslakVurgu = "92400E";
    private const string SolukGri = "9CA3AF";

    /// <summary>
    /// These strings fill the TÜR column. TurKalem is also the SUMIF exclusion criterion, so
    /// renaming it changes which rows are left out of the totals.
    /// </summary>
    private const string TurDevir = "DEVİR";
    private const string TurBelge = "BELGE";
    private const string TurTaslak = "GELEN TASLAK";
    private const string TurKalem = "KALEM";

    /// <summary>
    /// Dates and numbers are formatted with the tr-TR culture, so 1234.5 appears as "1.234,50".
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    public static byte[] Uret(Cari cari, IReadOnlyList<CariHareket> hareketler, int baslangicYili,
        DetayliEkstreKalemleri? kalemler = null, IReadOnlyList<GelenBelge>? taslaklar = null, DateTime? simdi = null)
    {
        // The end of the period and the creation stamp both come from this single moment, and
        // passing simdi makes the output repeatable.
        DateTime now = simdi ?? DateTime.Now;
        DateOnly baslangic = new(baslangicYili, 1, 1);
        int baslangicIdx = CariEkstreAralik.IlkIndex(hareketler, baslangicYili);
        // A negative index leaves the range empty, so the sheet then has only the opening row and
        // the totals.
        List<CariHareket> ekstreAralik = baslangicIdx < 0 ? [] : [.. hareketler.Skip(baslangicIdx)];
        decimal devir = CariEkstreAralik.Devir(hareketler, baslangicIdx);
        IReadOnlyList<EkstrePdfSatiri> satirlar = EkstreTaslak.PdfSatirlari(ekstreAralik, taslaklar ?? [], devir);

        IReadOnlyList<Kol> kolonlar = Kolonlar(kalemler is not null);
        // This maps each column to its zero-based position in the current layout. Columns that are
        // not in the layout have no entry.
        Dictionary<Kol, int> yer = kolonlar.Select((k, i) => (k, i)).ToDictionary(x => x.k, x => x.i);

        XlsxSayfa sayfa = new() { Ad = "Ekstre" };
        foreach (Kol k in kolonlar)
            sayfa.KolonGenislikleri.Add(Genislik(k));

        sayfa.Ekle(XlsxHucre.Yazi(kalemler is not null ? "CARİ HAREKET FÖYÜ (DETAYLI)" : "CARİ HAREKET FÖYÜ",
            new XlsxStil { Kalin = true, Punto = 14 }));
        sayfa.Ekle(XlsxHucre.Yazi($"{cari.Kod} — {cari.Unvan}", new XlsxStil { Kalin = true, Punto = 12 }));
        sayfa.Ekle(XlsxHucre.Yazi(
            "Dönem: " + baslangic.ToString("dd.MM.yyyy", Tr) + " — " + DateOnly.FromDateTime(now).ToString("dd.MM.yyyy", Tr)));
        sayfa.Ekle(XlsxHucre.Yazi(
            "Oluşturma: " + now.ToString("dd.MM.yyyy HH:mm", Tr), new XlsxStil { Renk = SolukGri }));
        sayfa.Ekle(XlsxHucre.Bos());

        // Data row n sits at Satirlar[n-1], so Count+1 is the sheet row number that the header is
        // about to take.
        int baslikSatiri = sayfa.Satirlar.Count + 1; // 1-tabanlı
        sayfa.Satirlar.Add(
            [.. kolonlar.Select(k => XlsxHucre.Yazi(Baslik(k), new XlsxStil
            {
                Kalin = true, Zemin = BaslikZemin, AltCizgi = true, Hiza = SagaYasli(k) ? XlsxHiza.Sag : XlsxHiza.Sol,
            }))]);
        XlsxStil devirStil = new() { Kalin = true, AltCizgi = true };
        XlsxHucre[] devirSatir = BosSatir(kolonlar.Count, devirStil);
        Koy(devirSatir, yer, Kol.Tur, XlsxHucre.Yazi(TurDevir, devirStil));
        Koy(devirSatir, yer, Kol.Tarih, XlsxHucre.Gun(baslangic, devirStil));
        Koy(devirSatir, yer, Kol.EvrakTip, XlsxHucre.Yazi("Devir", devirStil));
        Koy(devirSatir, yer, Kol.Aciklama, XlsxHucre.Yazi("Devreden", devirStil));
        // A positive opening balance goes to Borç and a negative one goes to Alacak as an absolute
        // value. For example, -250 puts 250 in Alacak, and the Bakiye cell shows -250 in green.
        Koy(devirSatir, yer, Kol.Borc, Tutar(devir > 0 ? devir : null, BorcKirmizi, devirStil));
        Koy(devirSatir, yer, Kol.Alacak, Tutar(devir < 0 ? -devir : null, AlacakYesil, devirStil));
        Koy(devirSatir, yer, Kol.Bakiye, Tutar(devir, BakiyeRenk(devir), devirStil));
        sayfa.Satirlar.Add(devirSatir);

        // The running totals are seeded with the opening balance, because the SUMIF range starts
        // at the opening row and therefore also counts it.
        decimal borcToplam = devir > 0 ? devir : 0m;
        decimal alacakToplam = devir < 0 ? -devir : 0m;
        decimal sonBakiye = devir;
        HashSet<string> yazilanFisVeMakbuz = [];

        XlsxStil taslakStil = new() { AltCizgi = true };
        foreach (EkstrePdfSatiri s in satirlar)
        {
            // Each row carries its own running balance, so after the loop this holds the last
            // row's balance. If there are no rows, it stays at the opening balance.
            sonBakiye = s.Bakiye;

            if (s is EkstrePdfSatiri.Taslak tas)
            {
                GelenBelge b = tas.Belge;
                // A draft is added to Alacak only when it has entered the balance, and a missing
                // amount then counts as 0. Otherwise the Alacak cell stays blank.
                decimal? et = tas.BakiyeyeGirdi ? (b.Tutar ?? 0m) : null;
                // A draft that is not in the balance but has an amount and a currency shows them
                // after its document number, for example "A12 (1.234,50 USD)".
                string not = !tas.BakiyeyeGirdi && b.Tutar is { } tt && !string.IsNullOrEmpty(b.DovizKodu)
                    ? $"{b.BelgeNo} ({tt.ToString("#,##0.00", Tr)} {b.DovizKodu})"
                    : b.BelgeNo;

                // Taslak: kırmızı zemin / siyah yazı yok (kılavuz — müstakbel borç renklendirilmez);
                // ancak Bakiye hücresi gerçek (o an) işaretiyle renklenir.
                XlsxHucre[] taslakSatir = BosSatir(kolonlar.Count, taslakStil);
                Koy(taslakSatir, yer, Kol.Tur, XlsxHucre.Yazi(TurTaslak, taslakStil));
                Koy(taslakSatir, yer, Kol.Tarih, XlsxHucre.Gun(TarihCoz(b.TarihMetni), taslakStil));
                Koy(taslakSatir, yer, Kol.EvrakTip, XlsxHucre.Yazi(b.EvrakTipMetni, taslakStil));
                // The Durum cell uses its own style instead of taslakStil so that only the draft
                // label is highlighted.
                Koy(taslakSatir, yer, Kol.Durum, XlsxHucre.Yazi(TurTaslak, new XlsxStil { Renk = TaslakVurgu, Kalin = true, AltCizgi = true }));
                Koy(taslakSatir, yer, Kol.Aciklama, XlsxHucre.Yazi(not, taslakStil));
                Koy(taslakSatir, yer, Kol.Alacak, Tutar(et, AlacakYesil, taslakStil));
                Koy(taslakSatir, yer, Kol.Bakiye, Tutar(s.Bakiye, BakiyeRenk(s.Bakiye), taslakStil));
                sayfa.Satirlar.Add(taslakSatir);
                // Draft rows are labelled GELEN TASLAK rather than KALEM, so the SUMIF also counts
                // them. This keeps the formula in line with this precomputed total.
                alacakToplam += et ?? 0m;
                continue;
            }

            // Any row that is not a draft is cast to a movement row. A row of any other kind would
            // throw here.
            CariHareket h = ((EkstrePdfSatiri.Hareket)s).Kayit;
            XlsxHucre[] v = BosSatir(kolonlar.Count, taslakStil);
            Koy(v, yer, Kol.Tur, XlsxHucre.Yazi(TurBelge, taslakStil));
            Koy(v, yer, Kol.Tarih, XlsxHucre.Gun(TarihCoz(h.FormatlanmisTarih), taslakStil));
            Koy(v, yer, Kol.Seri, XlsxHucre.Yazi(h.Seri, taslakStil));
            // A Sira of 0 is shown as a blank cell instead of the number zero.
            Koy(v, yer, Kol.Sira, h.Sira != 0
                ? XlsxHucre.Deger(h.Sira, taslakStil with { Hiza = XlsxHiza.Sag })
                : XlsxHucre.Bos(taslakStil));
            Koy(v, yer, Kol.EvrakTip, XlsxHucre.Yazi(h.EvrakTipAciklama, taslakStil));
            Koy(v, yer, Kol.Durum, XlsxHucre.Yazi(Rozetler(h), taslakStil));
            Koy(v, yer, Kol.Cinsi, XlsxHucre.Yazi(h.CinsiAciklama, taslakStil));
            Koy(v, yer, Kol.Aciklama, XlsxHucre.Yazi(h.AciklamaGosterim, taslakStil));
            Koy(v, yer, Kol.Borc, Tutar(h.Borc > 0 ? h.Borc : null, BorcKirmizi, taslakStil));
            Koy(v, yer, Kol.Alacak, Tutar(h.Alacak > 0 ? h.Alacak : null, AlacakYesil, taslakStil));
            Koy(v, yer, Kol.Bakiye, Tutar(s.Bakiye, BakiyeRenk(s.Bakiye), taslakStil));
            sayfa.Satirlar.Add(v);

            borcToplam += h.Borc;
            alacakToplam += h.Alacak;

            // Item rows are written only in detailed mode.
            if (kalemler is null)
                continue;

            if (h.UrunKalemliBelgeMi)
            {
                IReadOnlyList<FaturaSatir>? satirlarFis = kalemler.FaturaKalemler(h);
                // A null or empty item list adds nothing under this movement.
                if (satirlarFis is not { Count: > 0 })
                    continue;
                // Several movements can point to the same invoice. This Seri/Sira key, with the
                // Seri trimmed and null Seri treated as empty, makes sure its items are written
                // once, under the first such movement. The F and M prefixes keep invoice keys and
                // receipt keys apart.
                string anahtar = $"F|{h.Seri?.Trim() ?? string.Empty}|{h.Sira}";
                if (!yazilanFisVeMakbuz.Add(anahtar))
                    continue;
                foreach (FaturaSatir fs in satirlarFis)
                    sayfa.Satirlar.Add(FaturaKalemSatiri(kolonlar.Count, yer, h, fs));
                continue;
            }

            IReadOnlyList<CariHareket>? makbuzSatirlari = kalemler.MakbuzKalemler(h);
            if (makbuzSatirlari is not { Count: > 0 })
                continue;
            // The receipt key also includes EvrakTip, so receipts with the same Seri and Sira but
            // different document types each get their items.
            string tahsilatAnahtari = $"M|{h.EvrakTip}|{h.Seri?.Trim() ?? string.Empty}|{h.Sira}";
            if (!yazilanFisVeMakbuz.Add(tahsilatAnahtari))
                continue;
            foreach (CariHareket mk in makbuzSatirlari)
                sayfa.Satirlar.Add(MakbuzKalemSatiri(kolonlar.Count, yer, h, mk));
        }

        // Because of the 1-based mapping above, Count here equals the sheet row number of the last
        // data row.
        int sonVeri = sayfa.Satirlar.Count;

        sayfa.DondurulanSatir = baslikSatiri;
        // The filter runs from the header row to the last data row across all columns, using
        // zero-based column bounds. The blank row and the totals row added below stay outside it.
        sayfa.Suzgec = (baslikSatiri, sonVeri, 0, kolonlar.Count - 1);

        sayfa.Ekle(XlsxHucre.Bos());
        // Despite its name, this is the first data row, which is the opening-balance row. The
        // SUMIF ranges start here.
        int toplamSatiri = baslikSatiri + 1;
        XlsxStil toplamStil = new() { Kalin = true, Zemin = BaslikZemin };
        XlsxHucre[] toplamV = BosSatir(kolonlar.Count, toplamStil);
        Koy(toplamV, yer, Kol.Aciklama, XlsxHucre.Yazi("GENEL TOPLAM", toplamStil));
        Koy(toplamV, yer, Kol.Borc, ToplamHucresi(Kol.Borc, yer, toplamSatiri, sonVeri, borcToplam, BorcKirmizi));
        Koy(toplamV, yer, Kol.Alacak, ToplamHucresi(Kol.Alacak, yer, toplamSatiri, sonVeri, alacakToplam, AlacakYesil));
        // The Bakiye total is not a formula. It is the last running balance, because balances
        // cannot be summed.
        Koy(toplamV, yer, Kol.Bakiye, Tutar(sonBakiye, BakiyeRenk(sonBakiye), toplamStil with { Bicim = XlsxBicim.Para }));
        sayfa.Satirlar.Add(toplamV);

        return XlsxYazici.Uret(sayfa);
    }

    /// <summary>
    /// The year is formatted with the tr-TR culture, and the last name part is "Detayli" in
    /// detailed mode or null otherwise.
    /// </summary>
    public static string DosyaAdi(string unvan, int yil, bool detayli, string baslik = "Ekstre") =>
        PdfDosyaAdi.Uzantili("xlsx", [baslik, PdfDosyaAdi.Parca(unvan, true), yil.ToString(Tr), detayli ? "Detayli" : null]);

    private static XlsxHucre[] FaturaKalemSatiri(int kolonSayisi, IReadOnlyDictionary<Kol, int> yer,
        CariHareket belge, FaturaSatir s)
    {
        XlsxStil kalemStil = KalemStil();
        XlsxHucre[] v = BosSatir(kolonSayisi, kalemStil);
        // The item row repeats the parent document's identity columns so that the row still makes
        // sense when the sheet is filtered or sorted.
        KimlikYaz(v, yer, belge, kalemStil);
        Koy(v, yer, Kol.Aciklama, XlsxHucre.Yazi(s.Isim, kalemStil with { Girinti = 1 }));
        Koy(v, yer, Kol.StokKodu, XlsxHucre.Yazi(s.StokKodu, kalemStil));
        // Whole quantities use the Sayi format and fractional ones use Miktar. For example, 3.000
        // truncates to itself and gets Sayi, while 2.5 gets Miktar.
        Koy(v, yer, Kol.Miktar, XlsxHucre.Deger(s.Miktar,
            kalemStil with { Bicim = s.Miktar == decimal.Truncate(s.Miktar) ? XlsxBicim.Sayi : XlsxBicim.Miktar }));
        Koy(v, yer, Kol.Birim, XlsxHucre.Yazi(s.Birim, kalemStil));
        Koy(v, yer, Kol.BirimFiyat, XlsxHucre.Deger(s.BirimFiyat, kalemStil with { Bicim = XlsxBicim.Fiyat }));
        // The rounded discount is shown as text, such as "%10". When there is no value, the cell
        // is blank but keeps its right alignment.
        Koy(v, yer, Kol.Iskonto, XlsxHucre.Yazi(s.ToplamIskontoOranYuvarliGosterim is { } t ? "%" + t : null,
            kalemStil with { Hiza = XlsxHiza.Sag }));
        // The item amount goes into exactly one of Borç or Alacak, chosen by CariBorcMu. The
        // totals row leaves it out because the row is labelled KALEM.
        Koy(v, yer, s.CariBorcMu ? Kol.Borc : Kol.Alacak,
            XlsxHucre.Deger(s.GenelTutar, kalemStil with { Bicim = XlsxBicim.Para, Renk = s.CariBorcMu ? BorcKirmizi : AlacakYesil }));
        return v;
    }

    private static XlsxHucre[] MakbuzKalemSatiri(int kolonSayisi, IReadOnlyDictionary<Kol, int> yer,
        CariHareket belge, CariHareket k)
    {
        // Evrak tipi 74'te kalemin borç/alacak yönü ters çevrilir.
        bool borcMu = k.EvrakTip == 74 ? !k.IsBorc : k.IsBorc;
        XlsxStil kalemStil = KalemStil();
        XlsxHucre[] v = BosSatir(kolonSayisi, kalemStil);
        KimlikYaz(v, yer, belge, kalemStil);
        // Each of these cells falls back to the next field when the first one is null.
        Koy(v, yer, Kol.Cinsi, XlsxHucre.Yazi(k.CinsiAciklama ?? k.TipAciklama, kalemStil));
        Koy(v, yer, Kol.Aciklama, XlsxHucre.Yazi(k.CekSenetAltAciklama ?? k.Aciklama, kalemStil with { Girinti = 1 }));
        Koy(v, yer, borcMu ? Kol.Borc : Kol.Alacak,
            XlsxHucre.Deger(k.Meblag, kalemStil with { Bicim = XlsxBicim.Para, Renk = borcMu ? BorcKirmizi : AlacakYesil }));
        return v;
    }

    /// <summary>Kalem satırı ana satırın kimlik kolonlarını tekrar eder; rozetler yazılmaz.</summary>
    private static void KimlikYaz(XlsxHucre[] satir, IReadOnlyDictionary<Kol, int> yer, CariHareket belge, XlsxStil stil)
    {
        Koy(satir, yer, Kol.Tur, XlsxHucre.Yazi(TurKalem, stil));
        Koy(satir, yer, Kol.Tarih, XlsxHucre.Gun(TarihCoz(belge.FormatlanmisTarih), stil));
        Koy(satir, yer, Kol.Seri, XlsxHucre.Yazi(belge.Seri, stil));
        // When Sira is 0, the cell keeps the blank kalem-styled cell that was placed there
        // earlier.
        if (belge.Sira != 0)
            Koy(satir, yer, Kol.Sira, XlsxHucre.Deger(belge.Sira, stil with { Hiza = XlsxHiza.Sag }));
        Koy(satir, yer, Kol.EvrakTip, XlsxHucre.Yazi(belge.EvrakTipAciklama, stil));
    }

    /// <summary>
    /// Each call returns a new style, and callers derive variants from it with `with`.
    /// </summary>
    private static XlsxStil KalemStil() => new() { Zemin = KalemZemin, Renk = KalemMetin, Punto = 10, AltCizgi = true };

    /// <summary>SUMIF ile KALEM satırları hariç toplanır; hesaplanan değer de hücreye yazılır.</summary>
    private static XlsxHucre ToplamHucresi(Kol kol, IReadOnlyDictionary<Kol, int> yer,
        int ilkSatir, int sonSatir, decimal deger, string renk)
    {
        // KolonAdi turns the zero-based positions into sheet column names, giving a formula such
        // as SUMIF($X$7:$X$40,"<>KALEM",Y7:Y40). Only the TÜR range is absolute.
        string turKolon = XlsxYazici.KolonAdi(yer[Kol.Tur]);
        string hedefKolon = XlsxYazici.KolonAdi(yer[kol]);
        string formul =
            $"SUMIF(${turKolon}${ilkSatir}:${turKolon}${sonSatir},\"<>{TurKalem}\",{hedefKolon}{ilkSatir}:{hedefKolon}{sonSatir})";
        // The precomputed value is stored with the formula, so the cell also carries a value next
        // to the formula.
        return XlsxHucre.Hesap(formul, deger, new XlsxStil { Kalin = true, Zemin = BaslikZemin, Renk = renk, Bicim = XlsxBicim.Para });
    }

    /// <summary>
    /// The declaration order here does not set the sheet order. Kolonlar does that.
    /// </summary>
    private enum Kol
    {
        Tur, Tarih, Seri, Sira, EvrakTip, Durum, Cinsi, Aciklama,
        StokKodu, Miktar, Birim, BirimFiyat, Iskonto,
        Borc, Alacak, Bakiye,
    }

    /// <summary>
    /// The detailed layout has 16 columns and adds the five item columns before Borç. The plain
    /// layout has 11 columns.
    /// </summary>
    private static IReadOnlyList<Kol> Kolonlar(bool detayli) => detayli
        ? [Kol.Tur, Kol.Tarih, Kol.Seri, Kol.Sira, Kol.EvrakTip, Kol.Durum, Kol.Cinsi, Kol.Aciklama,
           Kol.StokKodu, Kol.Miktar, Kol.Birim, Kol.BirimFiyat, Kol.Iskonto, Kol.Borc, Kol.Alacak, Kol.Bakiye]
        : [Kol.Tur, Kol.Tarih, Kol.Seri, Kol.Sira, Kol.EvrakTip, Kol.Durum, Kol.Cinsi, Kol.Aciklama,
           Kol.Borc, Kol.Alacak, Kol.Bakiye];

    /// <summary>
    /// The default arm covers Bakiye, which is the only member not listed.
    /// </summary>
    private static string Baslik(Kol kol) => kol switch
    {
        Kol.Tur => "TÜR",
        Kol.Tarih => "TARİH",
        Kol.Seri => "SERİ",
        Kol.Sira => "SIRA",
        Kol.EvrakTip => "EVRAK TİPİ",
        Kol.Durum => "DURUM",
        Kol.Cinsi => "CİNSİ",
        Kol.Aciklama => "AÇIKLAMA",
        Kol.StokKodu => "STOK KODU",
        Kol.Miktar => "MİKTAR",
        Kol.Birim => "BİRİM",
        Kol.BirimFiyat => "B.FİYAT",
        Kol.Iskonto => "İSK%",
        Kol.Borc => "BORÇ",
        Kol.Alacak => "ALACAK",
        _ => "BAKİYE",
    };

    /// <summary>
    /// These columns are right-aligned in the header.
    /// </summary>
    private static bool SagaYasli(Kol kol) => kol is Kol.Sira or Kol.Miktar or Kol.BirimFiyat or Kol.Iskonto
        or Kol.Borc or Kol.Alacak or Kol.Bakiye;

    /// <summary>
    /// The default width of 15 applies to Borç, Alacak and Bakiye.
    /// </summary>
    private static double Genislik(Kol kol) => kol switch
    {
        Kol.Tur => 13, Kol.Tarih => 11, Kol.Seri => 8, Kol.Sira => 8, Kol.EvrakTip => 18, Kol.Durum => 13,
        Kol.Cinsi => 14, Kol.Aciklama => 42, Kol.StokKodu => 16, Kol.Miktar => 10, Kol.Birim => 8,
        Kol.BirimFiyat => 12, Kol.Iskonto => 10, _ => 15,
    };

    /// <summary>
    /// Every cell is prefilled with the row style, so cells that are never set still get the row's
    /// background and underline.
    /// </summary>
    private static XlsxHucre[] BosSatir(int kolonSayisi, XlsxStil stil) =>
        Enumerable.Range(0, kolonSayisi).Select(_ => XlsxHucre.Bos(stil)).ToArray();

    /// <summary>
    /// Columns that are not in the current layout are skipped without an error. This lets the same
    /// calls serve both the plain and the detailed layout.
    /// </summary>
    private static void Koy(XlsxHucre[] satir, IReadOnlyDictionary<Kol, int> yer, Kol kol, XlsxHucre hucre)
    {
        if (yer.TryGetValue(kol, out int i))
            satir[i] = hucre;
    }

    /// <summary>
    /// A null amount gives a blank cell in the base style, which keeps zero-side columns empty
    /// instead of showing 0.
    /// </summary>
    private static XlsxHucre Tutar(decimal? deger, string renk, XlsxStil taban) => deger is { } d
        ? XlsxHucre.Deger(d, taban with { Bicim = XlsxBicim.Para, Renk = renk })
        : XlsxHucre.Bos(taban);

    /// <summary>
    /// A positive balance is red, a negative one is green, and exactly zero is black.
    /// </summary>
    private static string BakiyeRenk(decimal v) => v > 0 ? BorcKirmizi : v < 0 ? AlacakYesil : NotrSiyah;

    /// <summary>
    /// Up to four status badges are joined with " · ". When there are none, the result is null,
    /// which leaves the Durum text unset.
    /// </summary>
    private static string? Rozetler(CariHareket h)
    {
        List<string> r = new(4);
        if (h.FiyatFarkiMi) r.Add("FİYAT FARKI");
        if (h.SatisTaslakMi) r.Add("TASLAK");
        if (h.BekleyenIrsaliyeMi) r.Add("İRSALİYE");
        if (h.BekleyenIadeMi) r.Add("İADE");
        return r.Count > 0 ? string.Join(" · ", r) : null;
    }

    /// <summary>dd.MM.yyyy → DateOnly; çözülemezse null.</summary>
    private static DateOnly? TarihCoz(string? trTarih) =>
        DateOnly.TryParseExact(trTarih, "dd.MM.yyyy", Tr, System.Globalization.DateTimeStyles.None, out DateOnly d)
            ? d : null;
}
