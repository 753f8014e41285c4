using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Muavin (müşteri/tedarikçi dökümü) ekranının çağrı hedefi.</summary>
public sealed record MuavinHedefi(string? Firma);

public static class PatronBicim
{
    private static readonly string[] AyKisa = ["Oca", "Şub", "Mar", "Nis", "May", "Haz", "Tem", "Ağu", "Eyl", "Eki", "Kas", "Ara"];
    private static readonly string[] AyUzun = ["Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık"];

    /// <summary>"2025-1" → "Oca 25", "2025-6" → "Haz" (eksen etiketi); "gecmis"/"sonra" tam etiket; tanınmayan aynen kalır.</summary>
    public static string AyEtiketi(string anahtar)
    {
        var a = anahtar ?? "";
        if (a == "gecmis") return "Geçmiş";
        if (a == "sonra") return "Sonra";
        var p = a.Split('-');
        if (p.Length != 2) return a;
        // Only "year-month" with both parts numeric and the month in 1..12 is labelled; anything
        // else is returned unchanged.
        if (!int.TryParse(p[0], out var yil) || !int.TryParse(p[1], out var ay) || ay is < 1 or > 12) return a;
        // Ocak'a yıl eklenir; eksende hangi yıla geçildiği belli olsun.
        return ay == 1 ? $"{AyKisa[ay - 1]} {yil % 100}" : AyKisa[ay - 1];
    }

    /// <summary>Tooltip biçimi: "2025-6" → "Haziran 2025".</summary>
    public static string AyUzunEtiketi(string anahtar)
    {
        var a = anahtar ?? "";
        if (a == "gecmis") return "Vadesi geçmiş";
        if (a == "sonra") return "Daha sonra";
        var p = a.Split('-');
        // Unlike AyEtiketi, extra dash-separated parts are tolerated, so "2025-6-x" still gives
        // "Haziran 2025".
        if (p.Length < 2 || !int.TryParse(p[0], out var yil) || !int.TryParse(p[1], out var ay) || ay is < 1 or > 12) return a;
        return $"{AyUzun[ay - 1]} {yil}";
    }

    /// <summary>Kısa tutar: milyar "mr", milyon "mn", 10.000 ve üstü "bin"; daha küçüğü ondalıksız TL biçimi.</summary>
    public static string KisaTutar(double tutar)
    {
        var a = Math.Abs(tutar); var onEk = tutar < 0 ? "-₺" : "₺";
        // Each band divides the absolute value, so the sign comes only from the prefix; -2,340,000
        // gives "-₺2,3 mn".
        if (a >= 1e9) return onEk + Ondalikli(a / 1e9) + " mr";
        if (a >= 1e6) return onEk + Ondalikli(a / 1e6) + " mn";
        // Between 10,000 and a million the thousands are truncated, not rounded: 19,999 gives "₺19
        // bin".
        if (a >= 10000) return onEk + ((long)(a / 1000)).ToString() + " bin";
        return PatronSayi.TlFormat(tutar, false);
    }

    /// <summary>Adet ondalıksız – TutarFormat(_,false)'in adlandırılmış kardeşi.</summary>
    public static string AdetFormat(this int adet) => PatronSayi.TutarFormat(adet, false);

    /// <summary>Seri türüne ve yönüne göre ön ve arka renk.</summary>
    public static (SeriRengi On, SeriRengi Arka) SeriRenkleri(PatronSeriTuru tur, bool? varlik) =>
        tur == PatronSeriTuru.CiftYonlu ? (SeriRengi.Olumlu, SeriRengi.Olumsuz)
        : tur == PatronSeriTuru.Yigin ? (SeriRengi.Marka, SeriRengi.Marka)
        : varlik == true ? (SeriRengi.Olumlu, SeriRengi.Olumsuz)
        : varlik == false ? (SeriRengi.Olumsuz, SeriRengi.Olumlu)
        : (SeriRengi.Marka, SeriRengi.Notr);

    public static MuavinHedefi? MuavinHedefiCoz(string secim, PatronHesap hesap)
    {
        ArgumentNullException.ThrowIfNull(hesap);
        // The comparison is case-sensitive, so "Hepsi" is taken as a firm code; a null selection
        // yields a target with a null firm.
        if (!string.Equals(secim, "hepsi", StringComparison.Ordinal)) return new MuavinHedefi(secim);
        // "hepsi" seçiliyken hesabın firması kullanılır; yoksa hedef yok.
        return string.IsNullOrWhiteSpace(hesap.FirmaKod) ? null : new MuavinHedefi(hesap.FirmaKod);
    }

    /// <summary>Evrak konumu etiketi. 1 = müşteri evrakında ciro edildi, kendi evrakında verildi.</summary>
    public static string KonumEtiketi(int konum, bool musteriEvraki) => konum switch
    {
        0 => "Portföyde",
        1 => musteriEvraki ? "Ciro edildi" : "Verildi",
        2 => "Tahsilde",
        3 => "Teminatta",
        6 => "Karşılıksız",
        7 => "Karşılıksız, iade",
        8 => "İcrada",
        9 => "Kısmen ödendi",
        _ => $"Konum {konum}",
    };

    /// <summary>Fiş türü etiketi.</summary>
    public static string FisTuruEtiketi(int tur) => tur switch
    {
        0 => "Mahsup",
        1 => "Tahsil",
        2 => "Tediye",
        3 => "Açılış",
        4 => "Kapanış",
        _ => "Fiş",
    };

    /// <summary>Seçim metni: "hepsi" → "Tüm firmalar (basit toplam)", kod → firma adı (yoksa kod). Tooltip başlığı.</summary>
    public static string? FirmaSecimiEtiketi(string secim, IReadOnlyList<PatronFirma> firmalar) =>
        string.Equals(secim, "hepsi", StringComparison.Ordinal) ? "Tüm firmalar (basit toplam)" :
        secim is null ? null :
        (firmalar ?? []).FirstOrDefault(f => string.Equals(f.Kod, secim, StringComparison.OrdinalIgnoreCase))?.Ad ?? secim;

    /// <summary>
    /// Rounds to one decimal half away from zero and drops a trailing zero: 2.05 gives "2,1" and
    /// 3.0 gives "3", using the Turkish decimal comma.
    /// </summary>
    private static string Ondalikli(double d) => (Math.Round(d * 10, MidpointRounding.AwayFromZero) / 10).ToString("0.#", PatronSayi.Tr);
}
