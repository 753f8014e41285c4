namespace MineDor.Core.Util;

/// <summary>
/// Makbuz ve bordro evrak tipleri: başlıkları ve PDF dosya adları.
/// </summary>
public static class Makbuz
{
    /// <summary>Makbuz/bordro sayılan evrak tipleri; <see cref="Baslik"/> ile aynı listeyi tutar.</summary>
    public static readonly IReadOnlySet<int> EvrakTipleri = new HashSet<int> { 1, 64, 34, 35, 43, 66, 44, 48, 80, 86, 84, 78, 81 };

    /// <summary>Evrak tipinin başlığı; listede olmayan tip "Makbuz".</summary>
    public static string Baslik(int evrakTip) => evrakTip switch
    {
        1  => "Tahsilat Makbuzu",
        64 => "Tediye Makbuzu",
        34 => "Gelen Havale Makbuzu",
        35 => "Gönderilen Havale Makbuzu",
        43 => "Çek İade Giriş Bordrosu",
        66 => "Senet Çıkış Bordrosu",
        44 => "Senet İade Giriş Bordrosu",
        48 => "Senet İade Çıkış Bordrosu",
        80 => "Çek İade Bordrosu",
        86 => "Karşılıksız Çek İade Bordrosu",
        84 => "Protestolu Senet İade Bordrosu",
        78 => "Senet İade Bordrosu",
        81 => "Teminat Çek İade Bordrosu",
        _  => "Makbuz",
    };

    /// <summary>Makbuzun PDF adı: başlık ve "Seri-Sira".</summary>
    public static string PdfAdi(int evrakTip, string? seri, int sira) =>
        PdfDosyaAdi.Pdf(PdfDosyaAdi.Parca(Baslik(evrakTip)), PdfDosyaAdi.SeriSira(seri, sira));

    /// <summary>Tahsilat makbuzunun PDF adı.</summary>
    public static string TahsilatPdfAdi(string? seri, int sira) =>
        PdfDosyaAdi.Pdf("Tahsilat", PdfDosyaAdi.SeriSira(seri, sira));
}
