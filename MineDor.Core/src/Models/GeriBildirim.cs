/*
 * Holds the feedback list row, its message and its detail records as immutable records. Both the
 * list row and the detail derive their category label, status label, colour hex and shown title
 * from the same GeriBildirimSabit helpers, so both views render alike.
 */
namespace MineDor.Core.Models;

/// <summary>Geri bildirim listesindeki tek talep.</summary>
public sealed record GeriBildirimOzet(
    long Id,
    string Kategori,
    string Baslik,
    string Durum,
    string SonMesajOnizleme,
    string SonMesajTarihi,
    string OlusturmaTarihi,
    int OkunmamisSayisi,
    string? GonderenAd,
    string? GonderenRol)
{
    public string KategoriEtiket => GeriBildirimSabit.KategoriEtiket(Kategori);
    public string DurumEtiket => GeriBildirimSabit.DurumEtiket(Durum);
    /// <summary>
    /// The colour hex comes from the raw status string, the same mapping the detail uses.
    /// </summary>
    public string DurumHex => GeriBildirimSabit.DurumHex(Durum);
    public string BaslikGoster => GeriBildirimSabit.BaslikGoster(Baslik);
    public bool OkunmamisVar => OkunmamisSayisi > 0;
    /// <summary>
    /// Uses invariant culture so the badge count is formatted the same way on every device culture.
    /// </summary>
    public string OkunmamisText => OkunmamisSayisi.ToString(System.Globalization.CultureInfo.InvariantCulture);
    /// <summary>
    /// A name that is only whitespace counts as absent, so GonderenSatir then returns an empty
    /// string.
    /// </summary>
    public bool GonderenVar => !string.IsNullOrWhiteSpace(GonderenAd);
    /// <summary>Gönderen adı, rolü varsa "ad · rol".</summary>
    public string GonderenSatir => !GonderenVar ? string.Empty
        : string.IsNullOrWhiteSpace(GonderenRol) ? GonderenAd! : $"{GonderenAd} · {GonderenRol}";
}

/// <summary>Talep sohbetindeki tek mesaj.</summary>
public sealed record GeriBildirimMesaj(
    long Id,
    bool GelistiriciMi,
    string Icerik,
    string OlusturmaTarihi,
    string? GonderenAd);

/// <summary>Tek talebin detayı ve mesajları.</summary>
public sealed record GeriBildirimDetay(
    long Id,
    string Kategori,
    string Baslik,
    string Durum,
    string? CihazMeta,
    string OlusturmaTarihi,
    string? GonderenAd,
    string? GonderenRol,
    IReadOnlyList<GeriBildirimMesaj> Mesajlar)
{
    public string KategoriEtiket => GeriBildirimSabit.KategoriEtiket(Kategori);
    public string DurumEtiket => GeriBildirimSabit.DurumEtiket(Durum);
    public string DurumHex => GeriBildirimSabit.DurumHex(Durum);
    public string BaslikGoster => GeriBildirimSabit.BaslikGoster(Baslik);
    /// <summary>Çözülen talebe yeni mesaj yazılmaz.</summary>
    public bool Cozuldu => GeriBildirimSabit.CozulduMu(Durum);
}
