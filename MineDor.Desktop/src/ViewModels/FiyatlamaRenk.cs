using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlama Çalışma Masası'nın anlamlı renk kodlama dağarcığı:
/// yeşil=başarılı/kârlı, amber=manuel/uyarı, kırmızı=bakiye,
/// slate/gri=nötr/pasif. Tonlar: yeşil #1F9D3A, amber #F59E0B,
/// kırmızı #EF4444, gri #6B7280.
/// </summary>
public static class FiyatlamaRenk
{
    /// <summary>
    /// Arguments run r, g, b, a, unlike Color.FromArgb, and alpha defaults to 255, which is fully
    /// opaque.
    /// </summary>
    private static SolidColorBrush F(byte r, byte g, byte b, byte a = 255) =>
        new(Color.FromArgb(a, r, g, b));

    /// <summary>
    /// Each brush is a single shared instance handed to every caller, so changing its Color would
    /// recolour every element that uses it.
    /// </summary>
    private static readonly SolidColorBrush Yesil = F(0x1F, 0x9D, 0x3A);
    /// <summary>
    /// Alpha 38 of 255 gives about 15% opacity, so this is a faint tint of the solid green rather
    /// than a separate tone.
    /// </summary>
    private static readonly SolidColorBrush YesilSoft = F(0x1F, 0x9D, 0x3A, 38);
    private static readonly SolidColorBrush Amber = F(0xF5, 0x9E, 0x0B);
    private static readonly SolidColorBrush AmberSoft = F(0xF5, 0x9E, 0x0B, 38);
    /// <summary>
    /// Alpha 89 of 255 is about 35% opacity, stronger than the soft fill so that borders stay
    /// visible on top of it.
    /// </summary>
    private static readonly SolidColorBrush AmberCizgi = F(0xF5, 0x9E, 0x0B, 89);
    private static readonly SolidColorBrush Kirmizi = F(0xEF, 0x44, 0x44);
    private static readonly SolidColorBrush Solgun = F(0x6B, 0x72, 0x80);
    private static readonly SolidColorBrush KoyuAmber = F(0xB4, 0x53, 0x09);
    private static readonly SolidColorBrush Slate = F(0x64, 0x74, 0x8B);
    private static readonly SolidColorBrush SlateSoft = F(0x64, 0x74, 0x8B, 38);
    private static readonly SolidColorBrush SlateCizgi = F(0x64, 0x74, 0x8B, 89);
    /// <summary>
    /// Alpha 0 makes this fully transparent regardless of its RGB.
    /// </summary>
    private static readonly SolidColorBrush Saydam = F(0, 0, 0, 0);

    private const double KartKoseYaricap = 8;

    // Durum rengi: başarılı = yeşil, aksi = amber
    public static Brush Durum(bool basarili) => basarili ? Yesil : Amber;

    // Durum renginin yarı saydam zemin karşılığı
    public static Brush DurumZemin(bool basarili) => basarili ? YesilSoft : AmberSoft;

    /// <summary>
    /// The neutral flag wins, so a neutral badge is slate whatever basarili says.
    /// </summary>
    public static Brush Rozet(bool basarili, bool notr) => notr ? Slate : Durum(basarili);

    public static Brush RozetZemin(bool basarili, bool notr) =>
        notr ? SlateSoft : DurumZemin(basarili);

    // Nötr/pasif çip = slate
    public static Brush NotrCip() => Slate;

    public static Brush NotrCipCizgi() => SlateCizgi;

    // Kuyruk satırı çipi: normal = slate, uyarı = amber
    public static Brush KuyrukCip(bool uyari) => uyari ? Amber : Slate;

    /// <summary>
    /// This follows the same rule as KuyrukCip, so a chip's border and its text always switch
    /// together.
    /// </summary>
    public static Brush KuyrukCipCizgi(bool uyari) => uyari ? AmberCizgi : SlateCizgi;

    // Çalışma günü başlığı: açık = yeşil, kapalı = gri
    public static Brush GunBasligi(bool acik) => acik ? Yesil : Solgun;

    // Başarı ileti bandı = yeşil
    public static Brush Basari() => Yesil;

    public static Brush BasariZemin() => YesilSoft;

    // Bakiye: 0,005'ten büyük → kırmızı, -0,005'ten küçük → yeşil,
    // aradaki değerler tema metin rengi
    public static Brush Bakiye(decimal v) =>
        v > 0.005m ? Kirmizi : v < -0.005m ? Yesil : TemaFircalari.YaziBirincil;

    // El ile/manuel = koyu amber
    public static Brush Uyari() => KoyuAmber;

    public static Brush ElleZemin() => AmberSoft;

    // Kâr/zarar etiket rengi: kâr = yeşil, zarar = temanın amber rozet yazı rengi
    public static Brush KarZarar(bool kar) =>
        kar ? Yesil : TemaFircalari.Kendi("RozetAmberYazi");

    // Kart kapalıyken yalnızca alt kenarda 1 piksellik ayraç
    public static Thickness KartAyrac(bool acik) => acik ? new Thickness(0) : new Thickness(0, 0, 0, 1);

    /// <summary>
    /// An open card gets an 8 radius on all corners, and a closed card gets square corners.
    /// </summary>
    public static CornerRadius KartKose(bool acik) => new(acik ? KartKoseYaricap : 0);

    // Kart açıkken satırlar arasında dikey boşluk, aksi halde 0
    public static Thickness KartBosluk(bool acik) => acik ? new Thickness(0, 6, 0, 6) : new Thickness(0);

    // İç içeriğin yalnızca alt iki köşesi, kart köşesinden 1 birim küçük yuvarlatılır
    public static CornerRadius KartIcKose() => new(0, 0, KartKoseYaricap - 1, KartKoseYaricap - 1);
}
