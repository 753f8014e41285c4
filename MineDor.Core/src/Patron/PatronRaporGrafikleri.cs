using MineDor.Core.Grafik;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Patron stok ekranında pay grafiğinin ölçütü: eldeki stokun TL değeri, miktarı ya da dönem cirosu.</summary>
public enum StokOlcutu { Deger, Miktar, Ciro }

/// <summary>
/// Patron raporlarının (nakit akış, masraf, proje, stok) grafik verileri ve grafik metinleri.
/// Noktalar ve paylar ham hâlde döner; ölçekleme <see cref="GrafikOlcek"/>'tedir.
/// </summary>
public static class PatronRaporGrafikleri
{
    // --- Nakit akış -------------------------------------------------------------------------------

    /// <summary>Dönem netinin okunur sözü: tahsilat fazlası, ödeme fazlası ya da denk (yarım kuruş eşiği).</summary>
    public static string NakitNetSozcugu(double net) =>
        net > PatronSayi.KurusEsigi ? "tahsilat fazlası" : net < -PatronSayi.KurusEsigi ? "ödeme fazlası" : "denk";

    /// <summary>Takvimin neyi kapsadığı: pencere içindeki açık belgeler; pencere dışı tutarlar ayrı satırdadır.</summary>
    public static string TakvimNotu(PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        if (PatronRaporKurallari.BosMu(n)) return string.Empty;
        var aralik = PatronRaporKurallari.AralikMetni(n.Baslangic, n.Bitis);
        return "Takvim, vadesi " + (aralik is null ? "pencere" : aralik + " penceresi") +
               " içinde kalan açık belgelerden kurulur. Vadesi geçmiş, pencereden eski ve pencere sonrası tutarlar " +
               "takvime ve toplamlara girmez; aşağıda ayrı gösterilir.";
    }

    /// <summary>İleri toplamaya dahil kovalar (vadesi geçmiş ve pencere sonrası hariç), sırası korunur.</summary>
    public static IReadOnlyList<PatronNakitKovasi> IleriKovalar(IReadOnlyList<PatronNakitKovasi> kovalar)
    {
        ArgumentNullException.ThrowIfNull(kovalar);
        return kovalar.Where(k => k.IleriToplamaDahil).ToList();
    }

    /// <summary>Kırılımın grafik başlığındaki adı: "ay ay" ya da "gün gün".</summary>
    public static string NakitKirilimAdi(string? kirilim) => kirilim == "ay" ? "ay ay" : "gün gün";

    /// <summary>Kova başına giriş (yukarı) ve çıkış (aşağı).</summary>
    public static IReadOnlyList<HamNokta> NakitAkisNoktalari(IReadOnlyList<PatronNakitKovasi> kovalar)
    {
        ArgumentNullException.ThrowIfNull(kovalar);
        return kovalar.Select(k => new HamNokta(KovaEksenEtiketi(k.Anahtar), k.Giris, k.Cikis)).ToList();
    }

    /// <summary>Kova başına net (giriş − çıkış).</summary>
    public static IReadOnlyList<HamNokta> NakitNetNoktalari(IReadOnlyList<PatronNakitKovasi> kovalar)
    {
        ArgumentNullException.ThrowIfNull(kovalar);
        return kovalar.Select(k => new HamNokta(KovaEksenEtiketi(k.Anahtar), k.Net)).ToList();
    }

    /// <summary>Yürüyen nakit pozisyonu: ileri kovaların sunucudan gelen kümülatif değeri; gelmeyen kova veri yok sayılır.</summary>
    public static IReadOnlyList<HamNokta> KumulatifNoktalari(PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        return IleriKovalar(n.Kovalar).Select(k => new HamNokta(KovaEksenEtiketi(k.Anahtar), k.Kumulatif)).ToList();
    }

    /// <summary>Ay kovalarının tahsil (yukarı) ve ödeme (aşağı) özeti.</summary>
    public static IReadOnlyList<HamNokta> AylikOzetNoktalari(PatronNakitAkis n)
    {
        ArgumentNullException.ThrowIfNull(n);
        return n.AyKovalari.Select(k => new HamNokta(KovaEksenEtiketi(k.Anahtar), k.Giris, k.Cikis)).ToList();
    }

    /// <summary>Kaynak payları: <paramref name="giris"/> ise tahsil edilecek, değilse ödenecek tutarlar; sıfır kaynak atlanır.</summary>
    public static IReadOnlyList<HamPay> NakitKaynakPaylari(IReadOnlyList<PatronNakitKaynakToplami> kaynaklar, bool giris)
    {
        ArgumentNullException.ThrowIfNull(kaynaklar);
        return kaynaklar
            .Select(k => (Etiket: PatronRaporKurallari.KaynakEtiketi(k.Kaynak, k.KaynakHam), Tutar: giris ? k.Giris : k.Cikis))
            .Where(x => Math.Abs(x.Tutar) > PatronSayi.KurusEsigi)
            .Select(x => new HamPay(x.Etiket, x.Tutar))
            .ToList();
    }

    /// <summary>İleri toplamaya girmeyen (vadesi geçmiş, pencere sonrası) kovaların tablosu; hareketli böyle kova yoksa null.</summary>
    public static GrafikTabloVerisi? NakitDisKovaTablosu(IReadOnlyList<PatronNakitKovasi> kovalar)
    {
        ArgumentNullException.ThrowIfNull(kovalar);
        var dis = kovalar
            .Where(k => !k.IleriToplamaDahil && (k.GirisAdet + k.CikisAdet > 0 || k.Giris != 0 || k.Cikis != 0))
            .ToList();
        if (dis.Count == 0) return null;
        var satirlar = dis.Select(k => (IReadOnlyList<string>)new[]
        {
            PatronRaporKurallari.NakitKovaEtiketi(k.Anahtar),
            PatronSayi.TlFormat(k.Giris),
            PatronSayi.TlFormat(k.Cikis),
            PatronSayi.TlFormat(k.Net),
        }).ToList();
        return new GrafikTabloVerisi("Toplama girmeyen", new[] { "Tahsil edilecek", "Ödenecek", "Net" }, satirlar);
    }

    /// <summary>Görünen kalemlerde proje ya da sorumluluk merkezi boş olanların sayısı ve tahsil/ödeme tutarları.</summary>
    public static IReadOnlyList<KirilimsizSayac> KirilimsizSayaclar(IReadOnlyList<PatronNakitKalemi> kalemler)
    {
        ArgumentNullException.ThrowIfNull(kalemler);
        KirilimsizSayac Sayac(string baslik, Func<PatronNakitKalemi, bool> bos)
        {
            var secilen = kalemler.Where(bos).ToList();
            return new KirilimsizSayac(baslik, secilen.Count, new[]
            {
                PatronSayi.TlFormat(secilen.Where(k => k.Giris).Sum(k => k.Tutar)),
                PatronSayi.TlFormat(secilen.Where(k => !k.Giris).Sum(k => k.Tutar)),
            });
        }
        return new[]
        {
            Sayac("Proje kodu boş", k => string.IsNullOrWhiteSpace(k.ProjeKod)),
            Sayac("Sorumluluk merkezi boş", k => string.IsNullOrWhiteSpace(k.MerkezKod)),
        };
    }

    /// <summary>Kırılımsız sayaçların tablosu (alan, kalem sayısı, tahsil edilecek, ödenecek).</summary>
    public static GrafikTabloVerisi KirilimsizTablosu(IReadOnlyList<KirilimsizSayac> sayaclar)
    {
        ArgumentNullException.ThrowIfNull(sayaclar);
        var satirlar = sayaclar
            .Select(s => (IReadOnlyList<string>)new[] { s.Baslik, PatronBicim.AdetFormat(s.Adet) }.Concat(s.Tutarlar).ToList())
            .ToList();
        return new GrafikTabloVerisi("Boş alan", new[] { "Kalem", "Tahsil edilecek", "Ödenecek" }, satirlar);
    }

    // --- Masraf -----------------------------------------------------------------------------------

    /// <summary>Kırılımı girilmemiş masrafın tutarı ve net masraftaki payı; yoksa null.</summary>
    public static string? MasrafDolulukOzeti(PatronMasraf m)
    {
        ArgumentNullException.ThrowIfNull(m);
        var kirilimsiz = m.Kalemler.Where(k => k.Kirilimsiz).ToList();
        if (kirilimsiz.Count == 0) return null;
        var tutar = kirilimsiz.Sum(k => k.Tutar);
        var metin = "Kırılımı girilmemiş masraf: " + PatronSayi.TlFormat(tutar);
        if (Math.Abs(m.Net) > PatronSayi.KurusEsigi)
            metin += " (net masrafın %" + PatronSayi.PatronYuzdeFormat(tutar / m.Net * 100) + "'i)";
        return metin + ".";
    }

    /// <summary>Pay grafiğinin başlığı: "Masraf grubu bazında net masraf".</summary>
    public static string MasrafPayBasligi(string? kirilim) =>
        PatronRaporKurallari.MasrafKirilimlari.Etiketi(kirilim) + " bazında net masraf";

    /// <summary>Pay grafiğinin açıklaması.</summary>
    public static string MasrafPayAciklamasi(string? kirilim) =>
        "Dilimler, dönemin net masrafının " + PatronRaporKurallari.MasrafKirilimlari.Etiketi(kirilim).ToLower(PatronSayi.Tr) +
        " bazında paylarıdır; küçük dilimler «Diğer»de toplanır, kırılımı girilmemiş tutar soluk gösterilir.";

    /// <summary>Kalem başına net masraf payları.</summary>
    public static IReadOnlyList<HamPay> MasrafKirilimPaylari(PatronMasraf m)
    {
        ArgumentNullException.ThrowIfNull(m);
        return m.Kalemler.Select(k => new HamPay(k.Ad ?? k.Kod, k.Tutar, k.Kirilimsiz)).ToList();
    }

    /// <summary>Aylık net masraf (noktanın net değeri varsa o, yoksa ana değeri).</summary>
    public static IReadOnlyList<HamNokta> MasrafAylikNoktalari(IReadOnlyList<PatronSeriNoktasi>? seri) =>
        PatronRaporKurallari.MasrafNetSerisi(seri).Select(s => new HamNokta(PatronBicim.AyEtiketi(s.Etiket), s.Deger)).ToList();

    /// <summary>Aylık net masrafın dönem boyunca birikimi.</summary>
    public static IReadOnlyList<HamNokta> MasrafKumulatifNoktalari(IReadOnlyList<PatronSeriNoktasi>? seri) =>
        GrafikOlcek.KumulatifSeri(MasrafAylikNoktalari(seri));

    // --- Proje ------------------------------------------------------------------------------------

    /// <summary>Grafiğe giren projelerin gelir (yukarı) ve gideri (aşağı); hacme göre en büyük <paramref name="enCok"/> proje.</summary>
    public static IReadOnlyList<HamNokta> ProjeGelirGiderNoktalari(
        IReadOnlyList<PatronProjeKalemi>? projeler, bool konsolide, Func<string, string> firmaAdi, int enCok)
    {
        ArgumentNullException.ThrowIfNull(firmaAdi);
        return PatronRaporKurallari.GrafikProjeleri(projeler, enCok)
            .Select(p => new HamNokta(ProjeEtiketi(p, konsolide, firmaAdi), p.Gelir, p.Gider)).ToList();
    }

    /// <summary>Grafiğe giren projelerin neti.</summary>
    public static IReadOnlyList<HamNokta> ProjeNetNoktalari(
        IReadOnlyList<PatronProjeKalemi>? projeler, bool konsolide, Func<string, string> firmaAdi, int enCok)
    {
        ArgumentNullException.ThrowIfNull(firmaAdi);
        return PatronRaporKurallari.GrafikProjeleri(projeler, enCok)
            .Select(p => new HamNokta(ProjeEtiketi(p, konsolide, firmaAdi), p.Net)).ToList();
    }

    /// <summary>Kırılımlı olup da grafiğe sığmayan proje sayısı.</summary>
    public static int GrafigeGirmeyenProjeSayisi(IReadOnlyList<PatronProjeKalemi>? projeler, int enCok) =>
        Math.Max(0, (projeler ?? Array.Empty<PatronProjeKalemi>()).Count(p => !p.Kirilimsiz) - Math.Max(0, enCok));

    /// <summary>Ayna grafiğinin açıklaması.</summary>
    public static string ProjeAynaAciklamasi(int disarida, int enCok) =>
        "Üstte gelir, altta gider · hacme göre en büyük " + PatronBicim.AdetFormat(enCok) + " proje" +
        (disarida > 0 ? " (" + PatronBicim.AdetFormat(disarida) + " proje grafiğe girmedi)" : string.Empty);

    /// <summary>Projelerin gider payları; projesiz (kırılımsız) gider soluk dilimdir.</summary>
    public static IReadOnlyList<HamPay> ProjeGiderPaylari(
        IReadOnlyList<PatronProjeKalemi>? projeler, bool konsolide, Func<string, string> firmaAdi)
    {
        ArgumentNullException.ThrowIfNull(firmaAdi);
        return (projeler ?? Array.Empty<PatronProjeKalemi>())
            .Select(p => new HamPay(ProjeEtiketi(p, konsolide, firmaAdi), p.Gider, p.Kirilimsiz)).ToList();
    }

    /// <summary>Grafiklerin altındaki notlar: grafiğe girmeyen projeler ve projesiz hareketler.</summary>
    public static IReadOnlyList<string> ProjeGrafikNotlari(IReadOnlyList<PatronProjeKalemi>? projeler, int enCok)
    {
        var liste = projeler ?? Array.Empty<PatronProjeKalemi>();
        var notlar = new List<string>(2);
        var disarida = GrafigeGirmeyenProjeSayisi(liste, enCok);
        if (disarida > 0)
            notlar.Add("Grafikler hacme (gelir + gider) göre en büyük " + PatronBicim.AdetFormat(enCok) + " projeyi gösterir; " +
                       PatronBicim.AdetFormat(disarida) + " proje yalnız aşağıdaki listede.");
        if (liste.Any(p => p.Kirilimsiz))
            notlar.Add("Projesi girilmemiş hareketler gelir–gider grafiklerine girmez; listenin sonunda ayrı satırdadır.");
        return notlar;
    }

    private static string ProjeEtiketi(PatronProjeKalemi p, bool konsolide, Func<string, string> firmaAdi) =>
        konsolide && !string.IsNullOrWhiteSpace(p.FirmaKod)
            ? PatronRaporKurallari.GorunenAd(p) + " · " + firmaAdi(p.FirmaKod)
            : PatronRaporKurallari.GorunenAd(p);

    // --- Stok -------------------------------------------------------------------------------------

    /// <summary>Miktar ekseni için kısa metin: milyon "mn", 10.000 ve üstü "bin"; daha küçüğü olduğu gibi.</summary>
    public static string MiktarEksenMetni(double miktar)
    {
        var a = Math.Abs(miktar);
        var isaret = miktar < 0 ? "-" : string.Empty;
        if (a >= 1e6) return isaret + (Math.Round(a / 1e5, MidpointRounding.AwayFromZero) / 10).ToString("0.#", PatronSayi.Tr) + " mn";
        if (a >= 10000) return isaret + ((long)(a / 1000)).ToString(PatronSayi.Tr) + " bin";
        return PatronSayi.StokMiktarFormat(miktar);
    }

    /// <summary>
    /// Raporun gösterebildiği pay ölçütleri: değer yalnız değer yüzeyi varsa, miktar ve ciro yalnız
    /// sıfırdan farklıysa. Hiçbiri yoksa miktar.
    /// </summary>
    public static IReadOnlyList<StokOlcutu> OlcutSecenekleri(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        var secenekler = new List<StokOlcutu>(3);
        if (PatronRaporKurallari.DegerYuzeyiVar(s)) secenekler.Add(StokOlcutu.Deger);
        if (s.Gruplar.Any(g => g.Miktar != 0)) secenekler.Add(StokOlcutu.Miktar);
        if (s.Gruplar.Any(g => g.Ciro != 0)) secenekler.Add(StokOlcutu.Ciro);
        if (secenekler.Count == 0) secenekler.Add(StokOlcutu.Miktar);
        return secenekler;
    }

    /// <summary>Seçilen ölçüt rapor tarafından gösterilebiliyorsa o, değilse ilk seçenek.</summary>
    public static StokOlcutu EtkinOlcut(PatronStok s, StokOlcutu secilen)
    {
        var secenekler = OlcutSecenekleri(s);
        return secenekler.Contains(secilen) ? secilen : secenekler[0];
    }

    public static string Etiket(this StokOlcutu olcut) => olcut switch
    {
        StokOlcutu.Deger => "Değer",
        StokOlcutu.Miktar => "Miktar",
        _ => "Ciro",
    };

    /// <summary>Pay grafiğinin başlığı: "Ana grup dağılımı".</summary>
    public static string StokPayBasligi(string? kirilim) =>
        PatronRaporKurallari.StokKirilimlari.Etiketi(kirilim) + " dağılımı";

    /// <summary>Ölçütün ne anlattığı.</summary>
    public static string PayAciklamasi(StokOlcutu olcut) => olcut switch
    {
        StokOlcutu.Deger => "Eldeki stokun bugünkü maliyetle TL değerinin gruplara dağılımı; maliyeti bilinmeyen kartlar değere girmez.",
        StokOlcutu.Miktar => "Eldeki stok miktarının gruplara dağılımı; birden fazla ölçü birimi varsa miktarlar birimler karışık toplanır.",
        _ => "Seçilen dönemin cirosunun (KDV hariç) gruplara dağılımı.",
    };

    /// <summary>Grupların seçilen ölçütteki payları; kırılımsız grup soluk dilimdir.</summary>
    public static IReadOnlyList<HamPay> GrupPaylari(PatronStok s, StokOlcutu olcut)
    {
        ArgumentNullException.ThrowIfNull(s);
        return s.Gruplar.Select(g => new HamPay(g.Ad ?? g.Kod, olcut switch
        {
            StokOlcutu.Deger => g.Deger,
            StokOlcutu.Miktar => g.Miktar,
            _ => g.Ciro,
        }, g.Kirilimsiz)).ToList();
    }

    /// <summary>Birden fazla ölçü birimi varsa birim başına miktar tablosu; yoksa null.</summary>
    public static GrafikTabloVerisi? BirimTablosu(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        if (s.Birimler.Count < 2) return null;
        var satirlar = s.Birimler.Select(b => (IReadOnlyList<string>)new[]
        {
            string.IsNullOrWhiteSpace(b.Birim) ? "(birimsiz)" : b.Birim,
            PatronSayi.StokMiktarFormat(b.Miktar),
            PatronBicim.AdetFormat(b.KalemSayisi),
        }).ToList();
        return new GrafikTabloVerisi("Birim", new[] { "Miktar", "Kart" }, satirlar);
    }

    /// <summary>Kırılım ve grup sayısı; liste kırpıldıysa söylenir. Grup yoksa null.</summary>
    public static string? KirilimSatiri(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        if (s.Gruplar.Count == 0) return null;
        return PatronRaporKurallari.StokKirilimlari.Etiketi(s.Kirilim) + " kırılımı · " + PatronBicim.AdetFormat(s.Gruplar.Count) + " grup" +
               (s.GruplarKirpildi ? " (liste kırpıldı; en büyük gruplar gösteriliyor)" : string.Empty);
    }

    /// <summary>Kırılım alanı boş kartların toplandığı grup varsa notu; yoksa null.</summary>
    public static string? GrupsuzKovaNotu(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        var kirilimsiz = s.Gruplar.Where(g => g.Kirilimsiz).ToList();
        if (kirilimsiz.Count == 0) return null;
        return "Kırılım alanı boş olan " + PatronBicim.AdetFormat(kirilimsiz.Sum(g => g.KalemSayisi)) +
               " kart tek bir «kırılımsız» grupta toplandı; grafikte soluk dilimdir.";
    }

    /// <summary>Aylık ciro (serinin ana değeri).</summary>
    public static IReadOnlyList<HamNokta> CiroNoktalari(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        return s.AylikSeri.Select(p => new HamNokta(PatronBicim.AyEtiketi(p.Etiket), p.Deger)).ToList();
    }

    /// <summary>Aylık satış miktarı (serinin ikinci değeri; gelmediyse veri yok).</summary>
    public static IReadOnlyList<HamNokta> SatisMiktariNoktalari(PatronStok s)
    {
        ArgumentNullException.ThrowIfNull(s);
        return s.AylikSeri.Select(p => new HamNokta(PatronBicim.AyEtiketi(p.Etiket), p.IkinciDeger)).ToList();
    }

    // --- Ortak ------------------------------------------------------------------------------------

    /// <summary>Kova anahtarının eksen etiketi: gün "14.06", ay "Haz" (Ocak'ta yıl ile), geçmiş/sonra tam etiket.</summary>
    private static string KovaEksenEtiketi(string anahtar)
    {
        if (PatronRaporKurallari.Desene(anahtar, "dddd-dd-dd")) return anahtar[8..10] + "." + anahtar[5..7];
        return PatronBicim.AyEtiketi(anahtar);
    }
}
