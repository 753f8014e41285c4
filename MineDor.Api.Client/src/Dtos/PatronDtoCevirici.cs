/*
 * Turns wire DTOs for dashboard panels into core model records through one AlanModeline extension
 * overload per DTO type. Every overload turns missing strings into empty text, missing numbers
 * into zero and missing flags into false. Optional text goes through BosaNull, which trims it and
 * turns blank text into null. Collections become lists, and in many of them an entry with no
 * usable code, key or label is dropped. Shared helpers (Hatalar, TutarAdet, GrupIci, Noktalar,
 * BosaNull and the enum switches) serve several panels, so changing one changes all of its
 * callers; no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MineDor.Core.Patron;
using Cekirdek = MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Wire DTO'larını pano panellerinin öz modeline çevirir. Eksik ya da boş alanlar boş metne,
/// sıfıra veya bilinmeyen değere düşer; çevirici saf ve durumsuzdur.
/// </summary>
public static class PatronDtoCevirici
{
    /// <summary>
    /// Maps the dashboard root. A null DTO gives the PatronPano.Bos sentinel instead of a built
    /// record.
    /// </summary>
    public static Cekirdek.PatronPano AlanModeline(this PatronPanoDto dto)
    {
        if (dto == null) return Cekirdek.PatronPano.Bos;

        // Firms are keyed by their trimmed code, and a firm whose code is null or blank is
        // dropped. The name falls back to the code. Example: Kod " 01 " with Ad "  " becomes
        // PatronFirma("01", "01").
        var firmalar = (dto.Firmalar ?? new List<PatronFirmaDto>())
            .Select(f => (Kod: BosaNull(f.Kod), Ad: f.Ad))
            .Where(f => f.Kod != null)
            .Select(f => new Cekirdek.PatronFirma(f.Kod!, BosaNull(f.Ad) ?? f.Kod!))
            .ToList();

        // Each summary goes through the nullable overload below, which also accepts null list
        // elements. That overload returns null for a panel with no key, and OfType removes those
        // nulls, so the list holds only mapped panels.
        var paneller = (dto.Paneller ?? new List<PatronPanelOzetDto>())
            .Select(AlanModeline)
            .OfType<Cekirdek.PatronPanel>()
            .ToList();

        // Firma passes through untrimmed, while HesaplanmaUtc is trimmed or becomes null.
        return new Cekirdek.PatronPano(
            Firma: dto.Firma ?? string.Empty,
            Konsolide: dto.Konsolide ?? false,
            Firmalar: firmalar,
            Paneller: paneller,
            HesaplanmaUtc: BosaNull(dto.HesaplanmaUtc));
    }

    /// <summary>
    /// Returns null when the DTO is null or its key is blank, so callers must filter the result, as
    /// the dashboard overload does with OfType.
    /// </summary>
    public static Cekirdek.PatronPanel? AlanModeline(this PatronPanelOzetDto? dto)
    {
        var anahtar = BosaNull(dto?.Anahtar);
        if (anahtar == null) return null;

        // Reaching this line means anahtar is non-null, which implies dto was not null. The title
        // falls back to the trimmed key.
        var ad = BosaNull(dto!.Baslik) ?? anahtar;
        Cekirdek.PatronPanelTuru tur = PanelTuru(dto.Tur);
        Cekirdek.PatronPanelDurumu durum = PanelDurumu(dto.Durum);
        // The direction is matched exactly, with no trimming or case folding: "Varlik" or "
        // varlik" gives null (unknown). This differs from the account panel, where any value other
        // than "borc" counts as an asset.
        bool? varlikMi = dto.Yon switch
        {
            "varlik" => true,
            "borc" => false,
            _ => null
        };

        // A metric whose label is null or blank is dropped. Its key stays untrimmed, a missing
        // amount becomes 0, and Adet passes on still nullable. Per-firm values are never filtered
        // and default to an empty code and a zero amount.
        var metrikler = (dto.Metrikler ?? new List<PatronMetrikDto>())
            .Select(m => (Etiket: BosaNull(m.Etiket), m))
            .Where(x => x.Etiket != null)
            .Select(x => new Cekirdek.PatronMetrik(
                x.m.Anahtar ?? string.Empty,
                x.Etiket!,
                x.m.Tutar ?? 0,
                x.m.Adet,
                BosaNull(x.m.AdetBirimi),
                Vurgusu(x.m.Vurgu),
                (x.m.FirmaDegerleri ?? new List<PatronFirmaDegeriDto>())
                    .Select(d => new Cekirdek.PatronFirmaDegeri(d.FirmaKod ?? string.Empty, d.Tutar ?? 0))
                    .ToList(),
                MetrikBirimi(x.m.Birim)))
            .ToList();

        // Numarası 1–6 aralığında olmayan ya da etiketsiz seri alanları panele alınmaz.
        var seriAlanlari = (dto.SeriAlanlari ?? new List<PatronSeriAlaniDto>())
            .Select(a => (Numara: a.Seri, Etiket: BosaNull(a.Etiket) ?? BosaNull(a.Anahtar), Ham: a))
            .Where(x => x.Numara is >= 1 and <= 6 && x.Etiket != null)
            .Select(x => new Cekirdek.PatronSeriAlani((x.Ham.Anahtar ?? string.Empty).Trim(), x.Etiket!, x.Numara!.Value))
            .ToList();

        // An unknown or missing series type maps to Cubuk through SeriTuru. Series points pass
        // through Noktalar without filtering.
        return new Cekirdek.PatronPanel(
            Anahtar: anahtar,
            Baslik: ad,
            Tur: tur,
            Durum: durum,
            Varlik: varlikMi,
            Aciklama: BosaNull(dto.Aciklama),
            Metrikler: metrikler,
            SeriBasligi: BosaNull(dto.SeriBasligi),
            SeriTuru: SeriTuru(dto.SeriTuru),
            Seri: Noktalar(dto.Seri),
            FirmaHatalari: Hatalar(dto.FirmaHatalari),
            SeriAlanlari: seriAlanlari);
    }

    /// <summary>
    /// Hesap panelini wire DTO'dan öz modele çevirir. Başlık boşsa anahtar kullanılır.
    /// </summary>
    public static Cekirdek.PatronHesapPaneli AlanModeline(this PatronHesapPaneliDto dto)
    {
        // A null DTO also gives true here, because null differs from "borc". So an empty panel
        // counts as an asset, while YonBelli below stays false.
        bool varlikMi = dto?.Yon != "borc"; // yalnız "borc" borç yönlüdür; tanınmayan yön varlık sayılır
        // Only Kod is trimmed here. FirmaKod and GrupKod are kept exactly as sent, and a missing
        // value becomes an empty string.
        var hesaplar = (dto?.Hesaplar ?? new List<PatronHesapDto>())
            .Select(h => (Kod: BosaNull(h.Kod), Ham: h))
            .Where(x => x.Kod != null) // kodu bilinmeyen kayıt panele sokulmaz
            .Select(x => new Cekirdek.PatronHesap(
                FirmaKod: x.Ham.FirmaKod ?? string.Empty,
                Kod: x.Kod!,
                Ad: BosaNull(x.Ham.Ad),
                GrupKod: x.Ham.GrupKod ?? string.Empty,
                Bakiye: x.Ham.Bakiye ?? 0,
                SonHareketTarihi: BosaNull(x.Ham.SonHareketTarihi)))
            .ToList();

        // Groups follow the same rule as accounts: a blank code drops the entry, and missing
        // balance and account count become 0.
        var gruplar = (dto?.Gruplar ?? new List<PatronHesapGrubuDto>())
            .Select(g => (Kod: BosaNull(g.Kod), Ham: g))
            .Where(x => x.Kod != null)
            .Select(x => new Cekirdek.PatronHesapGrubu(
                x.Kod!,
                BosaNull(x.Ham.Ad),
                x.Ham.Bakiye ?? 0,
                x.Ham.HesapSayisi ?? 0))
            .ToList();

        // Month rows are never dropped, even when Ay is missing. Net is taken as sent and is not
        // recomputed from Artis minus Azalis.
        var akis = (dto?.Akis ?? new List<PatronAkisAyiDto>())
            .Select(a => new Cekirdek.PatronAkisAyi(
                Ay: a.Ay ?? string.Empty,
                Artis: a.Artis ?? 0,
                Azalis: a.Azalis ?? 0,
                Net: a.Net ?? 0))
            .ToList();

        var hataliFirmalar = Hatalar(dto?.FirmaHatalari);

        // Anahtar is not trimmed. Baslik falls back to that raw key, so a blank title with key "x
        // " gives the title "x ". The unnamed argument after Toplam carries the trimmed
        // last-voucher date.
        var panel = new Cekirdek.PatronHesapPaneli(
            Anahtar: dto?.Anahtar ?? string.Empty,
            Baslik: BosaNull(dto?.Baslik) ?? dto?.Anahtar ?? string.Empty,
            Varlik: varlikMi,
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Toplam: dto?.Toplam ?? 0,
            BosaNull(dto?.MuhasebeSonFisTarihi),
            Hesaplar: hesaplar,
            Gruplar: gruplar,
            Akis: akis,
            FirmaHatalari: hataliFirmalar)
        {
            Kaynak = (dto?.Kaynak ?? string.Empty).Trim().ToLowerInvariant(),
            Onekler = (dto?.Onekler ?? new List<string>()).Select(BosaNull).OfType<string>().ToList(),

            // Son kayıt tarihi gelmezse muhasebenin son fiş tarihine düşülür; ikisi de yoksa boş kalır.
            SonKayitTarihi = BosaNull(dto?.SonKayitTarihi) ?? BosaNull(dto?.MuhasebeSonFisTarihi),
            YonBelli = dto?.Yon is "varlik" or "borc", // yön yalnız tanınan iki değerde belli sayılır
        };
        return panel;
    }

    /// <summary>
    /// Bir hesabın muhasebe hareketlerini öz modele çevirir; bakiyeler sunucudan geldiği gibi alınır.
    /// </summary>
    public static Cekirdek.PatronHesapHareketleri AlanModeline(this PatronHesapHareketleriDto dto)
    {
        bool varlikMi = dto?.Yon != "borc"; // yalnız "borc" borç yönlüdür; tanınmayan yön varlık sayılır
        // Every row is kept in the order sent, with no key filter. A missing date becomes an empty
        // string and missing amounts become 0.
        var satirlar = (dto?.Satirlar ?? new List<PatronHesapHareketiDto>())
            .Select(s => new Cekirdek.PatronHesapHareketi(
                Tarih: s.Tarih ?? string.Empty,
                YevmiyeNo: s.YevmiyeNo ?? 0,
                FisTuru: s.FisTuru ?? 0,
                Aciklama: BosaNull(s.Aciklama),
                BelgeNo: BosaNull(s.BelgeNo),
                Borc: s.Borc ?? 0,
                Alacak: s.Alacak ?? 0,
                Bakiye: s.Bakiye ?? 0))
            .ToList();

        // When Kirpildi is missing it defaults to false, so the list is treated as complete.
        return new Cekirdek.PatronHesapHareketleri(
            HesapKod: dto?.HesapKod ?? string.Empty,
            HesapAd: BosaNull(dto?.HesapAd),
            Varlik: varlikMi,
            Baslangic: dto?.Baslangic ?? string.Empty,
            Bitis: dto?.Bitis ?? string.Empty,
            Devir: dto?.Devir ?? 0,
            KapanisBakiyesi: dto?.KapanisBakiyesi ?? 0,
            Satirlar: satirlar,
            Kirpildi: dto?.Kirpildi ?? false);
    }

    /// <summary>
    /// Both collection and payment directions go through Yonu, so a missing side becomes the Bos
    /// sentinel, never null. GrupIciElenen, by contrast, can be null.
    /// </summary>
    public static Cekirdek.PatronCekSenet AlanModeline(this PatronCekSenetDto dto)
    {
        return new Cekirdek.PatronCekSenet(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Tahsil: Yonu(dto?.Tahsil),
            Odeme: Yonu(dto?.Odeme),
            Sorunlu: TutarAdet(dto?.Sorunlu),
            CiroRiski: TutarAdet(dto?.CiroRiski),
            GecikmisPencereGun: dto?.GecikmisPencereGun ?? 0,
            FirmaHatalari: Hatalar(dto?.FirmaHatalari),
            GrupIciElenen: GrupIci(dto?.GrupIciElenen));
    }

    /// <summary>
    /// Maps one direction (collection or payment) of the cheque/note panel. Month buckets and items
    /// are kept without filtering.
    /// </summary>
    private static Cekirdek.PatronCekSenetYonu Yonu(PatronCekSenetYonuDto? dto)
    {
        if (dto == null) return Cekirdek.PatronCekSenetYonu.Bos;
        return new Cekirdek.PatronCekSenetYonu(
            Toplam: dto.Toplam ?? 0,
            Adet: dto.Adet ?? 0,
            Gecikmis: TutarAdet(dto.Gecikmis),
            EskiKapatilmamis: TutarAdet(dto.EskiKapatilmamis),
            Kovalar: (dto.Kovalar ?? new List<PatronVadeKovasiDto>())
                .Select(k => new Cekirdek.PatronVadeKovasi(
                    Ay: k.Ay ?? string.Empty,
                    Tutar: k.Tutar ?? 0,
                    Adet: k.Adet ?? 0,
                    CekTutar: k.CekTutar ?? 0,
                    SenetTutar: k.SenetTutar ?? 0))
                .ToList(),
            Kalemler: (dto.Kalemler ?? new List<PatronCekSenetKalemiDto>())
                .Select(k => new Cekirdek.PatronCekSenetKalemi(
                    FirmaKod: k.FirmaKod ?? string.Empty,
                    Cek: k.Tur != "senet", // "cek" ya da tanınmayan tür çek sayılır
                    Konum: k.Konum ?? 0,
                    BelgeNo: BosaNull(k.BelgeNo),
                    Borclu: BosaNull(k.Borclu),
                    CariKod: BosaNull(k.CariKod),
                    CariAd: BosaNull(k.CariAd),
                    HesapKod: BosaNull(k.HesapKod),
                    HesapAd: BosaNull(k.HesapAd),
                    Vade: k.Vade ?? string.Empty,
                    Tutar: k.Tutar ?? 0,
                    Gecikmis: k.Gecikmis ?? false)
                {
                    // Sunucunun gönderdiği tür metni de olduğu gibi taşınır
                    TurHam = (k.Tur ?? string.Empty).Trim()
                })
                .ToList(),
            KalemlerKirpildi: dto.KalemlerKirpildi ?? false);
    }

    /// <summary>
    /// Shared by the largest-debtors and largest-creditors lists. A row with a blank code is
    /// dropped, and FirmaKod is kept untrimmed.
    /// </summary>
    private static List<Cekirdek.PatronCariSatiri> CariSatirlari(List<PatronCariSatiriDto>? liste)
        => (liste ?? new List<PatronCariSatiriDto>())
            .Select(c => (Kod: BosaNull(c.Kod), c))
            .Where(x => x.Kod != null)
            .Select(x => new Cekirdek.PatronCariSatiri(
                x.c.FirmaKod ?? string.Empty,
                x.Kod!,
                BosaNull(x.c.Unvan),
                x.c.Bakiye ?? 0))
            .ToList();

    /// <summary>
    /// No point is dropped. The second and third values stay nullable so a missing value is not
    /// shown as zero.
    /// </summary>
    internal static List<Cekirdek.PatronSeriNoktasi> Noktalar(List<PatronSeriNoktasiDto>? liste)
        => (liste ?? new List<PatronSeriNoktasiDto>())
            .Select(s => new Cekirdek.PatronSeriNoktasi(
                s.Etiket ?? string.Empty,
                s.Deger ?? 0,
                s.IkinciDeger,
                s.UcuncuDeger))
            .ToList();

    /// <summary>
    /// Verisi alınamayan firmaların hata satırlarını öz modele çevirir.
    /// </summary>
    internal static List<Cekirdek.PatronFirmaHatasi> Hatalar(List<PatronFirmaHatasiDto>? liste)
        => (liste ?? new List<PatronFirmaHatasiDto>())
            .Select(h => new Cekirdek.PatronFirmaHatasi(h.FirmaKod ?? string.Empty, h.Mesaj ?? string.Empty))
            .ToList();

    /// <summary>
    /// A missing amount/count pair gives the shared Bos sentinel, so callers never receive null
    /// here.
    /// </summary>
    internal static Cekirdek.PatronTutarAdet TutarAdet(PatronTutarAdetDto? dto)
        => dto == null ? Cekirdek.PatronTutarAdet.Bos
            : new Cekirdek.PatronTutarAdet(dto.Tutar ?? 0, dto.Adet ?? 0);

    /// <summary>
    /// Grup içi elenen kalemleri öz modele çevirir; kayıt gelmezse null döner.
    /// </summary>
    internal static Cekirdek.PatronGrupIci? GrupIci(PatronGrupIciDto? dto)
    {
        // Unlike TutarAdet, absence is kept as null so the model can tell "nothing eliminated"
        // from "not reported".
        if (dto == null) return null;
        // OfType drops null elements before mapping. An item's label falls back to its key, items
        // with neither are dropped, and rows need a non-blank code. Fark passes through unchanged.
        return new Cekirdek.PatronGrupIci(
            Onekler: (dto.Onekler ?? new List<string>()).Select(BosaNull).OfType<string>().ToList(),
            Kalemler: (dto.Kalemler ?? new List<PatronGrupIciKalemiDto>())
                .OfType<PatronGrupIciKalemiDto>()
                .Select(k => (Etiket: BosaNull(k.Etiket) ?? BosaNull(k.Anahtar), k))
                .Where(x => x.Etiket != null)
                .Select(x => new Cekirdek.PatronGrupIciKalemi(
                    (x.k.Anahtar ?? string.Empty).Trim(),
                    x.Etiket!,
                    x.k.Tutar ?? 0,
                    x.k.Adet ?? 0))
                .ToList(),
            Satirlar: (dto.Satirlar ?? new List<PatronGrupIciSatiriDto>())
                .OfType<PatronGrupIciSatiriDto>()
                .Select(s => (Kod: BosaNull(s.Kod), s))
                .Where(x => x.Kod != null)
                .Select(x => new Cekirdek.PatronGrupIciSatiri(
                    (x.s.FirmaKod ?? string.Empty).Trim(),
                    x.Kod!,
                    BosaNull(x.s.Unvan),
                    x.s.Tutar ?? 0))
                .ToList(),
            Fark: dto.Fark,
            Notlar: (dto.Notlar ?? new List<string>()).Select(BosaNull).OfType<string>().ToList());
    }

    /// <summary>
    /// A missing totals block gives the Bos sentinel. Each missing component (installment,
    /// principal, interest, BSMV, KKDF) otherwise becomes 0.
    /// </summary>
    private static Cekirdek.PatronKrediTaksitToplami TaksitToplami(PatronKrediTaksitToplamDto? dto)
        => dto == null ? Cekirdek.PatronKrediTaksitToplami.Bos
            : new Cekirdek.PatronKrediTaksitToplami(
                dto.Taksit ?? 0,
                dto.Anapara ?? 0,
                dto.Faiz ?? 0,
                dto.Bsmv ?? 0,
                dto.Kkdf ?? 0);

    public static Cekirdek.PatronKrediSozlesmeleri AlanModeline(this PatronKrediSozlesmeleriDto dto)
    {
        // A contract with a blank code is dropped. The bank name falls back to the bank code. A
        // currency code of 0 becomes null, while any other value passes through, so 0 and a
        // missing code mean the same thing.
        var sozlesmeler = (dto?.Sozlesmeler ?? new List<PatronKrediSozlesmesiDto>())
            .Select(s => (Kod: BosaNull(s.Kod), s))
            .Where(x => x.Kod != null)
            .Select(x => new Cekirdek.PatronKrediSozlesmesi(
                FirmaKod: x.s.FirmaKod ?? string.Empty,
                Kod: x.Kod!,
                Aciklama: BosaNull(x.s.Aciklama),
                BankaAd: BosaNull(x.s.BankaAd) ?? BosaNull(x.s.BankaKod),
                KullanimTarihi: BosaNull(x.s.KullanimTarihi),
                KrediTutari: x.s.KrediTutari ?? 0,
                TaksitSayisi: x.s.TaksitSayisi ?? 0,
                OdenenTaksit: x.s.OdenenTaksit ?? 0,
                KalanAnapara: x.s.KalanAnapara ?? 0,
                SonrakiVade: BosaNull(x.s.SonrakiVade),
                SonrakiTaksit: x.s.SonrakiTaksit,
                // Eski sunucular bayrağı göndermez: sonraki taksit tahmini sayılmaz
                SonrakiTahmini: x.s.SonrakiTahmini ?? false,
                // Eski sunucular alanı göndermez: plan eksik sayılmaz
                PlanEksik: x.s.PlanEksik ?? false,
                DovizCinsi: x.s.DovizCinsi is { } doviz and not 0 ? doviz : null))
            .ToList();

        // Installment-month rows are never filtered. Planned and estimated amounts each default to
        // 0.
        var takvim = (dto?.Takvim ?? new List<PatronTaksitAyiDto>())
            .Select(t => new Cekirdek.PatronTaksitAyi(t.Ay ?? string.Empty, t.Planlanan ?? 0, t.Tahmini ?? 0, t.Adet ?? 0))
            .ToList();

        return new Cekirdek.PatronKrediSozlesmeleri(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            KalanAnapara: dto?.KalanAnapara ?? 0,
            AktifSozlesme: dto?.AktifSozlesme ?? 0,
            Sozlesmeler: sozlesmeler,
            Takvim: takvim,
            KayitsizGecmisTaksit: TutarAdet(dto?.KayitsizGecmisTaksit),
            PlaniEksikSozlesme: dto?.PlaniEksikSozlesme ?? 0,
            VadesiBitmisAcikSozlesme: TutarAdet(dto?.VadesiBitmisAcikSozlesme),
            GecikmisPencereGun: dto?.GecikmisPencereGun ?? 0,
            FirmaHatalari: Hatalar(dto?.FirmaHatalari))
        {
            DovizliToplamlar = (dto?.DovizliToplamlar ?? new List<PatronKrediDovizToplamiDto>())
                .OfType<PatronKrediDovizToplamiDto>()
                .Where(d => d.DovizCinsi is { } doviz and not 0)
                .Select(d => new Cekirdek.PatronKrediDovizToplami(
                    (int)d.DovizCinsi!,
                    d.Kalan ?? 0,
                    d.Adet ?? 0,
                    TutarAdet(d.KayitsizGecmisTaksit),
                    TutarAdet(d.VadesiBitmisAcikSozlesme)))
                .ToList()
        };
    }

    /// <summary>
    /// Null installment entries are removed by OfType. The status text is resolved by
    /// PatronKrediTaksitKurallari.DurumCoz, and KalanAnapara stays nullable.
    /// </summary>
    public static Cekirdek.PatronKrediTaksitTablosu AlanModeline(this PatronKrediTaksitTablosuDto dto)
    {
        var taksitler = (dto?.Taksitler ?? new List<PatronKrediTaksitDto?>())
            .OfType<PatronKrediTaksitDto>()
            .Select(t => new Cekirdek.PatronKrediTaksiti(
                TaksitNo: t.TaksitNo ?? 0,
                Vade: BosaNull(t.Vade),
                Taksit: t.Taksit ?? 0,
                Anapara: t.Anapara ?? 0,
                Faiz: t.Faiz ?? 0,
                Bsmv: t.Bsmv ?? 0,
                Kkdf: t.Kkdf ?? 0,
                KalanAnapara: t.KalanAnapara,
                OdenenAnapara: t.OdenenAnapara ?? 0,
                Durum: PatronKrediTaksitKurallari.DurumCoz(t.Durum),
                BosaNull(t.OdemeEvrakNo)))
            .ToList();

        // Notes are trimmed, and null or blank ones are removed.
        var notlar = (dto?.Notlar ?? new List<string?>()).Select(BosaNull).OfType<string>().ToList();

        // Firma and Kod are trimmed here, unlike most other panels. A blank type falls back to
        // "kredi", and a currency code of 0 becomes null as in the contract list.
        return new Cekirdek.PatronKrediTaksitTablosu(
            Firma: (dto?.Firma ?? string.Empty).Trim(),
            Tur: BosaNull(dto?.Tur) ?? "kredi",
            Kod: (dto?.Kod ?? string.Empty).Trim(),
            Aciklama: BosaNull(dto?.Aciklama),
            BankaKod: BosaNull(dto?.BankaKod),
            BankaAd: BosaNull(dto?.BankaAd),
            DovizCinsi: dto?.DovizCinsi is { } doviz and not 0 ? doviz : null,
            KullanimTarihi: BosaNull(dto?.KullanimTarihi),
            KapanisTarihi: BosaNull(dto?.KapanisTarihi),
            KrediTutari: dto?.KrediTutari ?? 0,
            TaksitSayisi: dto?.TaksitSayisi ?? 0,
            // Eski sunucular bu alanları göndermez: varsayılan değer okumayı düşürmez
            PlanSatiri: dto?.PlanSatiri ?? 0,
            PlanEksik: dto?.PlanEksik ?? false,
            FaizOrani: dto?.FaizOrani,
            KalanAnapara: dto?.KalanAnapara ?? 0,
            OdenenTaksit: dto?.OdenenTaksit ?? 0,
            GecikmisTaksit: dto?.GecikmisTaksit ?? 0,
            SonrakiVade: BosaNull(dto?.SonrakiVade),
            SonrakiTaksit: dto?.SonrakiTaksit,
            Toplam: TaksitToplami(dto?.Toplam),
            Kalan: TaksitToplami(dto?.Kalan),
            Taksitler: taksitler,
            Notlar: notlar);
    }
    /// <summary>
    /// Maps the receivables/payables panel. Both top lists share CariSatirlari, and the
    /// group-elimination block can be null.
    /// </summary>
    public static Cekirdek.PatronCari AlanModeline(this PatronCariDto dto)
    {
        return new Cekirdek.PatronCari(
            Firma: dto?.Firma ?? string.Empty,
            Konsolide: dto?.Konsolide ?? false,
            Alacagimiz: dto?.Alacagimiz ?? 0,
            BorcluSayisi: dto?.BorcluSayisi ?? 0,
            Borcumuz: dto?.Borcumuz ?? 0,
            AlacakliSayisi: dto?.AlacakliSayisi ?? 0,
            EnBuyukBorclular: CariSatirlari(dto?.EnBuyukBorclular),
            EnBuyukAlacaklilar: CariSatirlari(dto?.EnBuyukAlacaklilar),
            FirmaHatalari: Hatalar(dto?.FirmaHatalari),
            GrupIciElenen: GrupIci(dto?.GrupIciElenen));
    }

    /// <summary>
    /// Veri durumu wire DTO'sunu firma bazlı modele eşler. Ad boşsa kod kullanılır; hata mesajı
    /// boşsa null bırakılır.
    /// </summary>
    public static IReadOnlyList<Cekirdek.PatronFirmaVeriDurumu> AlanModeline(this PatronVeriDurumuDto dto)
        => (dto?.Firmalar ?? new List<PatronFirmaVeriDurumuDto>())
            .Select(f => new Cekirdek.PatronFirmaVeriDurumu(
                FirmaKod: f.FirmaKod ?? string.Empty,
                FirmaAd: BosaNull(f.FirmaAd) ?? f.FirmaKod ?? string.Empty,
                Hata: BosaNull(f.Hata),
                MuhasebeSonFisTarihi: BosaNull(f.MuhasebeSonFisTarihi),
                CariHareket12Ay: f.CariHareket12Ay ?? 0,
                ProjeKodluHareket12Ay: f.ProjeKodluHareket12Ay ?? 0,
                SrmKodluHareket12Ay: f.SrmKodluHareket12Ay ?? 0,
                KrediSozlesmesi: f.KrediSozlesmesi ?? 0,
                FirmaKrediKarti: f.FirmaKrediKarti ?? 0,
                AcikCekSenet: f.AcikCekSenet ?? 0,
                MasrafKarti: f.MasrafKarti ?? 0,
                Proje: f.Proje ?? 0,
                HesapPanelleri: (f.HesapPanelleri ?? new List<PatronHesapPaneliDurumuDto>())
                    .Select(p => new Cekirdek.PatronHesapPaneliDurumu(
                        Anahtar: p.Anahtar ?? string.Empty,
                        Baslik: BosaNull(p.Baslik) ?? p.Anahtar ?? string.Empty,
                        HesapSayisi: p.HesapSayisi ?? 0,
                        Bakiye: p.Bakiye ?? 0,
                        SonHareketTarihi: BosaNull(p.SonHareketTarihi),
                        TicariBakiye: p.TicariBakiye))
                    .ToList(),
                Notlar: (f.Notlar ?? new List<string?>()).Select(BosaNull).OfType<string>().ToList())
                {
                    // sunucu bu alanları göndermezse 0 kalır
                    MuhasebeSatir12Ay = f.MuhasebeSatir12Ay ?? 0,
                    DovizliHareket12Ay = f.DovizliHareket12Ay ?? 0,
                    KrediTaksitPlaniSatiri = f.KrediTaksitPlaniSatiri ?? 0,
                    GrupKodluMasrafKarti = f.GrupKodluMasrafKarti ?? 0
                })
            .ToList();

    #region Yardımcılar

    /// <summary>
    /// Matching is exact and case-sensitive, so "Hesap" or a value with spaces maps to Bilinmiyor.
    /// </summary>
    private static Cekirdek.PatronPanelTuru PanelTuru(string? anahtar) => anahtar switch
    {
        "hesap" => Cekirdek.PatronPanelTuru.Hesap,
        "cek_senet" => Cekirdek.PatronPanelTuru.CekSenet,
        "kredi_sozlesmeleri" => Cekirdek.PatronPanelTuru.Kredi,
        "cari" => Cekirdek.PatronPanelTuru.Cari,
        "masraf" => Cekirdek.PatronPanelTuru.Masraf,
        "proje" => Cekirdek.PatronPanelTuru.Proje,
        "stok" => Cekirdek.PatronPanelTuru.Stok,
        "nakit_akis" => Cekirdek.PatronPanelTuru.NakitAkis,
        _ => Cekirdek.PatronPanelTuru.Bilinmiyor
    };

    /// <summary>
    /// Any value other than the two known ones, null included, gives Bilinmiyor.
    /// </summary>
    private static Cekirdek.PatronPanelDurumu PanelDurumu(string? deger) => deger switch
    {
        "hazir" => Cekirdek.PatronPanelDurumu.Hazir,
        "veri_yok" => Cekirdek.PatronPanelDurumu.VeriYok,
        _ => Cekirdek.PatronPanelDurumu.Bilinmiyor
    };

    /// <summary>
    /// An unknown or missing emphasis falls back to Normal.
    /// </summary>
    private static Cekirdek.PatronVurgu Vurgusu(string? deger) => deger switch
    {
        "olumlu" => Cekirdek.PatronVurgu.Olumlu,
        "olumsuz" => Cekirdek.PatronVurgu.Olumsuz,
        "uyari" => Cekirdek.PatronVurgu.Uyari,
        _ => Cekirdek.PatronVurgu.Normal
    };

    /// <summary>
    /// An unknown or missing series type is drawn as Cubuk, the plain bar form.
    /// </summary>
    internal static Cekirdek.PatronSeriTuru SeriTuru(string? deger) => deger switch
    {
        "cift_yonlu" => Cekirdek.PatronSeriTuru.CiftYonlu,
        "yigin" => Cekirdek.PatronSeriTuru.Yigin,
        "uclu" => Cekirdek.PatronSeriTuru.Uclu,
        _ => Cekirdek.PatronSeriTuru.Cubuk
    };

    /// <summary>
    /// Gönderilmeyen ya da boş birim Para sayılır: mevcut API'ler alanı hiç göndermez.
    /// Tanınmayan birim oran sayılır.
    /// </summary>
    internal static Cekirdek.PatronMetrikBirimi MetrikBirimi(string? deger) => deger?.Trim().ToLowerInvariant() switch
    {
        null or "" or "para" => Cekirdek.PatronMetrikBirimi.Para,
        "adet" => Cekirdek.PatronMetrikBirimi.Adet,
        _ => Cekirdek.PatronMetrikBirimi.Orani
    };

    /// <summary>Boş ya da yalnız boşluktan oluşan metin alan yok sayılır.</summary>
    internal static string? BosaNull(string? ham)
    {
        // Example: "  abc " gives "abc", "   " gives null, and null gives null. So every caller
        // can use ?? to fall back to another field.
        var metin = ham?.Trim();
        return string.IsNullOrEmpty(metin) ? null : metin;
    }

    #endregion
}
