namespace MineDor.Core.Models;

/// <summary>
/// Cari bağlantı şartı işleminin sonucu: başarı, durum kodu, mesaj ve metin.
/// </summary>
public sealed record CariBaglantiSartiSonucu(bool Basarili, string Durum, string Mesaj, string Metin);

/// <summary>
/// Cari bağlantı şartı düzenleme kuralları.
/// </summary>
public static class CariBaglantiSartiDuzenleme
{
    /// <summary>Bağlantı şartı metninin azami uzunluğu.</summary>
    public const int Azami = 4000;

    /// <summary>Çakışma durum kodu.</summary>
    public const string Cakisma = "CAKISMA";

    /// <inheritdoc cref="TahsilatBaglantiSarti.Uzunluk"/>
    public static int Uzunluk(string? metin)
        => TahsilatBaglantiSarti.Uzunluk(metin);

    /// <summary>
    /// The comparison is strict, so a text of exactly Azami (4000) is still accepted. Length is
    /// counted by TahsilatBaglantiSarti.Uzunluk rather than string.Length, so the limit follows
    /// that method's counting rule.
    /// </summary>
    public static bool SinirAsildi(string? metin)
        => Uzunluk(metin) > Azami;

    /// <summary>
    /// This delegates to the tahsilat rule so both notes agree on what counts as a change.
    /// Kaydedilebilir refuses to save when this returns false.
    /// </summary>
    public static bool DegistiMi(string? kayitli, string? yeni)
        => TahsilatBaglantiSarti.DegistiMi(kayitli, yeni);

    /// <summary>
    /// This shares the tahsilat clearing rule so both editors treat the same input as a clear.
    /// </summary>
    public static bool TemizlemeMi(string? kayitli, string? metin)
        => TahsilatBaglantiSarti.SilmeMi(kayitli, metin);

    /// <summary>
    /// Meşgul değilken, metin değiştiyse ve azami sınır aşılmadıysa kaydedilebilir.
    /// </summary>
    public static bool Kaydedilebilir(string? kayitli, string? metin, bool mesgul)
        => !mesgul && DegistiMi(kayitli, metin) && !SinirAsildi(metin);

    /// <summary>
    /// Yalnızca yönetici kullanıcılar düzenleyebilir.
    /// </summary>
    public static bool DuzenleyebilirMi(User? kullanici)
        => kullanici?.IsYonetici ?? false;

    /// <summary>
    /// Editörün başlangıç metni, temizlenmiş olarak.
    /// </summary>
    public static string BaslangicMetni(string? not)
        => TahsilatBaglantiSarti.Temizle(not);
}
