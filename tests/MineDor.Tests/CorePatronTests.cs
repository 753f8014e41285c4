/*
 * Unit tests for the Patron rules: loan installment status parsing, filtering and texts, payment
 * code round trips, the payment plan state grouped into past and month buckets with type and
 * company filters, the payment entry form's validation, report period ranges and dashboard card
 * looks. Taksit and Tablo build minimal loan records, so each test varies only the fields it
 * checks. The payment tests drive PatronOdemelerDurumu and PatronOdemeFormDurumu through
 * SahteOdemePlani, which records adds and removals in memory. A clock fixed at 10 March 2025 keeps
 * the month grouping independent of the run date.
 */
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Patron kuralları (004): kredi taksitleri, ödeme kodları, ödeme planı ve formu, dönemler, pano.
/// </summary>
public sealed class CorePatronTests
{
    /// <summary>
    /// Builds an installment with a fixed date and fixed amounts; only the number and status change
    /// between calls.
    /// </summary>
    private static PatronKrediTaksiti Taksit(int no, PatronTaksitDurumu durum) =>
        new(no, "2025-01-15", 100, 80, 20, 0, 0, null, 0, durum, null);

    /// <summary>
    /// Builds a loan table from the installment count, plan row count, missing-plan flag and
    /// remaining principal; every other argument is a fixed value.
    /// </summary>
    private static PatronKrediTaksitTablosu Tablo(int taksitSayisi, int planSatiri, bool planEksik, double kalanAnapara,
        params PatronKrediTaksiti[] taksitler) =>
        new("F", "", "K1", "", "", "", null, "", "", 1000, taksitSayisi, planSatiri, planEksik, null, kalanAnapara,
            0, 0, null, null, new PatronKrediTaksitToplami(), new PatronKrediTaksitToplami(), taksitler, []);

    [Fact]
    public void Kredi_taksit_durumu_cozulur_kalanlar_kismiyi_tutar()
    {
        // Parsing tolerates surrounding spaces and upper case, and an unknown code maps to
        // Bilinmiyor instead of failing.
        Assert.Equal(PatronTaksitDurumu.Odendi, PatronKrediTaksitKurallari.DurumCoz(" ODENDI "));
        Assert.Equal(PatronTaksitDurumu.Bilinmiyor, PatronKrediTaksitKurallari.DurumCoz("planli"));

        var taksitler = new[] { Taksit(1, PatronTaksitDurumu.Odendi), Taksit(2, PatronTaksitDurumu.Kismi), Taksit(3, PatronTaksitDurumu.Bekliyor) };
        // Kalanlar keeps the Kismi and Bekliyor installments and drops the Odendi one, so from
        // numbers 1, 2 and 3 only 2 and 3 remain; the label counts those same two.
        Assert.Equal(new[] { 2, 3 }, PatronKrediTaksitKurallari.TaksitleriSuz(taksitler, TaksitSuzgeci.Kalanlar).Select(t => t.TaksitNo));
        Assert.Equal("Kalanlar (2)", PatronKrediTaksitKurallari.SuzgecEtiketi(TaksitSuzgeci.Kalanlar, taksitler));
        Assert.Equal(PatronVurgu.Olumsuz, PatronKrediTaksitKurallari.DurumCipi(PatronTaksitDurumu.Gecikmis).Vurgu);
    }

    [Fact]
    public void Kredi_metinleri_doviz_faiz_ve_bos_plan()
    {
        // A tiny negative rate rounds to zero and prints with no minus sign.
        Assert.Equal("%0", PatronKrediTaksitKurallari.FaizOraniMetni(-0.0000001));
        // Currency code 0 gives no label, while a code such as 9 is shown after the word 'Döviz'.
        Assert.Null(PatronKrediTaksitKurallari.DovizEtiketi(0));
        Assert.Equal("Döviz 9", PatronKrediTaksitKurallari.DovizEtiketi(9));

        // A 24-installment contract has no plan rows, is flagged as missing and has 18 paid
        // installments; 24 - 18 = 6 are not in the plan, and the Kalanlar empty text reports that
        // count.
        var eksik = Tablo(24, 0, true, 0, Enumerable.Range(1, 18).Select(i => Taksit(i, PatronTaksitDurumu.Odendi)).ToArray());
        Assert.StartsWith("Plandaki taksitlerin hepsi ödenmiş; sözleşmenin 6 taksiti", PatronKrediTaksitKurallari.BosMetni(eksik, TaksitSuzgeci.Kalanlar));
        // With the Tumu filter the paid rows are listed, so there is no empty text.
        Assert.Null(PatronKrediTaksitKurallari.BosMetni(eksik, TaksitSuzgeci.Tumu));
        // 13 paid installments out of 12 give a progress of 1 here, not 13/12.
        Assert.Equal(1, PatronKrediTaksitKurallari.TaksitIlerlemesi(Tablo(12, 12, false, 0) with { OdenenTaksit = 13 }));
    }

    [Theory]
    [InlineData(" DBS ", OdemeEvrakTuru.Dbs)]
    [InlineData("yapilandirma", OdemeEvrakTuru.Yapilandirma)]
    [InlineData("bilinmez", OdemeEvrakTuru.Diger)]
    [InlineData(null, OdemeEvrakTuru.Diger)]
    public void Odeme_evrak_kodu_gidis_donus_tutarli(string? ham, OdemeEvrakTuru beklenen)
    {
        // Round trip: resolving the code of a resolved type gives the same type back, including
        // Diger for null and unknown input.
        var tur = PatronOdemeKodlari.EvrakTuruCozumle(ham);
        Assert.Equal(beklenen, tur);
        Assert.Equal(tur, PatronOdemeKodlari.EvrakTuruCozumle(tur.Kod()));
    }

    [Fact]
    public void Odeme_kaynagi_ve_cikarma_kodlari()
    {
        // Source parsing ignores surrounding spaces and the case of an underscored code.
        Assert.Equal(OdemeKaynagi.MikroKredi, PatronOdemeKodlari.KaynakCozumle(" Mikro_Kredi "));
        Assert.True(PatronOdemeKodlari.MikroMu(OdemeKaynagi.MikroCek));
        // Bilinmiyor has an empty code.
        Assert.Equal(string.Empty, PatronOdemeKodlari.Kod(OdemeKaynagi.Bilinmiyor));
        // The 'IPTAL' removal status carries the wrong-record label.
        Assert.Equal("Yanlış kayıt", PatronOdemeKodlari.Etiket(PatronOdemeKodlari.CikarmaDurumuCozumle("IPTAL")));
    }

    /// <summary>
    /// In-memory repository: returns the given plan, records each added payment and each removal
    /// request, and answers every add with the plan's first item.
    /// </summary>
    private sealed class SahteOdemePlani(PatronOdemeler veri) : IOdemePlaniRepository
    {
        public List<YeniOdeme> Eklenen { get; } = [];
        public List<(string, OdemeCikarmaDurumu)> Cikarilan { get; } = [];
        public Task<bool> ErisimAsync(CancellationToken ct = default) => Task.FromResult(true);
        public Task<PatronOdemeler> OdemelerAsync(bool yenile = false, CancellationToken ct = default) => Task.FromResult(veri);
        public Task<PatronOdemeKalemi> EkleAsync(YeniOdeme odeme, CancellationToken ct = default)
        {
            Eklenen.Add(odeme);
            return Task.FromResult(veri.Kalemler[0]);
        }
        public Task CikarAsync(string anahtar, OdemeCikarmaDurumu durum, CancellationToken ct = default)
        {
            Cikarilan.Add((anahtar, durum));
            return Task.CompletedTask;
        }
        public Task GeriAlAsync(int id, CancellationToken ct = default) => Task.CompletedTask;
        public Task<IReadOnlyList<PatronCikarilanOdeme>> CikarilanlarAsync(int gun = 30, CancellationToken ct = default) =>
            Task.FromResult<IReadOnlyList<PatronCikarilanOdeme>>([]);
    }

    /// <summary>
    /// Builds a plan item from a key, due date, document type and amount; currency defaults to
    /// none, source to Tablo and company to a fixed name.
    /// </summary>
    private static PatronOdemeKalemi Kalem(string anahtar, string vade, OdemeEvrakTuru tur, double tutar,
        string? doviz = null, OdemeKaynagi kaynak = OdemeKaynagi.Tablo, string firma = "ACME") =>
        new(anahtar, kaynak, null, vade, "Alacaklı", tur, tutar, doviz, "", "", firma, "", false);

    /// <summary>
    /// Plan snapshot dated 10 March 2025 with the given items and empty suggestions.
    /// </summary>
    private static PatronOdemeler Plan(params PatronOdemeKalemi[] kalemler) =>
        new("2025-03-10", true, kalemler, [], null, PatronOdemeOnerileri.Bos);

    [Fact]
    public async Task Odeme_plani_gecmisi_ve_aylari_gruplar_turu_suzer()
    {
        // Item a is due before the clock date, b later in March, and c and d in April; d is in USD
        // and c comes from a Mikro source.
        var plan = Plan(
            Kalem("a", "2025-03-01", OdemeEvrakTuru.Cek, 100),
            Kalem("b", "2025-03-20", OdemeEvrakTuru.Taksit, 50),
            Kalem("c", "2025-04-05", OdemeEvrakTuru.Nakit, 30, kaynak: OdemeKaynagi.MikroCek, firma: "Beta"),
            Kalem("d", "2025-04-06", OdemeEvrakTuru.Senet, 10, doviz: "USD"));
        // The fixed 10 March 2025 clock decides which items count as past and which month each
        // item falls in.
        using var durum = new PatronOdemelerDurumu(new SahteOdemePlani(plan), () => new DateOnly(2025, 3, 10));
        await durum.YukleAsync();

        var g = durum.Gorunum!;
        // The past-due item gets its own 'gecmis' group ahead of the month groups.
        Assert.Equal(new[] { "gecmis", "2025-03", "2025-04" }, g.Aylar.Select(a => a.Anahtar));
        // The summary lines up with the items: 100 is item a, 50 is item b, and 180 is 100 + 50 +
        // 30, with the USD item d left out of the TL sum.
        Assert.Equal(new OdemeOzeti(1, 100, 50, 180, 1), g.Ozet);
        // In the April group, item c, a Nakit of 30, lands in the DigerTl total.
        Assert.Equal(30, g.Aylar[2].DigerTl);
        // The past group starts open, and a future month starts closed.
        Assert.True(durum.AyAcik("gecmis"));
        Assert.False(durum.AyAcik("2025-04"));

        // CekSenet keeps a (Cek) and d (Senet) across groups; adding the Mikro company filter then
        // leaves nothing, because c, the only Mikro item, is Nakit.
        durum.TurSec(OdemeTurSuzgeci.CekSenet);
        Assert.Equal(new[] { "a", "d" }, durum.Gorunum!.Gorunen.Select(k => k.Anahtar));
        durum.FirmaSec(OdemeFirmaSuzgeci.Mikro);
        Assert.Empty(durum.Gorunum!.Gorunen);
    }

    [Fact]
    public async Task Odeme_cikarma_hicbiri_ile_istek_gondermez()
    {
        var depo = new SahteOdemePlani(Plan(Kalem("a", "2025-03-01", OdemeEvrakTuru.Cek, 100)));
        using var durum = new PatronOdemelerDurumu(depo, () => new DateOnly(2025, 3, 10));
        await durum.YukleAsync();

        // Hicbiri means no removal, so no request reaches the repository.
        await durum.CikarAsync(durum.Veri!.Kalemler[0], OdemeCikarmaDurumu.Hicbiri);
        Assert.Empty(depo.Cikarilan);
        await durum.CikarAsync(durum.Veri!.Kalemler[0], OdemeCikarmaDurumu.Odendi);
        Assert.Equal(("a", OdemeCikarmaDurumu.Odendi), Assert.Single(depo.Cikarilan));
        // After a real removal, the state's notice is set to the Cikarildi message.
        Assert.Equal(PatronOdemelerDurumu.Cikarildi, durum.Bildirim);
    }

    [Fact]
    public async Task Odeme_formu_eksik_alanlari_isaretler_gecerliyi_kaydeder()
    {
        var depo = new SahteOdemePlani(Plan(Kalem("a", "2025-03-01", OdemeEvrakTuru.Cek, 100)));
        using var form = new PatronOdemeFormDurumu(depo);
        // A zero amount counts as missing, so all four required fields are listed in form order.
        form.TutarDegis("0");

        // Saving fails while fields are missing, and nothing reaches the repository.
        Assert.False(await form.KaydetAsync());
        Assert.Equal("Eksik alan: Vade, Alacaklı, Evrak türü, Tutar", form.EksikMetni);
        Assert.Empty(depo.Eklenen);

        form.VadeSec("2025-05-01");
        form.AlacakliDegis("  Tedarikçi ");
        form.EvrakSec(OdemeEvrakTuru.Senet);
        // Turkish-formatted input: '.' groups thousands and ',' marks the decimal, giving 1500.25.
        form.TutarDegis("1.500,25");
        Assert.Null(form.EksikMetni);
        Assert.True(await form.KaydetAsync());
        // The saved payment has the payee trimmed and the amount parsed, and the optional fields
        // stay empty strings.
        Assert.Equal(new YeniOdeme("2025-05-01", "Tedarikçi", OdemeEvrakTuru.Senet, 1500.25, null, "", "", "", ""),
            Assert.Single(depo.Eklenen));
    }

    [Fact]
    public void Rapor_donemi_araligi_ve_hazirlik_etiketi()
    {
        // Last month from 31 March 2024 is February of a leap year, so it ends on the 29th; Son3Ay
        // runs from 1 January through the end of the reference month.
        Assert.Equal(("2024-02-01", "2024-02-29"), RaporDonemleri.Aralik(RaporDonemi.GecenAy, new DateOnly(2024, 3, 31)));
        Assert.Equal(("2024-01-01", "2024-03-31"), RaporDonemleri.Aralik(RaporDonemi.Son3Ay, new DateOnly(2024, 3, 31)));
        Assert.Equal("Kısıtlı", PatronVeriDurumuKurallari.Etiket(HazirlikDurumu.Kisitli));
        Assert.Equal("Çıkmaz", PatronVeriDurumuKurallari.Etiket(HazirlikDurumu.Yok));
    }

    [Fact]
    public void Pano_karti_durumdan_gorunum_alir()
    {
        // The card look follows the panel state: Hazir is normal, VeriYok is faded and Bilinmiyor
        // is shown as an error.
        Assert.Equal(KartGorunumu.Normal, PatronPanoKurallari.KartGorunumuBul(PatronPanelDurumu.Hazir));
        Assert.Equal(KartGorunumu.Soluk, PatronPanoKurallari.KartGorunumuBul(PatronPanelDurumu.VeriYok));
        Assert.Equal(KartGorunumu.Hata, PatronPanoKurallari.KartGorunumuBul(PatronPanelDurumu.Bilinmiyor));
    }
}
