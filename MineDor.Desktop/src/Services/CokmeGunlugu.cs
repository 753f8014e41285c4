using System.Text;

namespace MineDor.Desktop.Services;

/// <summary>
/// Çökme günlüğü: yakalanmamış istisnalar ve bilgi satırları yerel bir metin dosyasına eklenir.
/// Her satır zamanı, sürümü, aktif kullanıcıyı ve açık sayfayı taşır. Günlüğe yazmak hiçbir
/// zaman çağıranı düşürmez.
/// </summary>
public static class CokmeGunlugu
{
    // Günlük bu boyutu aşınca bir önceki kopyanın yerine geçer; disk sınırsız dolmaz.
    private const long AzamiBoyut = 2 * 1024 * 1024;

    private static readonly object Kilit = new();

    /// <summary>Günlük klasörü; oluşturulamadıysa null ve günlük sessizce devre dışıdır.</summary>
    public static string? Klasor { get; } = KlasorHazirla();

    /// <summary>Uygulama sürümü (Major.Minor.Build).</summary>
    public static string? Surum { get; } = SurumOku();

    /// <summary>Oturumdaki kullanıcı adı; oturum yoksa null.</summary>
    public static string? AktifKullanici { get; set; }

    /// <summary>Son açılan sayfanın adı.</summary>
    public static string? AktifSayfa { get; set; }

    private static string? Dosya => Klasor is null ? null : Path.Combine(Klasor, "cokme.log");

    /// <summary>Hata kaydı: başlık, istisna (varsa tüm zinciriyle) ve ek açıklama.</summary>
    public static void Yaz(string baslik, Exception? ex, string? ek = null, bool olumcul = false)
    {
        var sb = new StringBuilder();
        sb.Append(olumcul ? "COKME" : "HATA").Append(" | ").Append(baslik);
        if (!string.IsNullOrWhiteSpace(ek)) sb.Append(" | ").Append(ek);
        if (ex is not null) sb.AppendLine().Append(ex);
        Ekle(sb.ToString());
    }

    /// <summary>Bilgi satırı (API hatası, ağ hatası, oturum olayları).</summary>
    public static void Bilgi(string mesaj) => Ekle("BILGI | " + mesaj);

    /// <summary>Günlüğün son <paramref name="azamiKarakter"/> karakteri; günlük yoksa boş metin.</summary>
    public static string Kuyruk(int azamiKarakter)
    {
        try
        {
            var dosya = Dosya;
            if (dosya is null || !File.Exists(dosya)) return string.Empty;
            string metin;
            lock (Kilit)
            {
                metin = File.ReadAllText(dosya, Encoding.UTF8);
            }
            return metin.Length <= azamiKarakter ? metin : metin[^azamiKarakter..];
        }
        catch
        {
            return string.Empty;
        }
    }

    private static void Ekle(string govde)
    {
        try
        {
            var dosya = Dosya;
            if (dosya is null) return;
            var satir = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} | v{Surum} | {AktifKullanici ?? "-"} | {AktifSayfa ?? "-"} | {govde}{Environment.NewLine}";
            lock (Kilit)
            {
                var bilgi = new FileInfo(dosya);
                if (bilgi.Exists && bilgi.Length > AzamiBoyut)
                    File.Move(dosya, Path.Combine(Klasor!, "cokme.onceki.log"), overwrite: true);
                File.AppendAllText(dosya, satir, Encoding.UTF8);
            }
        }
        catch
        {
            // Günlük yazılamazsa uygulama yine de çalışmaya devam eder.
        }
    }

    private static string? KlasorHazirla()
    {
        try
        {
            var klasor = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MineDor", "gunluk");
            Directory.CreateDirectory(klasor);
            return klasor;
        }
        catch
        {
            return null;
        }
    }

    private static string? SurumOku()
    {
        var v = typeof(CokmeGunlugu).Assembly.GetName().Version;
        return v is null ? null : $"{v.Major}.{v.Minor}.{v.Build}";
    }
}
