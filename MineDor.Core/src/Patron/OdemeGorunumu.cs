using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Çekler &amp; senetler ekranının hesaplanmış hali: firma seçenekleri, görünen kalemler,
/// aylara göre gruplar ve özet.
/// </summary>
public sealed record OdemeGorunumu(
    DateOnly Bugun,
    IReadOnlyList<OdemeFirmaSuzgeci> FirmaSecenekleri,
    IReadOnlyList<PatronOdemeKalemi> Gorunen,
    IReadOnlyList<OdemeAyi> Aylar,
    OdemeOzeti Ozet);

/// <summary>
/// Seçili filtreye giren kalemlerin toplamı.
/// </summary>
public sealed record OdemeOzeti(int GecmisAdet, double GecmisTl, double BuAyTl, double ToplamTl, int DovizliAdet);

public abstract record OdemeListeSatiri
{
    /// <summary>
    /// The private constructor means only the nested records can derive from this type, so a list
    /// row is always either a Baslik or a Kalem, and a switch over the two covers every row.
    /// </summary>
    private OdemeListeSatiri()
    {
    }

    /// <summary>Ay başlığı; <see cref="Acik"/> grubun açık olup olmadığını tutar.</summary>
    public sealed record Baslik(OdemeAyi Ay, bool Acik) : OdemeListeSatiri;

    /// <summary>Tek kalem ve ait olduğu kova.</summary>
    public sealed record Kalem(PatronOdemeKalemi Odeme, string Kova) : OdemeListeSatiri;
}

/// <summary>
/// Bir ayın kalemleri ve TL toplamları; dövizli kalemler ayrıca para birimine göre toplanır.
/// </summary>
public sealed record OdemeAyi(
    string Anahtar,
    IReadOnlyList<PatronOdemeKalemi> Kalemler,
    double CekSenetTl,
    double TaksitTl,
    double DigerTl,
    int Adet,
    int DovizliAdet,
    IReadOnlyList<KeyValuePair<string, double>> DovizToplamlari)
{
    /// <summary>
    /// Lira total only; foreign-currency items are totalled separately in DovizToplamlari. Example:
    /// 1000 + 250 + 50 = 1300.
    /// </summary>
    public double ToplamTl => CekSenetTl + TaksitTl + DigerTl;
}
