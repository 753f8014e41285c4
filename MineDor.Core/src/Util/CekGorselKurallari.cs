using MineDor.Core.Bicim;
using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// Çek görseli ekleme/silme zincirinin üzerine kurulduğu KURAL + BİÇİM çekirdeği.
/// <para>
/// <b>Kurallar & limit:</b> bir çeke en çok 
/// <see cref="MaksGorsel"/> görsel; kabul edilen uzantılar.
/// </para>
/// <para>
/// <b>Biçim:</b> URL-güvenli yol, rozet, başlık, galeri sayacı, paylaşım dosya adları.
/// </para></summary>
public static class CekGorselKurallari
{
    public const int    MaksGorsel        = 8;
    /// <summary>
    /// Longest-edge limit for resizing; it feeds OrnekBoyutu, KucultmeOrani and HedefBoyut.
    /// </summary>
    public const int    MaksKenarPx       = 2200;
    public const int    JpegKalitesi      = 88;
    /// <summary>
    /// 88 becomes 0.88 for APIs that take quality on a 0–1 scale.
    /// </summary>
    public const double JpegKalitesiOrani = JpegKalitesi / 100.0; // 0–1 ölçeği

    // Önizleme yakınlaştırma sınırları.
    public const double MinYakinlastirma    = 1.0;
    public const double MaksYakinlastirma   = 5.0;
    /// <summary>
    /// Double-tap target from 1×; it must stay between MinYakinlastirma and MaksYakinlastirma.
    /// </summary>
    public const double CiftTikYakinlastirma = 2.5;

    public const string OkunamadiMetni = "Görsel okunamadı.";
    public const string BilgiKopyalandiMetni = "Çek bilgisi panoya kopyalandı.";

    public static readonly IReadOnlyList<string> DosyaUzantilari =
        [".jpg", ".jpeg", ".png", ".webp", ".bmp", ".gif", ".tif", ".tiff"];

    // --- biçim ---

    // URL-güvenli varlık yolu.
    public static string GorselYolu(string guid, string id)
        => "cek-senet/" + Uri.EscapeDataString(guid) + "/gorseller/" + Uri.EscapeDataString(id);

    /// <summary>
    /// Trailing slashes are trimmed from the root so the path never has a double slash.
    /// </summary>
    public static string GorselUrl(string kok, string guid, string id)
        => kok.TrimEnd('/') + "/" + GorselYolu(guid, id);

    /// <summary>
    /// True for counts 0 through 7; at 8 or more, adding is refused.
    /// </summary>
    public static bool Eklenebilir(int mevcutSayi) => mevcutSayi < MaksGorsel;

    public static string LimitNotu => $"Bir çeke en fazla {MaksGorsel} görsel eklenebilir.";

    // Liste rozeti yalnız TAH (0) ve DEV (2) kayıtlarında, guid doluysa görünür.
    public static bool RozetGorunur(int tip, string? guid)
        => (tip == 0 || tip == 2) && !string.IsNullOrWhiteSpace(guid);

    // --- yeniden-boyutlama saf mantığı ---

    // En uzun kenar maksKenar altına inmeden 2'nin kuvvetiyle küçültme örnek boyutu.
    public static int OrnekBoyutu(int genislik, int yukseklik, int maksKenar = MaksKenarPx)
    {
        int ornek = 1;
        var enBuyuk = Math.Max(genislik, yukseklik);
        // Halving continues only while the halved edge still stays at or above maksKenar. For
        // example, 9000 px with a limit of 2200 gives 2 (4500 ≥ 2200), then stops at 4 (2250 ≥
        // 2200), then 8 gives 1125 < 2200, so the result is 4.
        while (enBuyuk / (ornek * 2) >= maksKenar)
            ornek *= 2;
        return ornek;
    }

    // Yalnız EN UZUN kenar > maksKenar ise küçült (oran sabit); aksi halde 1.
    public static double KucultmeOrani(int genislik, int yukseklik, int maksKenar = MaksKenarPx)
    {
        var enBuyuk = Math.Max(genislik, yukseklik);
        // For example, 4400×3300 gives 2200/4400 = 0.5, while an image with its longest edge at or
        // below 2200 keeps a ratio of 1.
        return enBuyuk > maksKenar ? (double)maksKenar / enBuyuk : 1.0;
    }

    // Nihai hedef boyut (oran korunur; ondalıklar en yakına yuvarlanır, en az 1).
    public static (int genislik, int yukseklik) HedefBoyut(int genislik, int yukseklik, int maksKenar = MaksKenarPx)
    {
        var oran = KucultmeOrani(genislik, yukseklik, maksKenar);
        if (oran >= 1.0)
            return (genislik, yukseklik);
        // For example, 5000×1 at ratio 0.44 gives 2200×0.44 = 0.44, which rounds to 0, so it is
        // raised to 1 to avoid a zero edge.
        int Tamsayi(double d) => Math.Max(1, (int)Math.Round(d, MidpointRounding.AwayFromZero));
        return (Tamsayi(genislik * oran), Tamsayi(yukseklik * oran));
    }

    // --- EXIF yönelim → saat yönü döndürme + yansıtma ---

    // EXIF Orientation (1–8) → gerekli saat yönü döndürme derecesi (0/90/180/270).
    public static int DonmeDerecesi(int exifYonelimi) => exifYonelimi switch
    {
        3 or 4 => 180,
        5 or 6 => 90,
        7 or 8 => 270,
        _ => 0
    };

    // EXIF Orientation 2/4/5/7 → yatay yansıtma gerekir.
    public static bool YatayAynalama(int exifYonelimi) => exifYonelimi is 2 or 4 or 5 or 7;

    // --- yakınlaştırma sınırı ---

    public static double YakinlastirmayiSinirla(double carpan)
        => Math.Clamp(carpan, MinYakinlastirma, MaksYakinlastirma);

    // Çift tıklamada hedef: şu an 1× ise sabit bir yakınlaştırma, değilse 1×.
    public static double CiftTikHedefi(double mevcutCarpan)
        => mevcutCarpan > MinYakinlastirma ? MinYakinlastirma : CiftTikYakinlastirma;

    // --- sayfa görünürlüğü penceresi ---

    // Tutulacak sayfa: seçili sayfa ±1.
    public static bool SayfaTutulurMu(int sayfa, int seciliSayfa)
        => seciliSayfa >= 0 && Math.Abs(sayfa - seciliSayfa) <= 1;

    /// <summary>
    /// Shows a 1-based position. For example, index 0 of 3 gives "1 / 3", and index 7 of 3 is
    /// clamped to "3 / 3".
    /// </summary>
    public static string SayfaSayaci(int indeks, int toplam)
        => toplam > 0 ? $"{Math.Clamp(indeks, 0, toplam - 1) + 1} / {toplam}" : string.Empty;

    // --- kayıt başlığı ---

    // Sahip unvanı, yoksa borçlu, yoksa «Çek»; belge no ve tutar eklenir.
    public static string Baslik(CekSenet cek)
    {
        // Blank or whitespace fields are skipped the same way as null.
        var kaynak = Dolu(cek.SahipCariUnvan) ?? Dolu(cek.Borclu) ?? "Çek";
        var belgeNo = Dolu(cek.BelgeNo);
        return kaynak + (belgeNo != null ? " · No " + belgeNo : string.Empty) + " · " + TrBicim.ParaTam(cek.Tutar);
    }

    // --- paylaşma/kaydetme ---

    // Gerçek MIME → paylaşım dosyasının uzantısı; bilinmeyen MIME varsayılan olarak jpg.
    public static string PaylasimUzantisi(string? icerikTuru) => icerikTuru?.Split(';')[0].Trim().ToLowerInvariant() switch
    {
        "image/png"  => "png",
        "image/webp" => "webp",
        _            => "jpg"
    };

    /// <summary>
    /// Accepts the extension with or without a leading dot, and any unknown extension is labelled
    /// JPEG.
    /// </summary>
    public static string DosyaTuruAdi(string uzanti) => uzanti.TrimStart('.').ToLowerInvariant() switch
    {
        "png"  => "PNG görseli",
        "webp" => "WebP görseli",
        _      => "JPEG görseli"
    };

    /// <summary>
    /// The "(sira-toplam)" suffix is added only when there is more than one image, so a single
    /// image gets no numbering.
    /// </summary>
    public static string PaylasimDosyaAdi(string baslik, int sira, int toplam, string uzanti)
        => PdfDosyaAdi.Uzantili(uzanti, ["Cek", PdfDosyaAdi.Parca(baslik, true)!,
            toplam > 1 ? $"({sira}-{toplam})" : null]);

    /// <summary>
    /// The sequence number is 1-based and the extension comes from each image's own MIME type.
    /// </summary>
    public static IReadOnlyList<string> PaylasimAdlari(string baslik, IReadOnlyList<CekGorsel> gorseller)
        => gorseller.Select((g, i) => PaylasimDosyaAdi(baslik, i + 1, gorseller.Count, PaylasimUzantisi(g.Mime))).ToList();

    // «Hepsini paylaş/kaydet» yalnız 2+ görselde.
    public static bool HepsiSecenegiVar(int gorselSayisi) => gorselSayisi > 1;

    public static string PanoyaKopyalandiMetni(int adet)
        => (adet > 1 ? $"{adet} görsel" : "Görsel") + " panoya kopyalandı. WhatsApp'ta (veya başka bir uygulamada) yapıştırabilirsiniz.";

    public static string KaydedildiMetni(int adet, string konum)
        => (adet > 1 ? $"{adet} görsel" : "Görsel") + " kaydedildi: " + konum;

    private static string? Dolu(string? s) => string.IsNullOrWhiteSpace(s) ? null : s;
}
