using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

/// <summary>
/// Şirket kasası sayım ana kaydı. Şema veya veri değiştirmez; yalnız arayüzün bağlandığı ve
/// gösterim sırasında ürettiği görünür değerleri taşır.
/// </summary>
public sealed record SirketKasaSayim(
    long Id,
    string Tarih,
    long DefterSira,
    decimal DefterBakiye,
    decimal Sayilan,
    decimal Fark,
    string Notu,
    string Kaynak,
    string OlusturanAdi,
    decimal? DefterBakiyeSnapshot,
    bool SnapshotSapmasi,
    int NoktaSira,
    int NoktaAdet)
{
    /// <summary>
    /// Tarih keeps the stored string; only this property formats it. Each call recomputes it, so it
    /// stays in step with the record's values.
    /// </summary>
    public string TarihGosterim => SirketKasaTarih.Gosterim(Tarih);
    /// <summary>
    /// These text properties only format the raw amounts. Sums and comparisons must use the decimal
    /// fields.
    /// </summary>
    public string DefterBakiyeMetni => TrBicim.Para(DefterBakiye);
    public string SayilanMetni => TrBicim.Para(Sayilan);
    public string FarkMetni => TrBicim.Para(Fark);

    /// <summary>Kapanışta birden fazla nokta sayılandıysa, noktanın sıra/toplam adedini verir (örn. "2/3").</summary>
    public string NoktaMetni => NoktaAdet <= 1 ? string.Empty : $"{NoktaSira}/{NoktaAdet}";
}
