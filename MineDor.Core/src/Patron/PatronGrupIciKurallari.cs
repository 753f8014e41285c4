using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Konsolide raporlarda şirketler arası (grup içi) elemenin metin kuralları: grup firmalarının
/// birbirleriyle olan tutarları çift sayılmasın diye toplamdan çıkarılır; tek firma görünümünde
/// eleme yoktur.
/// </summary>
public static class PatronGrupIciKurallari
{
    /// <summary>
    /// Gösterilecek bir eleme sonucu: konsolide görünümde, elenen kalem, satır, fark ya da not
    /// varsa kaynak; yoksa null (kart ekranda boşluk bırakmaz).
    /// </summary>
    public static PatronGrupIci? Gorunum(bool konsolide, PatronGrupIci? grupIci)
    {
        if (!konsolide || grupIci is null) return null;
        bool icerikVar = grupIci.Kalemler.Count > 0 || grupIci.Satirlar.Count > 0
            || grupIci.Fark is not null || grupIci.Notlar.Count > 0;
        return icerikVar ? grupIci : null;
    }

    /// <summary>Konsolide görünümde eleme yapıldıysa alt başlığa "şirketler arası tutarlar elendi" eklenir.</summary>
    public static string AltBaslik(string? altBaslik, bool konsolide, PatronGrupIci? grupIci)
    {
        var temel = altBaslik?.Trim() ?? string.Empty;
        if (Gorunum(konsolide, grupIci) is null) return temel;
        return temel.Length == 0 ? "Şirketler arası tutarlar elendi" : temel + " · şirketler arası tutarlar elendi";
    }

    /// <summary>Konsolide görünüm ama eleme verisi gelmedi: firmaların birbirine olan tutarları basit toplamda kalır.</summary>
    public static bool BasitToplamNotuGosterilir(bool konsolide, PatronGrupIci? grupIci) => konsolide && grupIci is null;

    /// <summary>Boş rapor notu; eleme yapıldıysa boşluğun elemeden de gelebileceği eklenir.</summary>
    public static string BosNotu(bool konsolide, PatronGrupIci? grupIci, string bosMetni)
        => Gorunum(konsolide, grupIci) is null
            ? bosMetni
            : bosMetni + " Şirketler arası tutarlar elendiği için konsolide görünümde kalan olmayabilir.";

    /// <summary>Grubu tanımlayan önekler; yoksa null.</summary>
    public static string? OnekMetni(PatronGrupIci grupIci)
    {
        ArgumentNullException.ThrowIfNull(grupIci);
        return grupIci.Onekler.Count == 0 ? null : "Grup içi sayılan önekler: " + string.Join(", ", grupIci.Onekler);
    }

    /// <summary>Elemenin açıklaması; elenen kalem ya da satır yoksa null.</summary>
    public static string? Aciklamasi(PatronGrupIci grupIci)
    {
        ArgumentNullException.ThrowIfNull(grupIci);
        return grupIci.Kalemler.Count == 0 && grupIci.Satirlar.Count == 0
            ? null
            : "Grup firmalarının birbirleriyle olan tutarları konsolide toplamda iki kez sayılmasın diye çıkarıldı.";
    }

    /// <summary>Elenen bir kalem: "Alacak: ₺1.250.000 (12 kayıt)".</summary>
    public static string KalemMetni(PatronGrupIciKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        var metin = kalem.Etiket + ": " + PatronSayi.TlFormat(kalem.Tutar);
        return kalem.Adet > 0 ? metin + " (" + PatronBicim.AdetFormat(kalem.Adet) + " kayıt)" : metin;
    }

    /// <summary>
    /// Grup içi karşılıkların farkı; verilmediyse null. Kuruşsuz sıfır değilse uyarıdır: firmaların
    /// birbirine dair kayıtları tutmuyor.
    /// </summary>
    public static GrupIciFarkSatiri? FarkSatiri(double? fark)
    {
        if (fark is not double f) return null;
        return f.KurussuzSifirMi()
            ? new GrupIciFarkSatiri("Grup içi karşılıklar birbirini tutuyor; fark yok.", false)
            : new GrupIciFarkSatiri("Grup içi karşılıklar arasında " + PatronSayi.TlFormat(Math.Abs(f)) +
                                    " fark var; firmaların birbirine dair kayıtları tutmuyor.", true);
    }

    /// <summary>Firma bazında elenen satırların başlığı.</summary>
    public static string SatirBasligi(PatronGrupIci grupIci)
    {
        ArgumentNullException.ThrowIfNull(grupIci);
        return grupIci.Satirlar.Count == 0
            ? "Firma bazında elenen satır yok"
            : "Firma bazında elenenler (" + PatronBicim.AdetFormat(grupIci.Satirlar.Count) + ")";
    }

    /// <summary>Elenen satırın alt metni: firma adı ve (başlık unvansa) kod.</summary>
    public static string SatirAltMetni(PatronGrupIciSatiri satir, Func<string, string> firmaAdi)
    {
        ArgumentNullException.ThrowIfNull(satir);
        ArgumentNullException.ThrowIfNull(firmaAdi);
        var parcalar = new List<string>(2);
        if (!string.IsNullOrWhiteSpace(satir.FirmaKod)) parcalar.Add(firmaAdi(satir.FirmaKod));
        if (!string.IsNullOrWhiteSpace(satir.Unvan)) parcalar.Add(satir.Kod);
        return string.Join(" · ", parcalar);
    }

    /// <summary>Proje kartında konsolide görünümde elenen grup içi gelir/gider; yoksa null.</summary>
    public static string? ProjeMetni(bool konsolide, PatronProjeKalemi kalem)
    {
        ArgumentNullException.ThrowIfNull(kalem);
        if (!konsolide) return null;
        var parcalar = new List<string>(2);
        if (kalem.GrupIciGelir is double gelir && !gelir.KurussuzSifirMi()) parcalar.Add("gelir " + PatronSayi.TlFormat(gelir));
        if (kalem.GrupIciGider is double gider && !gider.KurussuzSifirMi()) parcalar.Add("gider " + PatronSayi.TlFormat(gider));
        return parcalar.Count == 0 ? null : "Grup içi elenen: " + string.Join(" · ", parcalar);
    }
}
