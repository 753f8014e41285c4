/*
 * Pure rules for the customer-account opening form, working on immutable CariAcmaDurum records:
 * each state-changing method returns either the record it got or a copy made with `with`, and none
 * mutates its input or that input's sets. Eksikler validates a state, Mesaj turns each result into
 * user text, and IstekOlustur maps the state to the request DTO. Auto-fill from an existing
 * account (FormuDoldur), its undo (OtomatikAlanlariTemizle) and manual edits (AlanDegisti) all
 * read and update OtomatikDolanAlanlar, KullaniciDuzenledi and OtomatikKaynakKodu, which decide
 * what a later fill may overwrite or clear.
 */
using System.Globalization;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Util;

namespace MineDor.Api.Client.Kurallar;

/// <summary>Masaüstü CariAcmaUI form kurallarının saf ve test edilebilir hali.</summary>
public static class CariAcmaKurallari
{
    /// <summary>Masaüstünde FormCariAcma.CariHesapKarsilastirmaLabeli.Text.</summary>
    public const string SorguBeklemeMetni = "Bilgiler alınıyor - birkaç saniye sürebilir";
    /// <summary>Masaüstünde FormCariAcmaui.VADEHESAPENEMASI.Maximum.</summary>
    public const int VadeGunMax = 365;
    /// <summary>Masaüstünde FormCariAcmaui.POSTAKODUTEXTBOX.MaxLength.</summary>
    public const int PostaKoduHane = 5;

    /// <summary>
    /// Uppercasing under tr-TR maps "i" to "İ" rather than "I", so BuyukHarf gives Turkish-correct
    /// capitals whatever the machine's current culture is.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Masaüstünde ToUpperTurkish: CultureInfo("tr-TR") ile büyük harfe çevirir.</summary>
    public static string BuyukHarf(string? deger) => (deger ?? string.Empty).ToUpper(Tr);

    /// <summary>Masaüstünde FormCariAcma.BtnKaydetClick içindeki eksik alan durumu mesajlarının aynıları.</summary>
    public static string Mesaj(CariAcmaEksik eksik) => eksik switch
    {
        CariAcmaEksik.Vkn => "Vergi/TC kimlik numarası geçerli değil",
        CariAcmaEksik.SahisTckn => "Şahıs firmasında TC kimlik numarası zorunludur (11 hane).",
        CariAcmaEksik.Unvan => "Ünvan zorunlu",
        CariAcmaEksik.Il => "İl seçilmeli",
        CariAcmaEksik.Ilce => "İlçe zorunlu",
        CariAcmaEksik.Adres => "Adres zorunlu",
        CariAcmaEksik.Vdaire => "Vergi dairesi zorunlu",
        CariAcmaEksik.PostaKodu => "Posta kodu 5 hane olmalı",
        CariAcmaEksik.Temsilci => "Temsilci seçilmeli",
        CariAcmaEksik.Vade => "Vadeli seçildiğinde vade günü 1-365 arasında olmalı",
        CariAcmaEksik.Telefon => "Telefon 10 hane olmalı (başında 0 olmadan)",
        _ => "Eksik alan"
    };

    /// <summary>Masaüstünde FormCariAcma.BtnKaydetClick içindeki sırayla aynı kurallar.</summary>
    public static IReadOnlySet<CariAcmaEksik> Eksikler(CariAcmaDurum d)
    {
        // Every check runs on its own and adds to a set, so all missing items are reported
        // together rather than stopping at the first; the set itself keeps no order.
        var eksikler = new HashSet<CariAcmaEksik>();
        if (!d.VknGecerli) eksikler.Add(CariAcmaEksik.Vkn);
        if (d.SahisVknCakismasi) eksikler.Add(CariAcmaEksik.SahisTckn);
        // IsNullOrWhiteSpace means a value of only spaces, such as "  ", counts as missing.
        if (string.IsNullOrWhiteSpace(d.Unvan)) eksikler.Add(CariAcmaEksik.Unvan);
        if (string.IsNullOrWhiteSpace(d.PlakaKodu)) eksikler.Add(CariAcmaEksik.Il);
        if (string.IsNullOrWhiteSpace(d.Ilce)) eksikler.Add(CariAcmaEksik.Ilce);
        if (string.IsNullOrWhiteSpace(d.Adres)) eksikler.Add(CariAcmaEksik.Adres);
        if (string.IsNullOrWhiteSpace(d.VdaireAdi)) eksikler.Add(CariAcmaEksik.Vdaire);
        // Only the length is tested, so "3400" fails but any five characters, such as "12a45",
        // pass.
        if (d.PostaKodu.Length != PostaKoduHane) eksikler.Add(CariAcmaEksik.PostaKodu);
        if (string.IsNullOrWhiteSpace(d.TemsilciKodu)) eksikler.Add(CariAcmaEksik.Temsilci);
        if (!TelefonNo.GecerliMi(d.Telefon)) eksikler.Add(CariAcmaEksik.Telefon);
        // The due-day rule applies only to the Vadeli group: "abc" fails parsing, "0" is below 1,
        // "366" is above VadeGunMax; "30" passes. For any other group VadeGunu is ignored.
        if (d.Grup == CariAcmaGrubu.Vadeli && (!int.TryParse(d.VadeGunu, out var vade) || vade < 1 || vade > VadeGunMax))
            eksikler.Add(CariAcmaEksik.Vade);
        return eksikler;
    }

    /// <summary>Masaüstünde ValueMember yalnız temsilci kodu taşır; kodsuz metin form değerine yazılamaz.</summary>
    public static string? SecilebilirTemsilci(CariAcmaDurum d, string? gelen)
    {
        // Input is trimmed and an empty result means no representative, so free text can never
        // become the form value.
        var ad = gelen?.Trim();
        if (string.IsNullOrEmpty(ad)) return null;
        // The candidate list depends on whether the representative is picked from the salesperson
        // list or from the other option list.
        var liste = d.TemsilciListedenSecilir ? d.PlasiyerListesi : d.TemsilciSecenekleri;
        // Matching ignores case but returns the list's own spelling: " ab " against a list holding
        // "AB" gives "AB"; no match gives null.
        return liste.FirstOrDefault(x => string.Equals(x, ad, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Masaüstünde FormCariAcma.İlk açılışta otomatik atama: role göre tek temsilci.</summary>
    public static string BaslangicTemsilcisi(bool fullAccess, IReadOnlyList<string> kendiKodlari) =>
        fullAccess ? "" : kendiKodlari.Count == 1 ? kendiKodlari[0] : "";

    /// <summary>Masaüstünde FormCariAcma.TemsilciyiListedenSec: mevcut seçim korunur, liste dışı role ait ilk kod alınır.</summary>
    public static string? TemsilciOnSecimi(string? mevcutSecim, bool listedenSecilir,
        IReadOnlyList<string> kendiKodlari, IReadOnlyList<string> liste)
    {
        // A non-blank existing choice always wins and is returned unchanged.
        if (!string.IsNullOrWhiteSpace(mevcutSecim)) return mevcutSecim;
        // When the representative is not chosen from a list there is nothing to preselect, so an
        // empty string is returned.
        if (!listedenSecilir) return "";
        // Returns the first of the user's own codes, in the user's spelling, that appears in the
        // list ignoring case; "" when none does.
        return kendiKodlari.FirstOrDefault(k => liste.Any(x => string.Equals(x, k, StringComparison.OrdinalIgnoreCase))) ?? "";
    }

    /// <summary>Masaüstünde FormCariAcma.DOLDURRADIOBUTTON_CheckedChanged: ünvan, vergi dairesi, ilçe, adres, posta, plaka ve temsilci alanlarını aynı dolu/değişmedi kurallarıyla doldurur.</summary>
    public static CariAcmaDurum FormuDoldur(CariAcmaDurum d, VknMevcutCariDto kaynak, bool kullaniciEylemi)
    {
        // Only an explicit false blocks filling; a null Kapsamimda is treated as in scope.
        if (kaynak.Kapsamimda == false) return d;
        var yazilanlar = new HashSet<CariFormAlani>();
        // Blank incoming values keep the current one. An automatic fill only writes into empty
        // fields the user has not edited, while a user action overwrites. Each field actually
        // written is recorded in yazilanlar.
        string AlanDoldur(CariFormAlani alan, string? gelen, string mevcut)
        {
            var deger = gelen?.Trim();
            if (string.IsNullOrWhiteSpace(deger)) return mevcut;
            if (!kullaniciEylemi && !string.IsNullOrWhiteSpace(mevcut)) return mevcut;
            if (!kullaniciEylemi && d.KullaniciDuzenledi.Contains(alan)) return mevcut;
            yazilanlar.Add(alan);
            return deger;
        }

        // The province plate is read from the second dot-separated part of the source account
        // code: for "120.34.001" it is "34", kept only if it is two ASCII digits and a province
        // with that plate exists.
        var parcalar = (kaynak.CariKod ?? "").Split('.');
        string? plaka = parcalar.Length > 1 && parcalar[1].Length == 2 && parcalar[1].All(char.IsAsciiDigit)
            && d.Iller.Any(i => i.Plaka == parcalar[1]) ? parcalar[1] : null;
        // Computed before the record copy because the tax office code decision below depends on
        // whether the name was written in this call.
        var vdaire = AlanDoldur(CariFormAlani.VdaireAdi, kaynak.VdaireAdi, d.VdaireAdi);
        // The tax office code is only taken from the source when its name was written too, so code
        // and name come from the same account; otherwise the current code stays.
        var vkod = !yazilanlar.Contains(CariFormAlani.VdaireAdi)
            ? (d.VdaireKodu ?? "")
            : AlanDoldur(CariFormAlani.VdaireKodu, kaynak.VdaireKodu, d.VdaireKodu ?? "");

        var sonuc = d with
        {
            Unvan = AlanDoldur(CariFormAlani.Unvan, kaynak.Unvan, d.Unvan),
            VdaireAdi = vdaire,
            VdaireKodu = string.IsNullOrWhiteSpace(vkod) ? null : vkod,
            Ilce = AlanDoldur(CariFormAlani.Ilce, kaynak.Ilce, d.Ilce),
            Adres = AlanDoldur(CariFormAlani.Adres, kaynak.Adres, d.Adres),
            PostaKodu = AlanDoldur(CariFormAlani.PostaKodu, kaynak.PostaKodu, d.PostaKodu),
            PlakaKodu = AlanDoldur(CariFormAlani.Plaka, plaka, d.PlakaKodu),
            TemsilciKodu = AlanDoldur(CariFormAlani.Temsilci, SecilebilirTemsilci(d, kaynak.TemsilciKodu), d.TemsilciKodu)
        };
        // When nothing was written the original record is returned, so the auto-fill markers and
        // source code stay as they were.
        if (yazilanlar.Count == 0) return d;
        // Written fields join the auto-filled set and leave the user-edited set, so a later clear
        // removes them and a later automatic fill treats them as not user-edited.
        return sonuc with
        {
            OtomatikDolanAlanlar = new HashSet<CariFormAlani>(d.OtomatikDolanAlanlar.Concat(yazilanlar)),
            KullaniciDuzenledi = new HashSet<CariFormAlani>(d.KullaniciDuzenledi.Except(yazilanlar)),
            OtomatikKaynakKodu = kaynak.CariKod
        };
    }

    /// <summary>Masaüstünde DoldurRdBtnBox.Checked=false: yalnız otomatik yazılan alanlar silinir.</summary>
    public static CariAcmaDurum OtomatikAlanlariTemizle(CariAcmaDurum d)
    {
        var alanlar = d.OtomatikDolanAlanlar;
        // With nothing auto-filled, only the source code is dropped and field values stay.
        if (alanlar.Count == 0) return d with { OtomatikKaynakKodu = null };
        // Only fields recorded as auto-filled are blanked (VdaireKodu becomes null, the others
        // ""); KullaniciDuzenledi is left as it is.
        return d with
        {
            Unvan = alanlar.Contains(CariFormAlani.Unvan) ? "" : d.Unvan,
            VdaireAdi = alanlar.Contains(CariFormAlani.VdaireAdi) ? "" : d.VdaireAdi,
            VdaireKodu = alanlar.Contains(CariFormAlani.VdaireKodu) ? null : d.VdaireKodu,
            Ilce = alanlar.Contains(CariFormAlani.Ilce) ? "" : d.Ilce,
            Adres = alanlar.Contains(CariFormAlani.Adres) ? "" : d.Adres,
            PostaKodu = alanlar.Contains(CariFormAlani.PostaKodu) ? "" : d.PostaKodu,
            PlakaKodu = alanlar.Contains(CariFormAlani.Plaka) ? "" : d.PlakaKodu,
            TemsilciKodu = alanlar.Contains(CariFormAlani.Temsilci) ? "" : d.TemsilciKodu,
            OtomatikDolanAlanlar = new HashSet<CariFormAlani>(),
            OtomatikKaynakKodu = null
        };
    }

    /// <summary>Masaüstünde doldurulmuş alan elle değişince bayrak kalkar; alan artık o müşteriden aktarılmış sayılmaz.</summary>
    public static CariAcmaDurum AlanDegisti(CariAcmaDurum yeni, CariFormAlani alan)
    {
        // Fresh sets are built so the earlier record, which shares its set instances with copies
        // made by `with`, is not changed.
        var otomatik = new HashSet<CariFormAlani>(yeni.OtomatikDolanAlanlar);
        otomatik.Remove(alan);
        var kullanici = new HashSet<CariFormAlani>(yeni.KullaniciDuzenledi) { alan };
        // Once no auto-filled field remains, the source code is cleared, so the state no longer
        // counts as filled from that account.
        return yeni with
        {
            OtomatikDolanAlanlar = otomatik,
            KullaniciDuzenledi = kullanici,
            OtomatikKaynakKodu = otomatik.Count == 0 ? null : yeni.OtomatikKaynakKodu
        };
    }

    /// <summary>Kapsamdaki cariler içinden önce son otomatik doldurmanın kaynağı, yoksa ilki alınır.</summary>
    public static VknMevcutCariDto? OtomatikDoldurmaKaynagi(CariAcmaDurum d)
    {
        // A null Kapsamimda counts as in scope, as in FormuDoldur.
        var kapsam = d.MevcutCariler.Where(c => c.Kapsamimda != false).ToList();
        // Prefers the account the last auto-fill came from, falling back to the first in-scope
        // account; null when none is in scope.
        return kapsam.FirstOrDefault(c => c.CariKod == d.OtomatikKaynakKodu) ?? kapsam.FirstOrDefault();
    }

    /// <summary>Form durumundan cari açma isteğini oluşturur.</summary>
    public static CariAcIstekDto IstekOlustur(CariAcmaDurum d, string istekKimligi)
    {
        // Values are taken as they stand; validity is decided by Eksikler, not here. Vkn, Unvan,
        // PlakaKodu, Adres and TemsilciKodu are passed even if blank, while the optional fields
        // below turn blanks into null.
        var vknGonderilen = d.Vkn;
        var unvan = d.Unvan;
        var il = d.PlakaKodu;
        var vdaireAdi = string.IsNullOrWhiteSpace(d.VdaireAdi) ? null : d.VdaireAdi;
        var vdaireKodu = d.VdaireKodu;
        var vadeli = d.Grup == CariAcmaGrubu.Vadeli ? "VADELI" : "PESIN";
        // Due days are sent as 0 for a cash customer or when VadeGunu does not parse.
        var vade = d.Grup == CariAcmaGrubu.Vadeli && int.TryParse(d.VadeGunu, out var vadeGun) ? vadeGun : 0;
        var temsilci = d.TemsilciKodu;
        var email = string.IsNullOrWhiteSpace(d.Email) ? null : d.Email;
        var adres = d.Adres;
        var ilce = string.IsNullOrWhiteSpace(d.Ilce) ? null : d.Ilce;
        var postaKodu = string.IsNullOrWhiteSpace(d.PostaKodu) ? null : d.PostaKodu;
        var telefon = string.IsNullOrWhiteSpace(d.Telefon) ? null : d.Telefon;
        // Without taxpayer data both e-invoice and e-dispatch flags are false and both default
        // aliases are null.
        var eFatura = d.Mukellef?.EFatura ?? false;
        var eIrsaliye = d.Mukellef?.EIrsaliye ?? false;
        // Positional arguments: the three literal nulls fill constructor slots this form never
        // sets, and the company type is sent as its integer value.
        return new CariAcIstekDto(vknGonderilen, unvan, null, il,
            vdaireAdi, vdaireKodu, vadeli, vade, temsilci, email, adres,
            null, ilce, postaKodu, null, telefon,
            eFatura, eIrsaliye, d.Mukellef?.VarsayilanEFaturaAlias, d.Mukellef?.VarsayilanEIrsaliyeAlias,
            (int)d.SirketTuruKovasi, istekKimligi);
    }
}
