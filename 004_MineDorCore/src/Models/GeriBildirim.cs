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
    public string KategoriEtiket => GeriBildirimMetinleri.KategoriEtiket(Kategori);
    public string DurumEtiket => GeriBildirimMetinleri.DurumEtiket(Durum);
    public string DurumHex => GeriBildirimMetinleri.DurumHex(Durum);
    public string BaslikGoster => GeriBildirimMetinleri.BaslikGoster(Baslik);
    public bool OkunmamisVar => OkunmamisSayisi > 0;
    public string OkunmamisText => OkunmamisSayisi.ToString(System.Globalization.CultureInfo.InvariantCulture);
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
    public string KategoriEtiket => GeriBildirimMetinleri.KategoriEtiket(Kategori);
    public string DurumEtiket => GeriBildirimMetinleri.DurumEtiket(Durum);
    public string DurumHex => GeriBildirimMetinleri.DurumHex(Durum);
    public string BaslikGoster => GeriBildirimMetinleri.BaslikGoster(Baslik);
    /// <summary>Çözülen talebe yeni mesaj yazılmaz.</summary>
    public bool Cozuldu => GeriBildirimMetinleri.CozulduMu(Durum);
}

/// <summary>Geri bildirim kategorisi ve durumunun ekran metinleri.</summary>
public static class GeriBildirimMetinleri
{
    public const string CozulduDurumu = "cozuldu";

    private static string Anahtar(string? ham) => (ham ?? string.Empty).Trim().ToLowerInvariant();

    /// <summary>Tanınmayan kategori olduğu gibi gösterilir.</summary>
    public static string KategoriEtiket(string? kategori) => Anahtar(kategori) switch
    {
        "oneri" => "Öneri",
        "sikayet" => "Şikayet",
        "hata" => "Hata",
        "diger" => "Diğer",
        _ => kategori ?? string.Empty,
    };

    public static string DurumEtiket(string? durum) => Anahtar(durum) switch
    {
        "acik" => "Açık",
        "yanitlandi" => "Yanıtlandı",
        CozulduDurumu => "Çözüldü",
        _ => durum ?? string.Empty,
    };

    public static string DurumHex(string? durum) => Anahtar(durum) switch
    {
        "acik" => "#2563EB",
        "yanitlandi" => "#D97706",
        CozulduDurumu => "#16A34A",
        _ => "#64748B",
    };

    public static bool CozulduMu(string? durum) => Anahtar(durum) == CozulduDurumu;

    /// <summary>Boş başlık "(Başlıksız)" gösterilir.</summary>
    public static string BaslikGoster(string? baslik) =>
        string.IsNullOrWhiteSpace(baslik) ? "(Başlıksız)" : baslik.Trim();
}
