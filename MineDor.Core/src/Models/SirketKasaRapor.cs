using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

/// <summary>Şirket kasası listesi — bir sayfanın kendisi.</summary>
/// <remarks>
/// Açılış/kapanış bakiyeleri boş (<c>null</c>) olabilir; o durumda metinleri boş döner.
/// </remarks>
public sealed record SirketKasaSayfa(
    int ToplamKayit,
    int Sayfa,
    int Limit,
    int ToplamSayfa,
    decimal DonemGiren,
    decimal DonemCikan,
    decimal? AcilisBakiye,
    decimal? KapanisBakiye,
    decimal GuncelBakiye,
    IReadOnlyList<SirketKasaHareket> Satirlar)
{
    /// <summary>
    /// Period totals and the current balance are non-nullable, so these texts are always formatted.
    /// </summary>
    public string DonemGirenMetni => TrBicim.Para(DonemGiren);
    public string DonemCikanMetni => TrBicim.Para(DonemCikan);
    public string GuncelBakiyeMetni => TrBicim.Para(GuncelBakiye);

    /// <summary>
    /// A null opening balance gives an empty string rather than a formatted zero, so "no balance"
    /// stays distinct from a zero balance.
    /// </summary>
    public string AcilisBakiyeMetni => AcilisBakiye is { } x ? TrBicim.Para(x) : string.Empty;
    /// <summary>
    /// Same rule as the opening balance: null yields empty text, never a formatted zero.
    /// </summary>
    public string KapanisBakiyeMetni => KapanisBakiye is { } x ? TrBicim.Para(x) : string.Empty;

    /// <summary>Açılış ve kapanış bakiyesi ikisi de biliniyor mu (yalnız o zaman "Açılış → Kapanış" gösterilir).</summary>
    public bool BakiyeUclariVar => AcilisBakiye is not null && KapanisBakiye is not null;

    /// <summary>Sayfalamada "daha eski kayıtlar" — bu sayfa ilk değilse anlamlı.</summary>
    public bool DahaEskiVar => Sayfa > 1;

    /// <summary>Boş sayfa.</summary>
    public static readonly SirketKasaSayfa Bos =
        new(0, 1, 50, 1, 0m, 0m, null, null, 0m, Array.Empty<SirketKasaHareket>());
}

/// <summary>Şirket kasası özet — tek bir kategori satırı.</summary>
public sealed record SirketKasaOzetKategori(int? KategoriId, string KategoriAd, decimal Giren, decimal Cikan, int Adet)
{
    /// <summary>Kategori adı boşsa gösterim metni.</summary>
    public string KategoriGosterim => string.IsNullOrWhiteSpace(KategoriAd) ? "(belirsiz)" : KategoriAd;

    public string GirenMetni => TrBicim.Para(Giren);
    public string CikanMetni => TrBicim.Para(Cikan);
}

/// <summary>Son "kasa sayımı" anlık görüntüsü.</summary>
public sealed record SirketKasaSonSayim(long Id, string Tarih, decimal Sayilan, decimal DefterBakiye, decimal Fark)
{
    /// <summary>
    /// Tarih is kept as the raw string; only this display property converts it.
    /// </summary>
    public string TarihGosterim => SirketKasaTarih.Gosterim(Tarih);
    /// <summary>
    /// Fark is stored as given and only formatted here; it is not recomputed from Sayilan and
    /// DefterBakiye.
    /// </summary>
    public string FarkMetni => TrBicim.Para(Fark);
}
