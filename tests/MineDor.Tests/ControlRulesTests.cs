/*
 * These tests run the rule code directly: the column counts of UyarlanirIzgara and of the
 * PatronOzetKurallari KPI strip, and the automatic pricing in FiyatlamaKurallari. Rows come from
 * Satir, which gives each row a unit price of 100 and lets a test set quantity, two discount
 * percentages and whether the row came from an order. Price lists come from Liste, which fills
 * only a number, a name and a gross price. The pricing calls change the row objects in place, so
 * each test reads prices, discounts and the Otomatik source back from the same array it passed in.
 */
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// WinRT nesnesi olmadan hesaplanan kurallar: uyarlanır ızgaranın sütun sayısı (genel ve KPI şeridi)
/// ve fiyatlandırma sayfasının otomatik fiyatlama kuralları (FiyatlamaKurallari).
/// Masonry ve akan panelin hesabı ölçüm geçişinin içinde (UIElement ister); burada çalışmaz.
/// </summary>
public sealed class ControlRulesTests
{
    // ── Uyarlanır ızgara ──
    [Fact]
    public void Izgara_sutun_sayisi_son_sutunun_araligini_saymaz_en_az_bir()
    {
        Assert.Equal(2, UyarlanirIzgara.SutunSayisi(610, 300, 10));   // 300 + 10 + 300
        // One unit short of 610 leaves room for only one column.
        Assert.Equal(1, UyarlanirIzgara.SutunSayisi(609, 300, 10));
        // Three columns need 300·3 + 10·2 = 920, which fits in 1000, but four would need 1230.
        Assert.Equal(3, UyarlanirIzgara.SutunSayisi(1000, 300, 10));
        // A width narrower than one column, an infinite width and a zero width all still give one
        // column.
        Assert.Equal(1, UyarlanirIzgara.SutunSayisi(120, 300, 10));
        Assert.Equal(1, UyarlanirIzgara.SutunSayisi(double.PositiveInfinity, 300, 10));
        Assert.Equal(1, UyarlanirIzgara.SutunSayisi(0, 300, 10));
    }

    [Fact]
    public void Kpi_seridi_dar_ekranda_iki_genis_ekranda_kalem_sayisiyla_sinirli()
    {
        // At width 639 the strip has two columns, and at 1040 with 8 items it is capped at 5.
        Assert.Equal(2, PatronOzetKurallari.SutunSayisi(639, 8));
        Assert.Equal(5, PatronOzetKurallari.SutunSayisi(1040, 8));
        // With 3 items the count falls to the item count, but a single item still gets two
        // columns.
        Assert.Equal(3, PatronOzetKurallari.SutunSayisi(1040, 3));
        Assert.Equal(2, PatronOzetKurallari.SutunSayisi(1040, 1));
    }

    // ── Fiyatlama kuralları ──
    [Fact]
    public void Baglanti_sarti_satirdan_okunur_gecersiz_oranda_null()
    {
        // Leading and trailing spaces are trimmed, spaces around the plus are accepted and "5,5"
        // is read with a comma as the decimal separator.
        var sart = FiyatlamaKurallari.BaglantiSartiParse("  VitrA Klozet 2A %40 + 5,5 ")!;
        Assert.Equal(new BaglantiSarti("VitrA Klozet", "2A", 40m, 5.5m, 0m), sart);
        Assert.Equal("VitrA Klozet · 2A · %40+5,5", sart.Etiket);
        // A zero rate is left out of the label, so the rates (10, 0, 2) read as %10+2.
        Assert.Equal("X · 3 · %10+2", new BaglantiSarti("X", "3", 10m, 0m, 2m).Etiket);

        // A first rate of 0 and a second rate of 101 are both rejected with null.
        Assert.Null(FiyatlamaKurallari.BaglantiSartiParse("VitrA 2A %0"));
        Assert.Null(FiyatlamaKurallari.BaglantiSartiParse("VitrA 2A %40+101"));
        Assert.Null(FiyatlamaKurallari.BaglantiSartiParse("VitrA A %40"));   // liste rakamla başlar
        // The text is rounded to four decimals with a comma and trailing zeros dropped: 12.00004
        // becomes "12", and 1.23456 becomes "1,2346".
        Assert.Equal("12", FiyatlamaKurallari.TrToText(12.00004m));
        Assert.Equal("1,2346", FiyatlamaKurallari.TrToText(1.23456m));
    }

    [Fact]
    public void Baglanti_otomatik_teklifsiz_satira_marka_listesini_yazar_listesiz_satir_bekler()
    {
        var satirlar = new[]
        {
            Satir("g0", "S1", "Vitra Klozet"),
            Satir("g1", "S2", "Vitra Rezervuar"),
            Satir("g2", "S3", "Vitra Batarya", siparisten: true),
        };
        var listeler = new Dictionary<string, IReadOnlyList<StokFiyatListe>>
        {
            ["S1"] = new[] { Liste(1, "Satis 1", 500m), Liste(7, "Insert 3B", 90m), Liste(5, "2A", 200m) },
            ["S3"] = new[] { Liste(5, "2A", 300m) },
        };
        var sartlar = new[] { new BaglantiSarti("Insert", "3B", 10m, 0m), new BaglantiSarti("Vitra", "2A", 40m, 5m) };

        // g0 has a 2A list priced at 200 and takes the Vitra condition. g1 has no lists, so it is
        // left unfinished. g2 came from an order, so it is finished without being changed.
        var sonuc = FiyatlamaKurallari.BaglantiOtomatikYaz(satirlar, sartlar, listeler, new HashSet<string> { "g0", "g1", "g2" });

        Assert.Equal(new[] { "g0", "g2" }, sonuc.Bitenler);
        // Only g0 had its price written, so one row counts as applied.
        Assert.Equal(1, sonuc.Uygulanan);
        Assert.Equal((200m, 40m, 5m), (satirlar[0].BirimFiyat, satirlar[0].Isk1, satirlar[0].Isk2));   // insert kuralı değil marka
        Assert.Equal(FiyatlamaOtomatikKaynak.Baglanti, satirlar[0].Otomatik);
        // The order row keeps the unit price of 100 that Satir gave it, even though its S3 list
        // carries a 2A price of 300.
        Assert.Equal(100m, satirlar[2].BirimFiyat);
    }

    [Fact]
    public void Set_dolabin_lavabosu_sembolik_fiyat_alir_ve_baglanti_ona_dokunmaz()
    {
        var satirlar = new[]
        {
            Satir("d", "D1", "Adepto Dolap 60", miktar: 2, siparisten: true),
            Satir("l", "L1", "Vitra Lavabo 60x45", miktar: 2, isk1: 10m),
        };

        // With a cabinet row from an order beside it, the basin row is given the unit price 0.10
        // and its first discount of 10 is cleared.
        Assert.Equal(1, FiyatlamaKurallari.LavaboOtomatikFiyat(satirlar));
        Assert.Equal("0,10", satirlar[1].BirimFiyatText);
        Assert.Equal(0m, satirlar[1].Isk1);
        // A second run returns 0, because the basin row already carries the 0.10 price.
        Assert.Equal(0, FiyatlamaKurallari.LavaboOtomatikFiyat(satirlar));

        var sonuc = FiyatlamaKurallari.BaglantiOtomatikYaz(satirlar, new[] { new BaglantiSarti("Vitra", "2A", 40m, 0m) },
            new Dictionary<string, IReadOnlyList<StokFiyatListe>> { ["L1"] = new[] { Liste(5, "2A", 800m) } },
            new HashSet<string> { "l" });
        // The basin row is reported as finished but is not priced: its 800 list price and the 40
        // discount are not applied, and it keeps 0.10.
        Assert.Equal(new[] { "l" }, sonuc.Bitenler);
        Assert.Equal(0, sonuc.Uygulanan);
        Assert.Equal(0.10m, satirlar[1].BirimFiyat);
    }

    [Fact]
    public void Marka_iskontosu_siparisin_ortak_zincirine_hizalanir_esanlamli_markalar_tek_grup()
    {
        var satirlar = new[]
        {
            Satir("a", "T1", "Turkuaz Klozet", siparisten: true, isk1: 40m, isk2: 5m),
            Satir("b", "T2", "Turkuaz Lavabo", siparisten: true, isk1: 40m, isk2: 5m),
            Satir("c", "T3", "Cerastyle Pisuvar", isk1: 10m),
            Satir("d", "T4", "Cerastyle Bide"),
            Satir("e", "K1", "Kale Klozet", siparisten: true, isk1: 30m),
            Satir("f", "K2", "Kale Lavabo", siparisten: true, isk1: 20m),
            Satir("g", "K3", "Kale Bide", isk1: 15m),
        };

        // Row c is the only change: it takes the 40/5 chain that both Turkuaz order rows share.
        // Its brand Cerastyle is grouped with Turkuaz, which lets it take that chain.
        Assert.Equal(1, FiyatlamaKurallari.MarkaIskontoHizala(satirlar, new Dictionary<string, IReadOnlyList<StokFiyatListe>>()));
        Assert.Equal((40m, 5m), (satirlar[2].Isk1, satirlar[2].Isk2));
        Assert.Equal(FiyatlamaOtomatikKaynak.MarkaIskonto, satirlar[2].Otomatik);
        Assert.Equal(0m, satirlar[3].Isk1);   // iskontosuz satır hizalanmaz
        // The Kale order rows carry 30 and 20, so they share no chain and g keeps its own 15.
        Assert.Equal(15m, satirlar[6].Isk1);  // markanın siparişleri farklı zincirde

        // The lowercase "turkuaz Lavabo" still joins the group, which gives 3 items, and Vitra
        // Klozet forms no group in the result.
        var grup = Assert.Single(FiyatlamaKurallari.TopluIskontoGruplari(new[] { "Turkuaz Klozet", "Cerastyle Bide", "turkuaz Lavabo", "Vitra Klozet" }));
        Assert.Equal(("Turkuaz / Cerastyle", 3), (grup.Etiket, grup.KalemSayisi));
    }

    /// <summary>
    /// The DTO is wrapped in FiyatlamaSatirGirdi, and the pricing rules change that wrapper's
    /// BirimFiyat, Isk1, Isk2 and Otomatik.
    /// </summary>
    private static FiyatlamaSatirGirdi Satir(string guid, string stokKod, string isim, decimal miktar = 1,
        bool siparisten = false, decimal isk1 = 0m, decimal isk2 = 0m) =>
        new(new FiyatlamaSatirDto
        {
            SthGuid = guid, StokKodu = stokKod, StokIsim = isim, Miktar = miktar, BirimFiyat = 100m,
            Isk1Yuzde = isk1, Isk2Yuzde = isk2, Siparisten = siparisten,
        });

    /// <summary>
    /// Every other list field is left blank: an empty string, an empty array, 0 and null.
    /// </summary>
    private static StokFiyatListe Liste(int no, string ad, decimal brut) => new(no, ad, brut, "", Array.Empty<decimal>(), 0, null);
}
