using System.Text;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Cari notunun bir satırı; isteğe bağlı bir bağlantı şartı taşır.
/// </summary>
/// <param name="DegisecekVar">Şart uygulandığında değişecek bir şey var mı</param>
public sealed record CariNotSatiri(string Metin, BaglantiSarti? Sart, bool DegisecekVar = true)
{
    /// <summary>Şart tanımlı ve değişecek bir şey varsa true.</summary>
    public bool UygulanabilirMi => Sart is not null && DegisecekVar;

    /// <summary>Şart tanımlı ama değişecek bir şey yoksa true.</summary>
    public bool UygulandiMi => Sart is not null && !DegisecekVar;
}

/// <summary>
/// Bir cari notuna bağlı bağlantı şartı: stok kodu öneki, liste tokeni ve
/// en çok üç iskonto.
/// </summary>
/// <param name="StokOnEk">Stok kodu öneki</param>
/// <param name="ListeToken">Liste tokeni</param>
/// <param name="Iskonto1">Birinci iskonto oranı</param>
/// <param name="Iskonto2">İkinci iskonto oranı, 0 → yok</param>
/// <param name="Iskonto3">Üçüncü iskonto oranı, 0 → yok</param>
public sealed record BaglantiSarti(string StokOnEk, string ListeToken, decimal Iskonto1, decimal Iskonto2, decimal Iskonto3 = 0m)
{
    /// <summary>
    /// Şartın okunur etiketi: önek · liste · %i1+i2+i3; sıfır iskontolar yazılmaz.
    /// </summary>
    public string Etiket
    {
        get
        {
            // Iskonto1 is always written, even when it is zero. Only the second and third
            // discounts are optional.
            var sb = new StringBuilder($"%{FiyatlamaKurallari.TrToText(Iskonto1)}");
            // A value of zero or below counts as absent, so with Iskonto2 = 0 the label ends at
            // %i1 even if Iskonto3 is set.
            if (Iskonto2 > 0)
                sb.Append($"+{FiyatlamaKurallari.TrToText(Iskonto2)}");
            // This check is independent of Iskonto2, so i2 = 0 and i3 > 0 gives %i1+i3.
            if (Iskonto3 > 0)
                sb.Append($"+{FiyatlamaKurallari.TrToText(Iskonto3)}");
            // The label joins the parts in the form prefix · list · %i1+i2+i3. StokOnEk and
            // ListeToken are inserted as given, and an empty string leaves an empty segment
            // between the separators.
            return $"{StokOnEk} · {ListeToken} · {sb}";
        }
    }
}
