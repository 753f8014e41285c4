using System.Globalization;
using MineDor.Core.Bicim;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Patron Ödemeler planının kuralları: firma/tür süzgeci, aylara göre gruplar,
/// ay açık/kapalı varsayılanı, tutar metinleri ve ödeme formu doğrulaması.
/// </summary>
public static class PatronOdemeKurallari
{
    /// <summary>Vadesi bugünden önce kalan kalemlerin ay anahtarı.</summary>
    public const string GecmisAnahtari = "gecmis";

    private const string Iso = "yyyy-MM-dd";

    /// <summary>
    /// Geçmiş grubu ile bu ayın grubu varsayılan olarak açıktır; kullanıcının değiştirdiği
    /// aylarda varsayılanın tersi geçerlidir.
    /// </summary>
    public static bool AyAcikMi(string anahtar, DateOnly bugun, IReadOnlySet<string> degistirilenler)
    {
        var varsayilan = anahtar == GecmisAnahtari || anahtar == AyAnahtari(bugun);
        return varsayilan != degistirilenler.Contains(anahtar);
    }

    /// <summary>Kalemin tutarı: TL ise TL biçiminde, dövizliyse tutarın ardında döviz koduyla.</summary>
    public static string OdemeTutarMetni(PatronOdemeKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        return TutarMetni(kalem.Tutar, kalem.DovizKodu);
    }

    /// <summary>Çıkarılan kalemin tutarı, plandaki kalemle aynı biçimde.</summary>
    public static string CikarilanTutarMetni(PatronCikarilanOdeme satir)
    {
        ArgumentNullException.ThrowIfNull(satir);
        return TutarMetni(satir.Tutar, satir.DovizKodu);
    }

    private static string TutarMetni(double tutar, string? dovizKodu) =>
        string.IsNullOrWhiteSpace(dovizKodu)
            ? PatronSayi.TlFormat(tutar, kurus: true)
            : PatronSayi.TutarFormat(tutar, kurus: true) + " " + dovizKodu.Trim();

    /// <summary>
    /// Süzgeç seçenekleri: önce «Hepsi», Mikro kaynaklı kalem varsa «Mikro», sonra borçlu
    /// firmalar adlarına göre sıralı.
    /// </summary>
    public static IReadOnlyList<OdemeFirmaSuzgeci> OdemeFirmaSecenekleri(IReadOnlyList<PatronOdemeKalemi> kalemler)
    {
        ArgumentNullException.ThrowIfNull(kalemler);
        var secenekler = new List<OdemeFirmaSuzgeci> { OdemeFirmaSuzgeci.Hepsi };
        if (kalemler.Any(k => PatronOdemeKodlari.MikroMu(k.Kaynak))) secenekler.Add(OdemeFirmaSuzgeci.Mikro);
        secenekler.AddRange(kalemler
            .Select(k => k.BorcluFirma?.Trim())
            .Where(f => !string.IsNullOrEmpty(f))
            .Distinct(StringComparer.Ordinal)
            .OrderBy(f => f, StringComparer.Create(PatronSayi.Tr, ignoreCase: true))
            .Select(f => (OdemeFirmaSuzgeci)new OdemeFirmaSuzgeci.Firma(f!)));
        return secenekler;
    }

    /// <summary>Seçili firma artık seçenekler arasında yoksa «Hepsi»ye döner.</summary>
    public static OdemeFirmaSuzgeci GecerliFirmaSuzgeci(OdemeFirmaSuzgeci secili, IReadOnlyList<OdemeFirmaSuzgeci> secenekler)
        => secenekler.Contains(secili) ? secili : OdemeFirmaSuzgeci.Hepsi;

    /// <summary>Kalemin firma süzgecinden geçip geçmediği.</summary>
    public static bool FirmayaUyar(PatronOdemeKalemi kalem, OdemeFirmaSuzgeci firma) => firma switch
    {
        OdemeFirmaSuzgeci.Firma f => string.Equals(kalem.BorcluFirma?.Trim(), f.Ad, StringComparison.Ordinal),
        _ when Equals(firma, OdemeFirmaSuzgeci.Mikro) => PatronOdemeKodlari.MikroMu(kalem.Kaynak),
        _ => true,
    };

    /// <summary>Evrak türünün tür süzgecindeki ve ay toplamlarındaki yeri.</summary>
    public static OdemeTurSuzgeci TurGrubu(OdemeEvrakTuru tur) => tur switch
    {
        OdemeEvrakTuru.Cek or OdemeEvrakTuru.Senet => OdemeTurSuzgeci.CekSenet,
        OdemeEvrakTuru.Taksit => OdemeTurSuzgeci.Taksit,
        _ => OdemeTurSuzgeci.Diger,
    };

    public static string Etiket(OdemeTurSuzgeci tur) => tur switch
    {
        OdemeTurSuzgeci.CekSenet => "Çek / senet",
        OdemeTurSuzgeci.Taksit => "Taksit",
        OdemeTurSuzgeci.Diger => "Diğer",
        _ => "Hepsi",
    };

    /// <summary>
    /// Planın görünümü: süzgeçten geçen kalemler vade sırasıyla; vadesi bugünden önce olanlar
    /// «geçmiş» grubunda, kalanlar vade ayına göre gruplanır.
    /// </summary>
    public static OdemeGorunumu OdemeGorunumu(PatronOdemeler veri, OdemeFirmaSuzgeci firma, OdemeTurSuzgeci tur, DateOnly bugun)
    {
        ArgumentNullException.ThrowIfNull(veri);
        var secenekler = OdemeFirmaSecenekleri(veri.Kalemler);
        var gorunen = veri.Kalemler
            .Where(k => FirmayaUyar(k, firma))
            .Where(k => tur == OdemeTurSuzgeci.Hepsi || TurGrubu(k.EvrakTuru) == tur)
            .OrderBy(k => k.Vade, StringComparer.Ordinal)
            .ToList();

        var buAy = AyAnahtari(bugun);
        var aylar = gorunen
            .GroupBy(k => Kova(k, bugun))
            .Select(g => AyKur(g.Key, g.ToList()))
            .ToList();

        var gecmis = aylar.FirstOrDefault(a => a.Anahtar == GecmisAnahtari);
        var ozet = new OdemeOzeti(
            gecmis?.Adet ?? 0,
            gecmis?.ToplamTl ?? 0,
            aylar.FirstOrDefault(a => a.Anahtar == buAy)?.ToplamTl ?? 0,
            aylar.Sum(a => a.ToplamTl),
            gorunen.Count(k => !k.Tl));
        return new OdemeGorunumu(bugun, secenekler, gorunen, aylar, ozet);
    }

    /// <summary>Kalemin kovası: vadesi bugünden önceyse «geçmiş», değilse vade ayı (yyyy-MM).</summary>
    public static string Kova(PatronOdemeKalemi kalem, DateOnly bugun)
    {
        var vade = DateOnly.ParseExact(kalem.Vade, Iso, CultureInfo.InvariantCulture);
        return vade < bugun ? GecmisAnahtari : AyAnahtari(vade);
    }

    private static OdemeAyi AyKur(string anahtar, IReadOnlyList<PatronOdemeKalemi> kalemler)
    {
        var tl = kalemler.Where(k => k.Tl).ToList();
        var dovizler = kalemler.Where(k => !k.Tl)
            .GroupBy(k => k.DovizKodu!, StringComparer.Ordinal)
            .OrderBy(g => g.Key, StringComparer.Ordinal)
            .Select(g => new KeyValuePair<string, double>(g.Key, g.Sum(k => k.Tutar)))
            .ToList();
        return new OdemeAyi(
            anahtar,
            kalemler,
            tl.Where(k => TurGrubu(k.EvrakTuru) == OdemeTurSuzgeci.CekSenet).Sum(k => k.Tutar),
            tl.Where(k => TurGrubu(k.EvrakTuru) == OdemeTurSuzgeci.Taksit).Sum(k => k.Tutar),
            tl.Where(k => TurGrubu(k.EvrakTuru) == OdemeTurSuzgeci.Diger).Sum(k => k.Tutar),
            kalemler.Count,
            kalemler.Count - tl.Count,
            dovizler);
    }

    private static string AyAnahtari(DateOnly gun) => gun.ToString("yyyy-MM", CultureInfo.InvariantCulture);

    /// <summary>
    /// Formu denetler: vade (tarih ve aralık), alacaklı, evrak türü ve tutar (pozitif, en çok
    /// <see cref="OdemeFormSinirlari.EnBuyukTutar"/>) zorunludur.
    /// </summary>
    public static OdemeFormSonucu OdemeFormuDogrula(OdemeFormu form)
    {
        ArgumentNullException.ThrowIfNull(form);
        var eksikler = new HashSet<OdemeFormAlani>();
        string? mesaj = null;

        DateOnly vade = default;
        if (string.IsNullOrWhiteSpace(form.Vade)
            || !DateOnly.TryParseExact(form.Vade.Trim(), Iso, CultureInfo.InvariantCulture, DateTimeStyles.None, out vade))
        {
            eksikler.Add(OdemeFormAlani.Vade);
        }
        else if (vade < OdemeFormSinirlari.EnErkenVade || vade > OdemeFormSinirlari.EnGecVade)
        {
            eksikler.Add(OdemeFormAlani.Vade);
            mesaj ??= "Vade " + OdemeFormSinirlari.EnErkenVade.Year + "–" + OdemeFormSinirlari.EnGecVade.Year + " arasında olmalı.";
        }

        if (string.IsNullOrWhiteSpace(form.Alacakli)) eksikler.Add(OdemeFormAlani.Alacakli);
        if (form.EvrakTuru is null) eksikler.Add(OdemeFormAlani.EvrakTuru);

        var tutarHam = (form.TutarHam ?? string.Empty).Replace(',', '.');
        if (!double.TryParse(tutarHam, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var tutar) || tutar <= 0)
        {
            eksikler.Add(OdemeFormAlani.Tutar);
        }
        else if (tutar > OdemeFormSinirlari.EnBuyukTutar)
        {
            eksikler.Add(OdemeFormAlani.Tutar);
            mesaj ??= "Tutar çok büyük.";
        }

        if (eksikler.Count > 0)
        {
            return new OdemeFormSonucu.Gecersiz(eksikler, mesaj ?? "Zorunlu alanları doldurun.");
        }

        return new OdemeFormSonucu.Gecerli(new YeniOdeme(
            vade.ToString(Iso, CultureInfo.InvariantCulture),
            form.Alacakli.Trim(),
            form.EvrakTuru!.Value,
            tutar,
            string.IsNullOrWhiteSpace(form.DovizKodu) ? null : form.DovizKodu.Trim(),
            form.Banka.Trim(),
            form.BelgeNo.Trim(),
            form.BorcluFirma.Trim(),
            form.Aciklama.Trim()));
    }

    /// <summary>Formun döviz seçenekleri; <c>null</c> TL'dir.</summary>
    public static readonly IReadOnlyList<string?> OdemeDovizleri = [null, "USD", "EUR", "GBP"];

    /// <summary>Ay başlığı: ayın adı, kalem sayısı ve TL toplamı; dövizli kalem varsa sayısı.</summary>
    public static string OdemeAyBasligi(OdemeAyi ay)
    {
        ArgumentNullException.ThrowIfNull(ay);
        var metin = $"{PatronBicim.AyUzunEtiketi(ay.Anahtar)} · {PatronBicim.AdetFormat(ay.Adet)} kalem · {PatronSayi.TlFormat(ay.ToplamTl)}";
        return ay.DovizliAdet > 0 ? $"{metin} + {PatronBicim.AdetFormat(ay.DovizliAdet)} dövizli" : metin;
    }

    /// <summary>Kalemin gün sütunu: geçmiş kovasında tam tarih, ay kovasında ayın günü.</summary>
    public static string OdemeGunMetni(PatronOdemeKalemi kalem, string kova)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        var vade = DateOnly.ParseExact(kalem.Vade, Iso, CultureInfo.InvariantCulture);
        return kova == GecmisAnahtari ? TrBicim.Tarih(vade) : vade.ToString("dd", PatronSayi.Tr);
    }

    /// <summary>Kalemin alt satırı: evrak türü, banka, belge no ve borçlu firma; boşlar atlanır.</summary>
    public static string OdemeKalemAltMetni(PatronOdemeKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        return AltMetin(kalem.EvrakTuru.Etiket(), kalem.Banka, kalem.BelgeNo, kalem.BorcluFirma);
    }

    /// <summary>Çıkarılan kalemin alt satırı: vade, evrak türü, çıkaran ve çıkarma zamanı.</summary>
    public static string OdemeCikarilanAltMetni(PatronCikarilanOdeme satir)
    {
        ArgumentNullException.ThrowIfNull(satir);
        return AltMetin(PatronTarih.IsoToTrTarih(satir.Vade), satir.EvrakTuru.Etiket(), satir.Cikaran,
            string.IsNullOrWhiteSpace(satir.CikarmaZamani) ? null : PatronTarih.IsoToTrTarih(satir.CikarmaZamani));
    }

    private static string AltMetin(params string?[] parcalar) =>
        string.Join(" · ", parcalar.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p!.Trim()));

    /// <summary>Mikro kaynaklı kalemin rozeti; tablodaki kalemde <c>null</c>.</summary>
    public static string? OdemeRozeti(PatronOdemeKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        return kalem.Kaynak switch
        {
            OdemeKaynagi.MikroCek => "Mikro çek",
            OdemeKaynagi.MikroKredi => "Mikro kredi",
            _ => null,
        };
    }

    public static string KaynakEtiketi(OdemeKaynagi kaynak) => kaynak switch
    {
        OdemeKaynagi.Tablo => "Ödeme tablosu",
        OdemeKaynagi.MikroCek => "Mikro · çek",
        OdemeKaynagi.MikroKredi => "Mikro · kredi taksiti",
        _ => "Bilinmiyor",
    };

    /// <summary>Dövizli kalemler TL toplamlarına katılmaz; varsa bunu söyleyen not.</summary>
    public static string? DovizliNotu(int dovizliAdet) => dovizliAdet > 0
        ? $"{PatronBicim.AdetFormat(dovizliAdet)} dövizli kalem TL toplamlarına katılmadı; tutarları kendi dövizinde."
        : null;

    /// <summary>Firma süzgecinin anahtarı: büyük/küçük harf ve Türkçe harf farkı gözetilmez.</summary>
    public static string FirmaAnahtari(string ad) => TurkceArama.Normalize(ad);

    /// <summary>
    /// Önerilerden girilen metni içerenler (Türkçe harf ve büyük/küçük harf farkı gözetilmez);
    /// metnin kendisi önerilmez, en çok <paramref name="enCok"/> öneri.
    /// </summary>
    public static IReadOnlyList<string> OneriSuz(IReadOnlyList<string> oneriler, string? metin, int enCok)
    {
        ArgumentNullException.ThrowIfNull(oneriler);
        var aranan = TurkceArama.Normalize(metin);
        return oneriler
            .Where(o => !string.IsNullOrWhiteSpace(o))
            .Where(o => TurkceArama.Normalize(o) is var n && n != aranan && n.Contains(aranan, StringComparison.Ordinal))
            .Take(Math.Max(0, enCok))
            .ToList();
    }

    /// <summary>Listenin satırları: her ay için başlık; açık ayın ardından kalemleri.</summary>
    public static IReadOnlyList<OdemeListeSatiri> OdemeListeSatirlari(IReadOnlyList<OdemeAyi> aylar, Func<string, bool> acikMi)
    {
        ArgumentNullException.ThrowIfNull(aylar);
        ArgumentNullException.ThrowIfNull(acikMi);
        var satirlar = new List<OdemeListeSatiri>();
        foreach (var ay in aylar)
        {
            var acik = acikMi(ay.Anahtar);
            satirlar.Add(new OdemeListeSatiri.Baslik(ay, acik));
            if (acik) satirlar.AddRange(ay.Kalemler.Select(k => new OdemeListeSatiri.Kalem(k, ay.Anahtar)));
        }
        return satirlar;
    }

    /// <summary>Tablonun toplam satırı: bütün ayların kalemleri tek «toplam» ayında.</summary>
    public static OdemeAyi OdemeTabloToplami(IReadOnlyList<OdemeAyi> aylar)
    {
        ArgumentNullException.ThrowIfNull(aylar);
        return AyKur("toplam", aylar.SelectMany(a => a.Kalemler).ToList());
    }

    public static string OdemeTabloEtiketi(string anahtar) => PatronBicim.AyUzunEtiketi(anahtar);

    /// <summary>Tablo hücresi: sıfır "—", diğerleri kuruşsuz TL.</summary>
    public static string OdemeTabloTutari(double tutar) =>
        PatronSayi.KurussuzSifirMi(tutar) ? "—" : PatronSayi.TlFormat(tutar);

    /// <summary>Panodaki ödemeler kartının yeri: erişim yoksa gizli; veri varken üst şeritte, yokken liste başında.</summary>
    public static OdemeKartiYeri KartYeri(bool erisim, bool veriVar) =>
        !erisim ? OdemeKartiYeri.Gizli : veriVar ? OdemeKartiYeri.UstSerit : OdemeKartiYeri.ListeBasi;
}

/// <summary>Panodaki ödemeler kartının yeri.</summary>
public enum OdemeKartiYeri { Gizli, UstSerit, ListeBasi }
