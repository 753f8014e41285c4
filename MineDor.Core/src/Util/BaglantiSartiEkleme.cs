/*
 * Turns the work of adding a link condition into display text. It previews how many note lines
 * read as price rules. It maps a save reply to a state, the text to show and a message. It also
 * formats the timestamp, action and user labels of the history of who added it. Sonuclandir
 * returns one of the fixed Turkish messages unless the reply carries its own error message.
 */
using System.Globalization;
using MineDor.Core.Models;
using MineDor.Core.Zaman;

namespace MineDor.Core.Util;

public static class BaglantiSartiEkleme
{
    public const string KayitYokMetni = "Bu not uygulamadan yazılmamış. Mikro cari kartından girilmiş olabilir; orada yazan bilgisi tutulmuyor.";

    public const string EklendiMetni = "Bağlantı şartı eklendi.";

    public const string ZatenVarMetni = "Bu cari için bağlantı şartı zaten eklenmiş — güncel hâli yüklendi.";

    public const string KaydedilemediMetni = "Bağlantı şartı kaydedilemedi.";

    /// <summary>
    /// Counts the trimmed non-blank lines that pass kuralMi and returns null for an empty note,
    /// otherwise a message for none, all, or a mix; e.g. 5 lines with 3 rules reports 3 rule lines
    /// and 2 plain lines.
    /// </summary>
    public static string? Ozet(string? metin, Func<string, bool> kuralMi)
    {
        var doluSatirlar = (metin ?? string.Empty).Split('\n')
            .Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        if (doluSatirlar.Count == 0) return null;

        int kural = doluSatirlar.Count(kuralMi);
        if (kural == 0) return "Fiyat kuralı biçimine uymuyor — düz not olarak kaydedilir, \"Uygula\" çıkmaz.";
        if (kural == doluSatirlar.Count) return $"{kural} satır fiyat kuralı olarak okunuyor.";
        return $"{kural} satır fiyat kuralı olarak okunuyor, {doluSatirlar.Count - kural} satır düz not.";
    }

    public static BaglantiSartiEklemeSonucu Sonuclandir(CariBaglantiSartiSonucu yanit, string gonderilen)
    {
        // A blank returned text counts as missing, so a successful save falls back to the text
        // that was sent.
        var metin = string.IsNullOrWhiteSpace(yanit.Metin) ? null : yanit.Metin;

        if (yanit.Basarili && yanit.Durum is "KAYDEDILDI" or "DEGISIKLIK_YOK")
            return new BaglantiSartiEklemeSonucu(BaglantiSartiEklemeDurumu.Eklendi, metin ?? gonderilen, EklendiMetni);

        // A conflict yields ZatenVar only when the reply carries the current text; without it the
        // reply falls through to the error case.
        if (yanit.Durum == "CAKISMA" && metin is not null)
            return new BaglantiSartiEklemeSonucu(BaglantiSartiEklemeDurumu.ZatenVar, metin, ZatenVarMetni);

        return new BaglantiSartiEklemeSonucu(BaglantiSartiEklemeDurumu.Hata, null,
            string.IsNullOrWhiteSpace(yanit.Mesaj) ? KaydedilemediMetni : yanit.Mesaj);
    }

    public static string ZamanMetni(string? iso)
    {
        if (string.IsNullOrWhiteSpace(iso)) return "—";
        // Times without an offset are read as UTC, and input that does not parse is shown as it
        // came.
        if (!DateTimeOffset.TryParse(iso, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var an))
            return iso;
        return TrZaman.Yerel(an).ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
    }

    public static string IslemMetni(string? islem) => islem switch
    {
        "EKLENDI" => "Ekledi",
        "DEGISTI" => "Değiştirdi",
        "TEMIZLENDI" => "Temizledi",
        _ => string.IsNullOrWhiteSpace(islem) ? "—" : islem
    };

    public static string KisiMetni(BaglantiSartiEkleyenKaydi k) =>
        Dolu(k.AdSoyad) ?? Dolu(k.KullaniciAdi) ?? "Kullanıcı #" + k.KullaniciId.ToString(CultureInfo.InvariantCulture);

    public static string? AyrintiMetni(BaglantiSartiEkleyenKaydi k)
    {
        var kullanici = Dolu(k.KullaniciAdi);
        // The username becomes a detail only when a full name also exists, because KisiMetni
        // already shows the username when the full name is missing.
        var adSoyad = kullanici is not null && Dolu(k.AdSoyad) is not null ? kullanici : null;
        var parca = new[] { adSoyad, Dolu(k.Rol) }.Where(p => p is not null);
        var metin = string.Join(" · ", parca);
        return metin.Length > 0 ? metin : null;
    }

    private static string? Dolu(string? s) => string.IsNullOrWhiteSpace(s) ? null : s;
}
