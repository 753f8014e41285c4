/*
 * Unit tests for pure rules: Turkish money formatting, UTC to Turkey time, tax ID, card and phone
 * number checks, amount input parsing, cost-plus pricing and profit warnings, chart scales and
 * summary text, sales period ranges, the statement's opening row, and the Excel statement and its
 * file name. Each test calls static helpers with fixed inputs, so no state is shared between
 * tests. The Excel test opens the returned bytes as a zip and checks the workbook parts and the
 * sheet XML.
 */
using MineDor.Core.Bicim;
using MineDor.Core.Fiyatlama;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Core.Zaman;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Çekirdek (004) kuralları: biçim, zaman, girdi doğrulayıcıları, fiyatlama ve grafik ölçeği.
/// </summary>
public sealed class CoreRulesTests
{
    // ── Bicim ──
    [Fact]
    public void Para_isareti_sembolden_once_ve_tr_ayiricilariyla_yazar()
    {
        // The minus sign goes before the currency symbol; '.' groups thousands and ',' separates
        // decimals.
        Assert.Equal("-₺1.234,50", TrBicim.Para(-1234.5m));
        // ParaOtomatik drops the decimals when rounding to two places gives a whole number, so
        // 9.999 becomes ₺10, while 12.34 keeps its cents.
        Assert.Equal("₺10", TrBicim.ParaOtomatik(9.999m));
        Assert.Equal("₺12,34", TrBicim.ParaOtomatik(12.34m));
    }

    // ── Zaman ──
    [Fact]
    public void TrZaman_utc_anini_turkiye_saatine_ceviriyor()
    {
        // 22:30 UTC on 1 January is 01:30 the next day in Turkey, which is three hours ahead.
        var yerel = TrZaman.Yerel(new DateTimeOffset(2024, 1, 1, 22, 30, 0, TimeSpan.Zero));
        Assert.Equal(new DateTime(2024, 1, 2, 1, 30, 0), yerel.DateTime);
    }

    // ── Util doğrulayıcıları ──
    [Theory]
    [InlineData("10000000146", VergiNoTipi.Tckn)]
    [InlineData("123 456 7890", VergiNoTipi.Vkn)]
    [InlineData("1234567891", VergiNoTipi.Gecersiz)]
    [InlineData("10000000147", VergiNoTipi.Gecersiz)]
    [InlineData("11111111111", VergiNoTipi.Gecersiz)]
    [InlineData("123456789", VergiNoTipi.Gecersiz)]
    public void VergiKimlikNo_denetim_hanesiyle_turu_bulur(string ham, VergiNoTipi beklenen)
        => Assert.Equal(beklenen, VergiKimlikNo.Tip(ham));

    [Fact]
    public void KartNo_luhn_sema_ve_gruplama()
    {
        // The Luhn check ignores spaces, and changing only the last digit breaks the checksum.
        Assert.True(KartNo.LuhnGecerli("4111 1111 1111 1111"));
        Assert.False(KartNo.LuhnGecerli("4111 1111 1111 1112"));
        Assert.Equal("AMEX", KartNo.SemaTespit("378282246310005"));
        // A 15-digit AMEX number is grouped 4-6-5, and the extra digits of this 19-digit input are
        // cut to 15; the 16-digit number is grouped in fours.
        Assert.Equal("3782 822463 10005", KartNo.Bicimle("3782822463100059999"));
        Assert.Equal("5555 5555 5555 4444", KartNo.Bicimle("5555555555554444"));
    }

    [Fact]
    public void TelefonNo_ulke_kodunu_ayiklar_ve_gosterir()
    {
        // The +90 country code and the spaces are removed, leaving the 10-digit national number.
        Assert.Equal("5321234567", TelefonNo.Normalize("+90 532 123 45 67"));
        Assert.Equal("0532 123 45 67", TelefonNo.Gosterim("05321234567"));
        // A 10-digit number starting with 6 is not accepted as a national number.
        Assert.Null(TelefonNo.UlusalNumara("6321234567"));
    }

    [Fact]
    public void TutarGirdi_tr_ve_us_binlik_desenlerini_cozer()
    {
        // Normalle keeps the decimal comma and drops the thousand dots; Ayristir also reads the US
        // pattern, where ',' groups thousands and '.' marks the decimal.
        Assert.Equal("1500,25", TutarGirdi.Normalle("1.500,25"));
        Assert.Equal(1500.20m, TutarGirdi.Ayristir("1,500.20"));
        // The second argument caps the digits: 13 digits are cut to the first 10.
        Assert.Equal("1234567890", TutarGirdi.Normalle("1234567890123", 10));
    }

    // ── Fiyatlama ──
    [Fact]
    public void MaliyetUstu_fiyat_iki_haneye_yuvarlanir_gecersiz_girdide_null()
    {
        // 12.345 with a 20 markup is 12.345 × 1.20 = 14.814, which rounds to 14.81 at two places.
        Assert.Equal(14.81m, MaliyetUstuFiyat.BirimFiyat(12.345m, 20m));
        // Zero cost, or a negative markup, returns null instead of a price.
        Assert.Null(MaliyetUstuFiyat.BirimFiyat(0m, 20m));
        Assert.Null(MaliyetUstuFiyat.BirimFiyat(10m, -1m));
    }

    [Fact]
    public void KarUyarisi_yalniz_esigi_asan_ve_sembolik_olmayan_fiyatta()
    {
        Assert.True(KarUyarisi.Yuksek(1m, 25m, 10m));
        Assert.False(KarUyarisi.Yuksek(1m, 20m, 10m));   // oran tam 1: eşik aşılmadı
        Assert.False(KarUyarisi.Yuksek(0.5m, 25m, 10m)); // sembolik fiyat
        // The profit of 11.25 over 10 is 12.5%, which comes out as 13.
        Assert.Equal(13m, KarUyarisi.KarYuzde(11.25m, 10m));
    }

    // ── Grafik ölçeği ──
    [Fact]
    public void OlcekKur_guzel_adimlara_oturur_ve_sifiri_kapsar()
    {
        // From values 20 and 87, the range is stretched down to zero and rounded up to 100 with a
        // step of 25, giving five ticks listed from top to bottom.
        var olcek = GrafikOlcek.OlcekKur(new double[] { 20, 87 });
        Assert.Equal(0, olcek.EnAz);
        Assert.Equal(100, olcek.EnCok);
        Assert.Equal(new double[] { 100, 75, 50, 25, 0 }, olcek.Kademeler.Select(k => k.Deger));
        // Oran is measured down from the top: (100 - 25) / 100 = 0.75.
        Assert.Equal(0.75, olcek.Oran(25));
        // A raw step of 0.3 rounds up to the nice step 0.5.
        Assert.Equal(0.5, GrafikOlcek.GuzelAdim(0.3));
    }

    [Fact]
    public void Eksen_etiketlerden_bulunur_ve_eksik_veri_notu_dusulur()
    {
        // Both labels read as year-month dates, so the axis is Zaman; one plain word such as
        // 'Satış' makes it Kalem.
        Assert.Equal(SeriEkseni.Zaman, GrafikOlcek.EkseniBul(new[] { new HamNokta("2026-6", 1), new HamNokta("2026-06-15", 2) }));
        Assert.Equal(SeriEkseni.Kalem, GrafikOlcek.EkseniBul(new[] { new HamNokta("2026-6", 1), new HamNokta("Satış", 2) }));

        // A blank label is replaced by its 1-based position, '#2', and the null value marks that
        // period as having no data.
        var noktalar = GrafikOlcek.NoktalariKur(new[] { new HamNokta("2026-1", 5), new HamNokta(" ", null) });
        Assert.Equal("#2", noktalar[1].Etiket);
        var notlar = GrafikOlcek.GrafikNotlari(GrafikOlcek.OlcekKur(noktalar.Select(n => n.Birincil).ToList()), noktalar);
        Assert.Contains("1 dönemde veri yok (sıfır ile aynı şey değildir).", notlar);
    }

    [Fact]
    public void Cizgi_ozeti_veri_olmayan_donemi_en_dusuk_saymaz()
    {
        // Points with no data are skipped when looking for the lowest value: Şub has no sales, so
        // the lowest is Oca 5, not zero.
        var satis = GrafikOlcek.NoktalariKur(new[] { new HamNokta("Oca", 5), new HamNokta("Şub", null), new HamNokta("Mar", 8) });
        var iade = GrafikOlcek.NoktalariKur(new[] { new HamNokta("Oca", 2), new HamNokta("Şub", 3), new HamNokta("Mar", null) });
        string B(double d) => d.ToString(TrBicim.Tr);

        Assert.EndsWith("en yüksek Mar 8, en düşük Oca 5.",
            GrafikMetinleri.CizgiOzetMetni("Satış", new[] { ("Satış", satis) }, B));
        // With two series, each gets its own high and low, and the parts are joined with a
        // semicolon.
        Assert.EndsWith("Satış en yüksek Mar 8, en düşük Oca 5; İade en yüksek Şub 3, en düşük Oca 2.",
            GrafikMetinleri.CizgiOzetMetni("Satış", new[] { ("Satış", satis), ("İade", iade) }, B));
    }

    // ── Modeller ──
    [Fact]
    public void Gecen_ayla_karsilastirma_gecen_ayin_son_gununu_de_kapsar()
    {
        var nisan = SatisDonemAraligi.Uygula(SatisDonemi.BuAy, new DateOnly(2026, 4, 10), new DateOnly(2026, 6, 1));

        var onceki = SatisDonemAraligi.OncekiAralik(SatisDonemi.BuAy, nisan.Baslangic, nisan.Bitis);

        // The previous range of BuAy for April is all of March, through the 31st.
        Assert.Equal((new DateOnly(2026, 3, 1), new DateOnly(2026, 3, 31)), onceki);
    }

    [Fact]
    public void Ekstre_devir_satiri_acilis_bakiyesini_tasir()
    {
        // An opening balance of -350 gives a carry-over row dated 1 January of the year, with 350
        // in Alacak and the balance kept at -350.
        var devir = CariEkstreAralik.DevirSatiri(2025, -350m);
        Assert.True(devir.DevirMi);
        Assert.Equal("01.01.2025", devir.FormatlanmisTarih);
        Assert.Equal(350m, devir.Alacak);
        Assert.Equal(-350m, devir.Bakiye);
    }

    [Fact]
    public void Excel_ekstresi_acilabilir_xlsx_ve_sumif_toplami_uretir()
    {
        // The '&' in the title checks that text is escaped in the sheet XML.
        var cari = new Cari("C1", "A & B Ltd", "", "", "", "", "", "", "", 150m, "", "");
        CariHareket Hareket(string tarih, decimal meblag, bool borc, decimal bakiye) => new(
            null, tarih, 63, "A", 1, null, "Fatura", null, meblag, borc ? 1 : 0, bakiye, borc, null, null, true);
        var hareketler = new[] { Hareket("05.01.2025", 200m, true, 200m), Hareket("10.02.2025", 50m, false, 150m) };

        // simdi is fixed, so the output does not depend on the clock.
        var bayt = CariEkstreExcel.Uret(cari, hareketler, 2025, simdi: new DateTime(2025, 3, 1));

        // The result must open as a zip, with a styles part, and sheet1 must hold the
        // code-and-title header, the grand total, a SUMIF formula and an autofilter.
        using var zip = new System.IO.Compression.ZipArchive(new MemoryStream(bayt));
        Assert.NotNull(zip.GetEntry("xl/styles.xml"));
        using var okur = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml")!.Open());
        var xml = System.Xml.Linq.XDocument.Parse(okur.ReadToEnd()).ToString();
        Assert.Contains("C1 — A &amp; B Ltd", xml);
        Assert.Contains("GENEL TOPLAM", xml);
        Assert.Contains("SUMIF(", xml);
        Assert.Contains("autoFilter", xml);
    }

    [Fact]
    public void Dosya_adi_turkce_harfleri_indirir_bos_parcalari_atlar()
    {
        // Turkish letters become ASCII, and runs of spaces and punctuation become one underscore
        // with none left at the ends; the detailed flag adds '_Detayli', and a given prefix
        // replaces 'Ekstre', with its space turned into an underscore.
        Assert.Equal("Ekstre_Celik_Is_A_S_2025.xlsx", CariEkstreExcel.DosyaAdi("Çelik İş A.Ş.", 2025, false));
        Assert.Equal("GR_Ekstre_X_2025_Detayli.xlsx", CariEkstreExcel.DosyaAdi(" X ", 2025, true, "GR Ekstre"));
    }
}
