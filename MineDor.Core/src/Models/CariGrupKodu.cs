using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MineDor.Core.Models;

/// <summary>
/// Cari grupları ekranının grup kodu kuralları; <see cref="Bos"/> boş grup kodunu
/// seçmek için kullanılan sentinel değerdir.
/// </summary>
public static class CariGrupKodu
{
    /// <summary>
    /// Must not collide with a real group code; SuzgecArgumani matches it case-insensitively and
    /// reports it separately, never inside the joined filter text.
    /// </summary>
    public const string Bos = "__BOS__";

    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// Sabit sıralama: Peşin - Vadeli - Şüpheli; bilinmeyen bir grup kodu bunlardan
    /// sonra, boş grup kodu en sonda durur.
    private static readonly string[] Sira = ["PEŞİN", "VADELİ", "ŞÜPHELİ"];

    public static int SiraIndex(string? grupKodu)
    {
        if (string.IsNullOrEmpty(grupKodu))
        {
            // Null or empty sorts after unknown codes: Sira.Length + 1 = 4, unknown = 3.
            return Sira.Length + 1;
        }

        // Uses Turkish upper-casing so dotted and dotless i match the entries, e.g. "vadeli" gives
        // index 1.
        string normal = grupKodu.Trim().ToUpper(Tr);
        int idx = Array.IndexOf(Sira, normal);
        return idx >= 0 ? idx : Sira.Length;
    }

    /// <summary>
    /// Seçili grup kodlarını tekilleştirip sıralayarak virgülle birleştirir.
    /// Dönüş değeri: (birleştirilmiş filtre metni — kod seçili değilse null,
    /// "Boş" öğesi seçili mi).
    /// </summary>
    public static (string? Filtre, bool Bos) SuzgecArgumani(IEnumerable<string?>? secili)
    {
        if (secili is null)
        {
            return (null, false);
        }

        bool bos = false;
        var kodlar = new List<string>();
        // Null, empty and whitespace entries are dropped, and duplicates differing only in case
        // keep their first spelling.
        foreach (var s in secili)
        {
            var kod = s?.Trim();
            if (string.IsNullOrEmpty(kod))
            {
                continue;
            }

            if (kod.Equals(Bos, StringComparison.OrdinalIgnoreCase))
            {
                bos = true;
                continue;
            }

            if (!kodlar.Contains(kod, StringComparer.OrdinalIgnoreCase))
            {
                kodlar.Add(kod);
            }
        }

        if (kodlar.Count == 0)
        {
            // With only the empty-code item or nothing chosen, Filtre is null, so callers must
            // check Bos on its own.
            return (null, bos);
        }

        // Sorting makes the same selection give the same text whatever the input order, e.g.
        // "b","A","a" gives "A,b".
        kodlar.Sort(StringComparer.OrdinalIgnoreCase);
        return (string.Join(',', kodlar), bos);
    }

    /// <summary>
    /// Gösterim adı — boş kod "Diğer", "ŞÜPHELİ" ise "Şüpheli"; diğer tüm kodlar
    /// yalnızca ilk harfi büyük yazılarak gösterilir.
    /// </summary>
    public static string GosterimAdi(string? grupKodu)
    {
        string ham = string.IsNullOrEmpty(grupKodu) ? "Diğer" : grupKodu;
        // Matched after trim and Turkish upper-casing, so any casing of the code shows as
        // "Şüpheli".
        if (ham.Trim().ToUpper(Tr) is "ŞÜPHELİ")
        {
            return "Şüpheli";
        }

        string kucuk = ham.ToLower(Tr);
        // Guards the [0] index; a whitespace-only code reaches here and is lowered as is, e.g.
        // "VADELİ" becomes "Vadeli".
        return kucuk.Length == 0 ? kucuk : char.ToUpper(kucuk[0], Tr) + kucuk[1..];
    }
}

/// <summary>
/// Bir grup kartının üç etiketi (Cari Sayısı/Borç/Alacak) ve biçimlenmiş üç değeri;
/// <c>GrupKodu</c> boşsa <see cref="CariGrupKodu.GosterimAdi"/> "Diğer".
/// </summary>
public sealed record CariGrupOzet(string? GrupKodu, int CariSayisi, decimal Borc, decimal Alacak)
{
    private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    public string GosterimAdi => CariGrupKodu.GosterimAdi(GrupKodu);

    /// <summary>
    /// <c>'{etiket} Cari'</c>/<c>'{etiket} Borç'</c>/<c>'{etiket} Alacak'</c>.
    /// </summary>
    public string CariSayisiLabel => GosterimAdi + " Cari";

    public string BorcLabel => GosterimAdi + " Borç";

    public string AlacakLabel => GosterimAdi + " Alacak";

    /// <summary>
    /// Uses the current culture, unlike the amounts below, which use Turkish formatting.
    /// </summary>
    public string FormatlanmisCariSayisi => CariSayisi.ToString();

    /// <summary>
    /// Tutar ondalıksız, binlik ayraçlı ve ₺ önekiyle gösterilir.
    /// </summary>
    public string FormatlanmisBorc =>
        "₺" + Borc.ToString("N0", Tr);

    public string FormatlanmisAlacak =>
        "₺" + Alacak.ToString("N0", Tr);
}
