using System.Globalization;
using System.Linq;

namespace MineDor.Core.Models;

/// <summary>
/// Pure helpers for a receipt's payment-terms note. Length checks, change detection and deletion
/// all compare the text after Temizle, so surrounding whitespace and CRLF versus LF never count as
/// an edit.
/// </summary>
public static class TahsilatBaglantiSarti
{
    /// <summary>
    /// Upper limit on the cleaned text length. Kaydedilebilir rejects anything longer.
    /// </summary>
    public const int Azami = 2000;
    /// <summary>
    /// Default number of non-blank lines shown on the flow card.
    /// </summary>
    public const int NotOzetSatir = 3;

    /// <summary>Teslim Takibi akışına girilsin mi?</summary>
    public static bool AcilsinMi(TahsilatMakbuzOlusturIstek istek) =>
        istek.Kalemler is { Count: > 0 } kalemler
            ? kalemler.Any(k => k.Tip == TahsilatMakbuzTip.Cek)
            : istek.Tip == TahsilatMakbuzTip.Cek;

    /// <summary>
    /// Bağlantı şartı kartı gösterilsin mi: çek varsa, tip çekse ya da kayıtlı şart varsa.
    /// </summary>
    public static bool KartGorunsunMu(TahsilatMakbuzDetay d) =>
        d.CekAdet > 0 || d.Tip == TahsilatMakbuzTip.Cek || !string.IsNullOrWhiteSpace(d.BaglantiSarti);

    /// <summary>
    /// Yalnız kesilmiş (KESILDI) makbuzun şartı düzenlenebilir.
    /// </summary>
    public static bool YazilabilirMi(string durum) =>
        string.Equals(durum, "KESILDI", StringComparison.OrdinalIgnoreCase);

    /// <summary>Satır sonları ve baş/son boşluk normalize edilir.</summary>
    public static string Temizle(string metin) =>
        (metin ?? string.Empty)
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n')
            .Trim();

    /// <summary>Temizlenmiş kayıtlı ve yeni metin farklı mı?</summary>
    public static bool DegistiMi(string kayitli, string yeni) =>
        !string.Equals(Temizle(kayitli), Temizle(yeni), StringComparison.Ordinal);

    /// <summary>
    /// Measures the cleaned text, so "  a\r\n" counts as 1 character.
    /// </summary>
    public static int Uzunluk(string metin) => Temizle(metin).Length;

    /// <summary>Alan temizlendi ve kayıtlı değer vardı: kayıt silme olarak yazılır.</summary>
    public static bool SilmeMi(string kayitli, string metin) =>
        !string.IsNullOrWhiteSpace(kayitli) && Uzunluk(metin) == 0;

    /// <summary>
    /// Yazılabilir belgede, metin değiştiyse ve Azami sınırını aşmıyorsa kaydedilebilir.
    /// </summary>
    public static bool Kaydedilebilir(string kayitli, string metin, bool yazilabilir) =>
        yazilabilir && DegistiMi(kayitli, metin) && Uzunluk(metin) <= Azami;

    /// <summary>
    /// True only inside the flow when both the field and the saved note are empty. A saved note,
    /// even one being cleared, hides this option.
    /// </summary>
    public static bool YokSecenegiVar(bool akis, string kayitli, string metin) =>
        akis && Uzunluk(metin) == 0 && string.IsNullOrWhiteSpace(kayitli);

    /// <summary>
    /// Kesilen makbuzun özeti: <c>künye · Çek n · Senet n · tutar</c>; adedi sıfır olan parça yazılmaz.
    /// </summary>
    public static string KesildiOzeti(TahsilatMakbuzDetay d)
    {
        // The identifier always comes first. With Çek 2, no notes and Senet 0, the result is "A-5
        // · Çek 2 · ₺1.500".
        var parcalar = new List<string>(4) { KunyeEtiketi(d.Seri, d.Sira) };
        if (d.CekAdet > 0) parcalar.Add($"Çek {d.CekAdet}");
        if (d.SenetAdet > 0) parcalar.Add($"Senet {d.SenetAdet}");
        // The amount is always the last part and is appended even when it is empty.
        parcalar.Add(d.FormatlanmisTutar);
        return string.Join(" · ", parcalar);
    }

    /// <summary>
    /// Makbuz künyesi: seri varsa <c>seri-sıra</c>, yoksa düz sıra.
    /// </summary>
    public static string KunyeEtiketi(string seri, int sira) =>
        !string.IsNullOrWhiteSpace(seri)
            ? $"{seri}-{sira}"
            : sira.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// PDF açılamadığında gösterilen bitiş metni; künye boşsa parantez yazılmaz.
    /// </summary>
    public static string PdfsizBitisMetni(string? kunyeEtiketi) =>
        "Makbuz kesildi" +
        (string.IsNullOrWhiteSpace(kunyeEtiketi) ? string.Empty : $" ({kunyeEtiketi})") +
        ". PDF açılamadı; Teslim Takibi'ndeki makbuzdan açabilirsiniz.";

    /// <summary>
    /// Kaydedilmemiş şartla çıkış onayı; alan boşaltıldıysa "silinsin mi?" diye sorar.
    /// </summary>
    public static CikisOnayiMetni CikisOnayi(string kayitli, string metin)
    {
        // Clearing a saved note takes priority, so the dialog offers deletion instead of saving.
        if (SilmeMi(kayitli, metin))
        {
            // Silme is true, so the confirm action writes a delete rather than a save.
            return new CikisOnayiMetni(
                Baslik: "Bağlantı şartı silinsin mi?",
                Govde: "Alanı boşalttınız. Silerseniz kayıtlı şart kalıcı olarak silinir; silmeden çıkarsanız kayıtlı şart olduğu gibi kalır.",
                KaydetEtiketi: "Şartı Sil",
                CikEtiketi: "Silmeden Çık",
                Silme: true);
        }

        // The body text depends on whether a note was saved before, because exiting either loses
        // new text or keeps the old note.
        return new CikisOnayiMetni(
            Baslik: "Bağlantı şartı kaydedilmedi",
            Govde: string.IsNullOrWhiteSpace(kayitli)
                ? "Yazdığınız bağlantı şartı kaydedilmedi. Kaydetmeden çıkarsanız yazdığınız kaybolur."
                : "Yaptığınız değişiklik kaydedilmedi. Kaydetmeden çıkarsanız kayıtlı şart değişmeden kalır.",
            KaydetEtiketi: "Kaydet",
            CikEtiketi: "Kaydetmeden Çık",
            Silme: false);
    }

    /// <summary>Akış kartı: boş olmayan ilk <paramref name="satir"/> satır.</summary>
    public static string NotOzeti(string? not, int satir = NotOzetSatir) =>
        string.Join("\n", Satirlar(not).Where(s => !string.IsNullOrWhiteSpace(s)).Take(satir));

    /// <summary>
    /// Keeps blank lines, unlike NotOzeti. A note with an empty middle line therefore counts as
    /// shortened even when its line count is within the limit.
    /// </summary>
    public static string NotTamMetin(string? not) => string.Join("\n", Satirlar(not));

    /// <summary>Özet tam metinden farklıysa not kısaltılmıştır.</summary>
    public static bool NotKisaltildiMi(string? not, int satir = NotOzetSatir) =>
        !string.Equals(NotOzeti(not, satir), NotTamMetin(not), StringComparison.Ordinal);

    /// <summary>
    /// Trailing spaces are trimmed from every line, so they never make the summary differ from the
    /// full text.
    /// </summary>
    private static IEnumerable<string> Satirlar(string? not) => Temizle(not).Split('\n').Select(s => s.TrimEnd());
}

/// <summary>
/// Makbuz kesim künyesi: seri, sıra ve cari kod.
/// </summary>
public sealed record KesimKunyesi(string Seri, int Sira, string CariKod)
{
    /// <summary>
    /// Uses the same identifier format as the receipt summary, because Seri is never null after
    /// Olustur.
    /// </summary>
    public string Etiket => TahsilatBaglantiSarti.KunyeEtiketi(Seri, Sira);

    /// <summary>
    /// Künyesiz (sıra&lt;=0) ya da cari boşsa null.
    /// </summary>
    public static KesimKunyesi? Olustur(string? seri, int sira, string? cariKod) =>
        sira <= 0 || string.IsNullOrWhiteSpace(cariKod)
            ? null
            : new KesimKunyesi(seri ?? string.Empty, sira, cariKod!);
}

/// <summary>
/// Kaydedilmemiş değişiklikle çıkış öncesi gösterilen onay metinleri.
/// </summary>
public sealed record CikisOnayiMetni(
    string Baslik,
    string Govde,
    string KaydetEtiketi,
    string CikEtiketi,
    bool Silme);
