/*
 * Turns each report DTO (PatronMasrafDto, PatronProjeDto, PatronStokDto, PatronNakitAkisDto) into
 * its domain record through an AlanModeline extension method. Each of these methods accepts a null
 * DTO and fills every missing scalar with an empty string, zero or false, and every missing list
 * with an empty one. String fields are either trimmed or passed through
 * PatronDtoCevirici.BosaNull, and unrecognised keys fall back to Bilinmiyor enum members. Shared
 * pieces such as coverage rows, firm errors, monthly series and intra-group eliminations are built
 * by helpers here or in PatronDtoCevirici, so all four reports shape them the same way. No state
 * is held in this class.
 */
using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

/// <summary>Patron raporlarının API karşılığının DTO → domain dönüştürmesi.
/// Boyutlar null/boş dönebilir — her tip burada Bilinmiyor/null'a çözülür.</summary>
public static class PatronRaporDtoCevirici
{
    /// <summary>Masraf raporu yanıtının istemci-taraflı karşılığı.</summary>
    public static PatronMasraf AlanModeline(this PatronMasrafDto dto)
    {
        // Because every member is read through dto?., a null response still yields a record with
        // empty strings for firm and dates, zero totals, false flags and empty lists. Kirilim is
        // trimmed so surrounding whitespace never reaches the domain model.
        return new PatronMasraf(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Baslangic: dto?.Baslangic ?? string.Empty,
            Bitis: dto?.Bitis ?? string.Empty,
            Kirilim: (dto?.Kirilim ?? string.Empty).Trim(),
            ToplamGider: dto?.ToplamGider ?? 0,
            ToplamIade: dto?.ToplamIade ?? 0,
            Net: dto?.Net ?? 0,
            Kalemler: (dto?.Kalemler ?? new List<PatronMasrafKalemiDto>())
                .Select(k =>
                {
                    // The code is trimmed first because the trimmed value is used both as the code
                    // field and as the name fallback below.
                    var kod = (k.Kod ?? string.Empty).Trim();
                    var ad = PatronDtoCevirici.BosaNull(k.Ad);
                    // Arguments are positional, so their order must match the PatronMasrafKalemi
                    // constructor. The name falls back to the code and then to "(adsız)". When
                    // BosaNull gives null for Ad and Kod is " 610 ", kod becomes "610" and the
                    // name is "610". When Kod is also null, the name is "(adsız)".
                    return new PatronMasrafKalemi(
                        k.FirmaKod ?? string.Empty,
                        kod,
                        ad ?? (kod.Length > 0 ? kod : "(adsız)"),
                        PatronDtoCevirici.BosaNull(k.GrupKod),
                        PatronDtoCevirici.BosaNull(k.GrupAd),
                        k.Tutar ?? 0,
                        k.Adet ?? 0,
                        k.Kirilimsiz ?? false);
                })
                .ToList(),
            AylikSeri: PatronDtoCevirici.Noktalar(dto?.AylikSeri),
            Doluluk: Doluluk(dto?.Doluluk),
            KalemlerKirpildi: dto?.KalemlerKirpildi ?? false,
            FirmaHatalari: PatronDtoCevirici.Hatalar(dto?.FirmaHatalari),
            GrupIciElenen: PatronDtoCevirici.GrupIci(dto?.GrupIciElenen));
    }

    /// <summary>Proje raporu yanıtının karşılığı.</summary>
    public static PatronProje AlanModeline(this PatronProjeDto dto)
    {
        // Unlike expense items, project Ad and Durum get no fallback and may stay null.
        // GrupIciGelir and GrupIciGider are passed through as received rather than being defaulted
        // to zero.
        return new PatronProje(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Baslangic: dto?.Baslangic ?? string.Empty,
            Bitis: dto?.Bitis ?? string.Empty,
            Projeler: (dto?.Projeler ?? new List<PatronProjeKalemiDto>())
                .Select(p => new PatronProjeKalemi(
                    p.FirmaKod ?? string.Empty,
                    (p.Kod ?? string.Empty).Trim(),
                    PatronDtoCevirici.BosaNull(p.Ad),
                    PatronDtoCevirici.BosaNull(p.Durum),
                    p.Gelir ?? 0,
                    p.Gider ?? 0,
                    p.Net ?? 0,
                    p.CariBakiye ?? 0,
                    p.StokHareketTutari ?? 0,
                    p.Kirilimsiz ?? false,
                    p.GrupIciGelir,
                    p.GrupIciGider))
                .ToList(),
            Doluluk: Doluluk(dto?.Doluluk),
            FirmaHatalari: PatronDtoCevirici.Hatalar(dto?.FirmaHatalari),
            GrupIciElenen: PatronDtoCevirici.GrupIci(dto?.GrupIciElenen));
    }

    /// <summary>Stok raporu yanıtının karşılığı. Kodsuz kalemler atlanır.</summary>
    public static PatronStok AlanModeline(this PatronStokDto dto)
    {
        // ToplamDeger and MaliyetKuru are copied without a default, so an absent value stays
        // absent instead of turning into zero. DegerDurumu maps the status string through the
        // switch below, so any other string becomes Bilinmiyor. Item rows whose code BosaNull
        // turns into null are dropped before construction, which is why x.Kod! is dereferenced in
        // the following Select.
        return new PatronStok(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Baslangic: dto?.Baslangic ?? string.Empty,
            Bitis: dto?.Bitis ?? string.Empty,
            Kirilim: (dto?.Kirilim ?? string.Empty).Trim(),
            ToplamMiktar: dto?.ToplamMiktar ?? 0,
            Birimler: (dto?.Birimler ?? new List<PatronStokBirimDto>())
                .Select(b => new PatronStokBirim(
                    (b.Birim ?? string.Empty).Trim(),
                    b.Miktar ?? 0,
                    b.KalemSayisi ?? 0))
                .ToList(),
            CokBirimli: dto?.CokBirimli ?? false,
            DegerDurumu: DegerDurumu(dto?.DegerDurumu),
            DegerAciklamasi: PatronDtoCevirici.BosaNull(dto?.DegerAciklamasi),
            ToplamDeger: dto?.ToplamDeger,
            MaliyetKuru: dto?.MaliyetKuru,
            MaliyetKuruTarihi: PatronDtoCevirici.BosaNull(dto?.MaliyetKuruTarihi),
            MaliyetliKalem: dto?.MaliyetliKalem ?? 0,
            MaliyetsizKalem: dto?.MaliyetsizKalem ?? 0,
            MaliyetKapsamOrani: dto?.MaliyetKapsamOrani ?? 0,
            ToplamCiro: dto?.ToplamCiro ?? 0,
            ToplamSatisMiktari: dto?.ToplamSatisMiktari ?? 0,
            Gruplar: (dto?.Gruplar ?? new List<PatronStokGrubuDto>())
                .Select(g =>
                {
                    var kod = (g.Kod ?? string.Empty).Trim();
                    var ad = PatronDtoCevirici.BosaNull(g.Ad);
                    // Groups fall back the same way as expense items, but to "(kırılım yok)". A
                    // group with no Ad and an empty Kod is shown as "(kırılım yok)", while Kod
                    // "A1" with no Ad is shown as "A1". Deger stays nullable, like the report
                    // totals.
                    return new PatronStokGrubu(
                        g.FirmaKod ?? string.Empty,
                        kod,
                        ad ?? (kod.Length > 0 ? kod : "(kırılım yok)"),
                        g.Miktar ?? 0,
                        g.Deger,
                        g.Ciro ?? 0,
                        g.SatisMiktari ?? 0,
                        g.KalemSayisi ?? 0,
                        g.Kirilimsiz ?? false);
                })
                .ToList(),
            GruplarKirpildi: dto?.GruplarKirpildi ?? false,
            Kalemler: (dto?.Kalemler ?? new List<PatronStokKalemiDto>())
                .Select(k => new
                {
                    Kod = PatronDtoCevirici.BosaNull(k.Kod),
                    Satir = k
                })
                .Where(x => x.Kod is not null)
                .Select(x => new PatronStokKalemi(
                    x.Satir.FirmaKod ?? string.Empty,
                    x.Kod!,
                    PatronDtoCevirici.BosaNull(x.Satir.Ad) ?? x.Kod!,
                    (x.Satir.GrupKod ?? string.Empty).Trim(),
                    (x.Satir.GrupAd ?? string.Empty).Trim(),
                    x.Satir.Miktar ?? 0,
                    (x.Satir.Birim ?? string.Empty).Trim(),
                    x.Satir.BirimMaliyet,
                    x.Satir.Deger,
                    x.Satir.Ciro ?? 0,
                    x.Satir.SatisMiktari ?? 0))
                .ToList(),
            KalemlerKirpildi: dto?.KalemlerKirpildi ?? false,
            AylikSeri: PatronDtoCevirici.Noktalar(dto?.AylikSeri),
            Doluluk: Doluluk(dto?.Doluluk),
            FirmaHatalari: PatronDtoCevirici.Hatalar(dto?.FirmaHatalari),
            GrupIciElenen: PatronDtoCevirici.GrupIci(dto?.GrupIciElenen));
    }

    /// <summary>Nakit akış raporu yanıtının karşılığı. Dönem kovaları ile aylık kovalar
    /// ayrı ayrı aktarılır.</summary>
    public static PatronNakitAkis AlanModeline(this PatronNakitAkisDto dto)
    {
        // Giris and Cikis both go through Yonu, and Kovalar and AyKovalari both go through the
        // Kovalar helper, so period and monthly buckets follow the same key and Net rules. For
        // items, Dahil treats a missing flag as true, so only an explicit false excludes a row. A
        // DovizCinsi of null or 0 becomes null. Notlar keeps only the entries that BosaNull leaves
        // as strings, via OfType<string>().
        return new PatronNakitAkis(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Baslangic: dto?.Baslangic ?? string.Empty,
            Bitis: dto?.Bitis ?? string.Empty,
            Kirilim: (dto?.Kirilim ?? string.Empty).Trim(),
            Giris: Yonu(dto?.Giris),
            Cikis: Yonu(dto?.Cikis),
            Kovalar: Kovalar(dto?.Kovalar),
            AyKovalari: Kovalar(dto?.AyKovalari),
            Kaynaklar: new List<PatronNakitKaynakToplami>(
                (dto?.Kaynaklar ?? new List<PatronNakitKaynakDto>())
                    .Select(k => new PatronNakitKaynakToplami(
                        Kaynagi(k.Kaynak),
                        (k.Kaynak ?? string.Empty).Trim(),
                        k.Giris ?? 0,
                        k.Cikis ?? 0,
                        k.Gecikmis ?? 0,
                        k.Adet ?? 0))),
            Kalemler: new List<PatronNakitKalemi>(
                (dto?.Kalemler ?? new List<PatronNakitKalemiDto>())
                    .Select(k => new PatronNakitKalemi(
                        FirmaKod: k.FirmaKod ?? string.Empty,
                        Kaynak: Kaynagi(k.Kaynak),
                        KaynakHam: (k.Kaynak ?? string.Empty).Trim(),
                        Giris: k.Giris ?? false,
                        Vade: k.Vade ?? string.Empty,
                        Tutar: k.Tutar ?? 0,
                        Kod: PatronDtoCevirici.BosaNull(k.Kod),
                        Ad: PatronDtoCevirici.BosaNull(k.Ad),
                        BelgeNo: PatronDtoCevirici.BosaNull(k.BelgeNo),
                        ProjeKod: PatronDtoCevirici.BosaNull(k.ProjeKod),
                        MerkezKod: PatronDtoCevirici.BosaNull(k.MerkezKod),
                        Gecikmis: k.Gecikmis ?? false,
                        Dahil: k.Dahil != false,
                        DovizCinsi: k.DovizCinsi is { } c and not 0 ? c : null))),
            KalemlerKirpildi: dto?.KalemlerKirpildi ?? false,
            AcilisBakiyesi: dto?.AcilisBakiyesi,
            EslemeKullaniliyor: dto?.EslemeKullaniliyor ?? false,
            KrediTaksitleriKapsamDisi: dto?.KrediTaksitleriKapsamDisi ?? false,
            ProjeKod: PatronDtoCevirici.BosaNull(dto?.ProjeKod),
            MerkezKod: PatronDtoCevirici.BosaNull(dto?.MerkezKod),
            Doluluk: Doluluk(dto?.Doluluk),
            Notlar: new List<string>((dto?.Notlar ?? new List<string>()).Select(PatronDtoCevirici.BosaNull).OfType<string>()),
            FirmaHatalari: PatronDtoCevirici.Hatalar(dto?.FirmaHatalari),
            GrupIciElenen: PatronDtoCevirici.GrupIci(dto?.GrupIciElenen))
        {
            // DovizliKrediTaksitleri is set in the object initializer rather than through the
            // constructor. OfType drops null list entries, and the Where drops rows whose
            // DovizCinsi is null or 0, so .Value below always has a value. A row with DovizCinsi 0
            // is left out entirely rather than kept under a zero currency.
            DovizliKrediTaksitleri = new List<PatronNakitDovizToplami>(
                (dto?.DovizliKrediTaksitleri ?? new List<PatronNakitDovizToplamiDto>())
                    .OfType<PatronNakitDovizToplamiDto>()
                    .Where(d => d.DovizCinsi is not null and not 0)
                    .Select(d => new PatronNakitDovizToplami(
                        d.DovizCinsi!.Value,
                        d.Toplam ?? 0,
                        d.Adet ?? 0,
                        PatronDtoCevirici.TutarAdet(d.Gecikmis),
                        PatronDtoCevirici.TutarAdet(d.EskiKapatilmamis),
                        PatronDtoCevirici.TutarAdet(d.Sonra)))),
        };
    }

    /// <summary>
    /// Builds the coverage rows used by all four reports. Alan and Not are trimmed to non-null
    /// strings, Etiket may be null, and Dolu and Toplam default to 0. Anlamli counts as true unless
    /// the DTO says false explicitly. For example, {Dolu: 3, Toplam: null, Anlamli: null} becomes
    /// Dolu 3, Toplam 0, Anlamli true.
    /// </summary>
    internal static IReadOnlyList<PatronKirilimDoluluk> Doluluk(List<PatronKirilimDolulukDto>? liste)
        => (liste ?? new List<PatronKirilimDolulukDto>())
            .Select(d => new PatronKirilimDoluluk(
                (d.Alan ?? string.Empty).Trim(),
                PatronDtoCevirici.BosaNull(d.Etiket),
                d.Dolu ?? 0,
                d.Toplam ?? 0,
                d.Anlamli != false,
                (d.Not ?? string.Empty).Trim()))
            .ToList();

    /// <summary>Değer durumu anahtarı → enum; tanınmayan anahtar Bilinmiyor olur.</summary>
    internal static PatronStokDegerDurumu DegerDurumu(string? deger) => deger switch
    {
        "hazir"   => PatronStokDegerDurumu.Hazir,
        "kismi"   => PatronStokDegerDurumu.Kismi,
        "veri_yok" => PatronStokDegerDurumu.VeriYok,
        _         => PatronStokDegerDurumu.Bilinmiyor,
    };

    /// <summary>Kaynak anahtarı → nakit kaynağı; tanınmayan anahtar Bilinmiyor olur.</summary>
    internal static PatronNakitKaynagi Kaynagi(string? anahtar) => anahtar switch
    {
        "cek_senet"   => PatronNakitKaynagi.CekSenet,
        "kredi_taksit" => PatronNakitKaynagi.KrediTaksit,
        "cari_vade"   => PatronNakitKaynagi.CariVade,
        _             => PatronNakitKaynagi.Bilinmiyor,
    };

    /// <summary>
    /// A missing direction maps to the shared PatronNakitYonu.Bos value instead of a freshly built
    /// zero instance. A present one defaults Toplam and Adet to 0 and hands its three sub-totals to
    /// PatronDtoCevirici.TutarAdet.
    /// </summary>
    private static PatronNakitYonu Yonu(PatronNakitYonuDto? dto)
        => dto is null
            ? PatronNakitYonu.Bos
            : new PatronNakitYonu(
                dto.Toplam ?? 0,
                dto.Adet ?? 0,
                PatronDtoCevirici.TutarAdet(dto.Gecikmis),
                PatronDtoCevirici.TutarAdet(dto.EskiKapatilmamis),
                PatronDtoCevirici.TutarAdet(dto.Sonra));

    /// <summary>
    /// Buckets whose Anahtar BosaNull makes null are discarded, which is why x.Anahtar! is
    /// dereferenced below. When Net is absent, it is recomputed from the defaulted sides: Giris
    /// 1200 with Cikis and Net both null gives Net 1200 - 0 = 1200. A Net sent in the DTO wins even
    /// if it differs from Giris - Cikis. IleriToplamaDahil defaults to false, and Kumulatif is
    /// passed through without a default.
    /// </summary>
    private static IReadOnlyList<PatronNakitKovasi> Kovalar(List<PatronNakitKovasiDto>? liste)
        => (liste ?? new List<PatronNakitKovasiDto>())
            .Select(k => new
            {
                Anahtar = PatronDtoCevirici.BosaNull(k.Anahtar),
                Satir = k,
            })
            .Where(x => x.Anahtar is not null)
            .Select(x => new PatronNakitKovasi(
                x.Anahtar!,
                x.Satir.Giris ?? 0,
                x.Satir.Cikis ?? 0,
                x.Satir.Net ?? ((x.Satir.Giris ?? 0) - (x.Satir.Cikis ?? 0)),
                x.Satir.GirisAdet ?? 0,
                x.Satir.CikisAdet ?? 0,
                x.Satir.IleriToplamaDahil ?? false,
                x.Satir.Kumulatif))
            .ToList();
}
