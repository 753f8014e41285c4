namespace MineDor.Core.Models;

/// <summary>
/// GR / GR-DP için cari-hesap bazında grup "kayıt"ı: bir firma (cari) +
/// kendi sorumluluk merkezi. Aynı caride N merkez varsa N kayıt olur,
/// her birinde Firma kısmı aynıdır.
/// </summary>
public sealed record GrCariKaydi(Firma Firma, SorumlulukMerkezi Merkez)
{
    /// <summary>
    /// Benzersiz anahtar: "cari|merkez". Aynı caride farklı
    /// merkezler birbirine karışmasın diye ikisi de dahil edilir.
    /// </summary>
    public string Anahtar => Firma.CariKod + "|" + Merkez.SrmrkKodu;

    /// <summary>Grup başlığı: firmanın UstSatir değeri (plasiyer varsa
    /// plasiyer, yoksa ünvan).</summary>
    public string KovaEtiketi => Firma.UstSatir;

    /// <summary>Merkez kodunun Türkçe-normalize hali (TurkceArama.Normalize),
    /// kayıt oluşturulurken bir kez hesaplanır.</summary>
    public string NormalAd { get; } = TurkceArama.Normalize(Merkez.SrmrkKodu);
}
