/*
 * Static helper functions that turn view-model values (booleans, counts, strings, amounts, enum
 * states, HTTP status codes and methods, card input) into the Visibility, Brush, Thickness, font
 * weight and display text a XAML page shows. Theme-dependent colors come from TemaFircalari,
 * either directly or through RozetFircasi, which builds a badge key from a root name plus a "Yazi"
 * (text) or "Arka" (background) suffix. Fixed colors are static readonly SolidColorBrush fields
 * created once by MakeBrush and returned to every caller. HexToBrush and HexToSoftBrush are the
 * only brush methods that allocate a new brush per call.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop;

/// <summary>
/// Most brush methods return the same shared instances on every call, so a caller that changed a
/// returned SolidColorBrush's Color would change every element bound to it.
/// </summary>
public static class XamlHelpers
{
    public static bool Not(bool value) => !value;

    /// <summary>
    /// The role check runs first, so the type string is never examined when
    /// RolGuard.IsGelistirici() is false. A null tip collapses the row action, and the three codes
    /// match case-insensitively.
    /// </summary>
    public static Visibility KasaSatirSilVisibility(string? tip) =>
        RolGuard.IsGelistirici() &&
        tip != null &&
        (tip.Equals("MASRAF", StringComparison.OrdinalIgnoreCase) ||
         tip.Equals("TESLIM", StringComparison.OrdinalIgnoreCase) ||
         tip.Equals("DEVIR", StringComparison.OrdinalIgnoreCase))
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>
    /// TESLIM and DEVIR take badge text brushes whatever giris is. Every other tip, including null
    /// (the static string.Equals accepts null), falls through to the profit and loss color for
    /// giris.
    /// </summary>
    public static Brush KasaHareketRengi(string? tip, bool giris) =>
        string.Equals(tip, "TESLIM", StringComparison.OrdinalIgnoreCase)
            ? RozetFircasi("RozetMavi", yazi: true)
            : string.Equals(tip, "DEVIR", StringComparison.OrdinalIgnoreCase)
                ? RozetFircasi("RozetAmber", yazi: true)
                : KarRengi(giris);

    /// <summary>
    /// The "0.##" format keeps at most two decimals and drops trailing zeros: 12.50 gives "12.5", 3
    /// gives "3", 1.236 gives "1.24". The separator follows the current culture. A blank unit drops
    /// both the unit and the space.
    /// </summary>
    public static string MiktarBirim(decimal miktar, string birim) =>
        string.IsNullOrWhiteSpace(birim) ? $"{miktar:0.##}" : $"{miktar:0.##} {birim}";

    public static Visibility BoolToVisibility(bool value) =>
        value ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Visibility follows GrCari.CariMi for the given code.
    /// </summary>
    public static Visibility GrCariVisibility(string cariKodu) =>
        BoolToVisibility(GrCari.CariMi(cariKodu));

    /// <summary>
    /// Visible only for the combination a true, b false.
    /// </summary>
    public static Visibility BoolAndNotToVisibility(bool a, bool b) =>
        a && !b ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility BoolAndToVisibility(bool a, bool b) =>
        a && b ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility InverseBoolToVisibility(bool value) =>
        !value ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Uses IsNullOrEmpty, so a whitespace-only string still shows the element. MesajToVisibility
    /// below hides whitespace as well.
    /// </summary>
    public static Visibility StringToVisibility(string value) =>
        !string.IsNullOrEmpty(value) ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility MesajToVisibility(string? value) =>
        !string.IsNullOrWhiteSpace(value) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// The empty-state element appears only when all three conditions hold. For example adet 0,
    /// hata "" and yukleniyor true gives Collapsed, so the placeholder does not flash during
    /// loading.
    /// </summary>
    public static Visibility BosDurumVisibility(string hata, int adet, bool yukleniyor) =>
        adet == 0 && string.IsNullOrEmpty(hata) && !yukleniyor
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>
    /// Negative counts collapse here and also in EmptyCollectionToVisibility, so a negative value
    /// hides both elements.
    /// </summary>
    public static Visibility CountToVisibility(int value) =>
        value > 0 ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility EmptyCollectionToVisibility(int value) =>
        value == 0 ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility NotNullToVisibility(object value) =>
        value != null ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility NullToVisibility(object value) =>
        value == null ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility YillikOzetVisibility(object rapor, bool yillikGoster) =>
        rapor != null && yillikGoster ? Visibility.Visible : Visibility.Collapsed;

    public static Brush KarRengi(bool pozitif) => pozitif ? KarPozitifBrush : KarNegatifBrush;

    /// <summary>
    /// bilinmiyor wins over pozitif: an unknown profit shows the secondary text color whatever its
    /// sign.
    /// </summary>
    public static Brush SatisKarRengi(bool pozitif, bool bilinmiyor) =>
        bilinmiyor ? SecondaryTextBrush() : KarRengi(pozitif);

    public static Brush SatisCiroRengi(bool negatif) =>
        negatif ? KarNegatifBrush : DefaultTextBrush();

    public static string DegisimOku(bool artis) => artis ? "↗" : "↘";

    public static Brush FiltreAktifBrush(bool aktif) =>
        aktif ? FiltreAktifYesil : DefaultTextBrush();

    public static Brush KatalogDurumEkiBrush(bool vurgulu) =>
        vurgulu ? FiltreAktifYesil : SecondaryTextBrush();

    /// <summary>
    /// Read from TemaFircalari at call time rather than cached in a field here.
    /// </summary>
    private static Brush SecondaryTextBrush() => TemaFircalari.YaziIkincil;

    public static Brush OdemeAlBrush(bool gecerli) =>
        gecerli ? OdemeYesil : OdemeGri;

    /// <summary>
    /// The non-error state falls back to the theme input border, so the box keeps its normal look.
    /// </summary>
    public static Brush HataKenarBrush(bool hata) =>
        hata ? HataKirmizi : TemaFircalari.GirdiKenar;

    public static Brush FiltreKenarBrush(bool dolu) =>
        dolu ? FiltreDoluAmber : TemaFircalari.GirdiKenar;

    public static Brush BaglantiSartiKaydetBrush(bool silme) =>
        silme ? HataKirmizi : OdemeYesil;

    public static Brush SayacBrush(bool asildi) =>
        asildi ? KarNegatifBrush : SecondaryTextBrush();

    /// <summary>
    /// Saydam has alpha 0, so a non-current row draws no border.
    /// </summary>
    public static Brush TopluListeKenar(bool mevcut) =>
        mevcut ? MevcutListeKenar : Saydam;

    public static Brush TopluListeZemin(bool mevcut) =>
        mevcut ? MevcutListeZemin : Saydam;

    private static Brush DefaultTextBrush() => TemaFircalari.YaziBirincil;

    /// <summary>Görsel sayacı rozeti: görsel varsa mavi rozet zemini, yoksa saydam.</summary>
    public static Brush GorselRozetZemin(int sayi) =>
        sayi <= 0 ? Saydam : RozetFircasi("RozetMavi", yazi: false);

    /// <summary>
    /// Uses the same zero-or-negative threshold as the other three badge methods, so background,
    /// border, text and weight all switch together at sayi 1.
    /// </summary>
    public static Brush GorselRozetKenar(int sayi) =>
        sayi <= 0 ? TemaFircalari.KartKenar : RozetFircasi("RozetMavi", yazi: true);

    public static Brush GorselRozetYazi(int sayi) =>
        sayi <= 0 ? SecondaryTextBrush() : RozetFircasi("RozetMavi", yazi: true);

    public static Windows.UI.Text.FontWeight GorselRozetKalinligi(int sayi) =>
        sayi <= 0 ? FontWeights.Normal : FontWeights.Bold;

    public static Brush VadeGecmisBrush(bool gecmis) =>
        gecmis ? KarNegatifBrush : DefaultTextBrush();

    public static Brush VadeTahsilatBrush(bool tahsilat) =>
        tahsilat ? KarPozitifBrush : DefaultTextBrush();

    public static Brush YeniVurguBrush(bool yeni) => yeni ? YeniVurguBg : Saydam;

    public static Brush Uc3dKutuBrush(bool uc3dKullan) =>
        uc3dKullan ? TemaFircalari.KartZeminIkincil : Non3dUyariBg;

    public static Brush Uc3dKenarBrush(bool uc3dKullan) =>
        uc3dKullan ? TemaFircalari.KartKenar : HataKirmizi;

    /// <summary>
    /// Returns null instead of Saydam, so the bound property receives no brush at all when no
    /// suggestion was filled.
    /// </summary>
    public static Brush? OneriDugmeFircasi(bool oneriDolduruldu) =>
        oneriDolduruldu ? OneriDugmeBg : null;

    /// <summary>
    /// Month is padded to two digits and year to four: ay 3, yil 2027 gives "03/2027".
    /// </summary>
    public static string SonKullanmaEtiket(int ay, int yil) => $"{ay:00}/{yil:0000}";

    /// <summary>
    /// Formats a card number preview in groups: 4-6-5 (15 positions) when KartNo.SemaTespit reports
    /// AMEX, else 4-4-4-4 (16). Unfilled positions show '•', and digits past the last group are
    /// dropped. Example: a cleaned "411111" gives "4111   11••   ••••   ••••".
    /// </summary>
    public static string KartNoGoster(string? kartNo)
    {
        var temiz = KartNo.Temiz(kartNo);
        int[] gruplar = KartNo.SemaTespit(temiz) == "AMEX" ? [4, 6, 5] : [4, 4, 4, 4];
        var sb = new System.Text.StringBuilder();
        int i = 0;
        foreach (var g in gruplar)
        {
            // The separator goes only between groups, because the builder is empty before the
            // first group.
            if (sb.Length > 0) sb.Append("   ");
            for (int k = 0; k < g; k++)
            {
                // i advances even past the input, so every later position renders as a placeholder
                // and the group widths stay fixed.
                sb.Append(i < temiz.Length ? temiz[i] : '•');
                i++;
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Keeps only digits, takes the first two as month and the next up to two as year, and pads
    /// each with '•'. "0527" gives "05/27", "12/2" gives "12/2•", "123456" gives "12/34", and null
    /// gives "••/••".
    /// </summary>
    public static string SktGoster(string? skt)
    {
        var rakam = new string((skt ?? string.Empty).Where(char.IsDigit).ToArray());
        var ay = (rakam.Length >= 2 ? rakam[..2] : rakam).PadRight(2, '•');
        var yil = (rakam.Length > 2 ? rakam[2..Math.Min(4, rakam.Length)] : string.Empty).PadRight(2, '•');
        return $"{ay}/{yil}";
    }

    /// <summary>
    /// Uppercases with tr-TR rules, so 'i' becomes 'İ' rather than 'I'. Blank input shows the fixed
    /// placeholder.
    /// </summary>
    public static string KartSahibiGoster(string? ad) =>
        string.IsNullOrWhiteSpace(ad) ? "KART SAHİBİ" : ad.Trim().ToUpper(TrKultur);

    /// <summary>
    /// Only these four exact, case-sensitive values pass through. Any other scheme, including
    /// lowercase input, yields an empty label.
    /// </summary>
    public static string KartSemaEtiket(string sema) => sema switch
    {
        "VISA" => "VISA",
        "MASTERCARD" => "MASTERCARD",
        "TROY" => "TROY",
        "AMEX" => "AMEX",
        _ => string.Empty,
    };

    public static Brush AdimZemin(bool tamam) =>
        tamam ? AdimTamamZemin : TemaFircalari.IncelikliZemin;

    public static Brush AdimYazi(bool tamam) =>
        tamam ? AdimTamamYazi : SecondaryTextBrush();

    public static Brush TaksitZemin(bool secili) =>
        secili ? TaksitSeciliZemin : TemaFircalari.KartZemin;

    public static Brush TaksitKenar(bool secili) =>
        secili ? TaksitSeciliKenar : TemaFircalari.KartKenar;

    /// <summary>
    /// A selected option gets a uniform thickness of 2, otherwise 1.
    /// </summary>
    public static Thickness TaksitKenarKalinlik(bool secili) =>
        new(secili ? 2 : 1);

    public static Brush UygulandiZemin(bool uygulandi) =>
        uygulandi ? UygulandiPuls : Saydam;

    public static Brush HataCerceveBrush(bool hata) =>
        hata ? HataKirmizi : Saydam;

    /// <summary>
    /// The non-error frame still takes a 1-unit border, drawn transparent, so switching to error
    /// grows it by one unit per side.
    /// </summary>
    public static Thickness HataCerceveKalinlik(bool hata) =>
        new(hata ? 2 : 1);

    // ----------------- Nabız API trafiği (StatusAnahtari/MethodAnahtari/RozetFircasi row fırçaları) -----------------

    private const int YavasEsikMs = 500;

    /// <summary>
    /// Status code picks the badge root through StatusAnahtari. The text and background variants of
    /// the same root are used as a pair.
    /// </summary>
    public static Brush NabizStatusYazi(int status) => RozetFircasi(StatusAnahtari(status), yazi: true);
    public static Brush NabizStatusArka(int status) => RozetFircasi(StatusAnahtari(status), yazi: false);

    public static Brush NabizMethodYazi(string? method) => RozetFircasi(MethodAnahtari(method), yazi: true);
    public static Brush NabizMethodArka(string? method) => RozetFircasi(MethodAnahtari(method), yazi: false);

    /// <summary>
    /// Amber only when highlighting is on and the average reaches the threshold. With yavasVurgu
    /// true, 499 ms shows default text and 500 ms shows amber.
    /// </summary>
    public static Brush NabizOrtMsYazi(bool yavasVurgu, int ortMs) =>
        yavasVurgu && ortMs >= YavasEsikMs ? RozetFircasi("RozetAmber", yazi: true) : DefaultTextBrush();

    public static Brush NabizSurumYazi(bool isDebug) =>
        RozetFircasi(isDebug ? "RozetAmber" : "RozetMavi", yazi: true);

    public static Brush NabizUyariYazi(bool sorun) =>
        sorun ? RozetFircasi("RozetAmber", yazi: true) : DefaultTextBrush();

    /// <summary>
    /// Unlike NabizUyariYazi, the no-problem case still returns a badge brush (gray) rather than a
    /// default theme brush.
    /// </summary>
    public static Brush NabizUyariArka(bool sorun) =>
        sorun ? RozetFircasi("RozetAmber", yazi: false) : RozetFircasi("RozetGri", yazi: false);

    public static Brush NabizOlumluArka(bool iyi) =>
        RozetFircasi(iyi ? "RozetYesil" : "RozetAmber", yazi: false);

    public static Brush NabizOlumluYazi(bool iyi) =>
        RozetFircasi(iyi ? "RozetYesil" : "RozetAmber", yazi: true);

    public static Brush NabizYesilArka() => RozetFircasi("RozetYesil", yazi: false);
    public static Brush NabizYesilYazi() => RozetFircasi("RozetYesil", yazi: true);

    public static Brush NabizAmberArka() => RozetFircasi("RozetAmber", yazi: false);
    public static Brush NabizAmberYazi() => RozetFircasi("RozetAmber", yazi: true);

    public static Brush NabizMaviArka() => RozetFircasi("RozetMavi", yazi: false);

    public static Brush NabizCokmeArka(bool var) => RozetFircasi(var ? "RozetKirmizi" : "RozetYesil", yazi: false);
    public static Brush NabizCokmeYazi(bool var) => RozetFircasi(var ? "RozetKirmizi" : "RozetYesil", yazi: true);

    public static Brush NabizKirmiziAmberYazi(bool kirmizi) =>
        RozetFircasi(kirmizi ? "RozetKirmizi" : "RozetAmber", yazi: true);

    /// <summary>
    /// Inverts the flag: makine true gives amber text, false gives red.
    /// </summary>
    public static Brush NabizCokmeKaydiYazi(bool makine) => NabizKirmiziAmberYazi(!makine);

    public static Brush NabizKritikYazi(bool sorun) =>
        sorun ? RozetFircasi("RozetKirmizi", yazi: true) : DefaultTextBrush();

    public static Brush NabizKritikArka(bool sorun) =>
        sorun ? RozetFircasi("RozetKirmizi", yazi: false) : RozetFircasi("RozetGri", yazi: false);

    /// <summary>
    /// 500 and above map to red, 400–499 to amber, and everything else (2xx, 3xx, 0, negatives) to
    /// gray. For example 404 gives "RozetAmber".
    /// </summary>
    private static string StatusAnahtari(int status) =>
        status >= 500 ? "RozetKirmizi" :
        status >= 400 ? "RozetAmber" : "RozetGri";

    /// <summary>
    /// Uppercased with invariant rules, so "get" matches GET. Null becomes empty and, like any
    /// unlisted method, gets the gray root.
    /// </summary>
    private static string MethodAnahtari(string? method) => (method ?? "").ToUpperInvariant() switch
    {
        "GET" => "RozetMavi",
        "POST" => "RozetYesil",
        "DELETE" => "RozetKirmizi",
        "PUT" or "PATCH" => "RozetAmber",
        _ => "RozetGri",
    };

    /// <summary>
    /// Concatenates the root and suffix, so "RozetAmber" with yazi true requests "RozetAmberYazi"
    /// and with yazi false "RozetAmberArka". Every root passed in needs both keys available to
    /// TemaFircalari.Kendi.
    /// </summary>
    private static Brush RozetFircasi(string kokAnahtar, bool yazi) =>
        TemaFircalari.Kendi(kokAnahtar + (yazi ? "Yazi" : "Arka"));

    /// <summary>
    /// Accepts only six hex digits in RRGGBB order after trimming whitespace and any leading '#'.
    /// Alpha is always 255. "#FF8000" gives 255, 128, 0. Three-digit shorthand, eight-digit ARGB,
    /// bad characters or null all get the fixed fallback color.
    /// </summary>
    public static Brush HexToBrush(string? hex)
    {
        var h = (hex ?? "").Trim().TrimStart('#');
        if (h.Length == 6 &&
            byte.TryParse(h.Substring(0, 2), NumberStyles.HexNumber, null, out var r) &&
            byte.TryParse(h.Substring(2, 2), NumberStyles.HexNumber, null, out var g) &&
            byte.TryParse(h.Substring(4, 2), NumberStyles.HexNumber, null, out var b))
            return new SolidColorBrush(Windows.UI.Color.FromArgb(255, r, g, b));
        return new SolidColorBrush(Windows.UI.Color.FromArgb(255, 30, 136, 229));
    }

    /// <summary>
    /// Any value other than Borclu or Alacakli, including an undefined enum value, gets the neutral
    /// soft brush.
    /// </summary>
    public static Brush BakiyeSoftBrush(BakiyeDurumu d) => d switch
    {
        BakiyeDurumu.Borclu => BorcSoft,
        BakiyeDurumu.Alacakli => AlacakSoft,
        _ => SifirSoft,
    };

    /// <summary>
    /// Reuses HexToBrush's parsing and fallback, then replaces alpha with 38 of 255 (about 15%
    /// opacity). The cast holds because both return paths of HexToBrush build a SolidColorBrush.
    /// </summary>
    public static Brush HexToSoftBrush(string? hex)
    {
        var renk = ((SolidColorBrush)HexToBrush(hex)).Color;
        return new SolidColorBrush(Windows.UI.Color.FromArgb(38, renk.R, renk.G, renk.B));
    }

    public static Brush BakiyeBrush(BakiyeDurumu d) => d switch
    {
        BakiyeDurumu.Borclu => BorcStrong,
        BakiyeDurumu.Alacakli => AlacakStrong,
        _ => SifirStrong,
    };

    /// <summary>
    /// Unlike the other balance brushes, the neutral state here is fully transparent rather than
    /// gray.
    /// </summary>
    public static Brush BakiyeDugmeZemin(BakiyeDurumu d) => d switch
    {
        BakiyeDurumu.Borclu => BorcDugmeZemin,
        BakiyeDurumu.Alacakli => AlacakDugmeZemin,
        _ => Saydam,
    };

    public static Brush BakiyeDugmeKenar(BakiyeDurumu d) => d switch
    {
        BakiyeDurumu.Borclu => BorcDugmeKenar,
        BakiyeDurumu.Alacakli => AlacakDugmeKenar,
        _ => Saydam,
    };

    /// <summary>
    /// An inactive balance button draws at 40% opacity.
    /// </summary>
    public static double BakiyeDugmeOpakligi(bool aktif) => aktif ? 1d : 0.4;

    /// <summary>
    /// Lifted decimal? comparisons are false for null, so null falls through to the neutral brush
    /// just like zero. Positive uses the Borc brush and negative the Alacak brush.
    /// </summary>
    public static Brush BakiyeIsaretBrush(decimal? bakiye) =>
        bakiye > 0 ? BorcStrong :
        bakiye < 0 ? AlacakStrong : SifirStrong;

    /// <summary>
    /// Zero or less is neutral, above 0 up to and including 5 uses the Borc brush, and above 5 the
    /// Alacak brush. So 5 is Borc and 5.01 is Alacak.
    /// </summary>
    public static Brush MiktarBrush(decimal miktar) =>
        miktar <= 0 ? SifirStrong :
        miktar <= 5 ? BorcStrong : AlacakStrong;

    public static Brush BaloncukBrush(bool benimMesajim) =>
        benimMesajim ? KendiBaloncukBrush : KarsiBaloncukBrush;

    public static Brush BaloncukTextBrush(bool benimMesajim) =>
        benimMesajim ? BeyazTextBrush : KoyuTextBrush;

    public static HorizontalAlignment BenimMesajimAlignment(bool benimMesajim) =>
        benimMesajim ? HorizontalAlignment.Right : HorizontalAlignment.Left;

    /// <summary>
    /// Only the first character is uppercased, using the current culture. A leading space is
    /// returned as is, and null or empty gives "?".
    /// </summary>
    public static string IlkHarf(string? s) =>
        string.IsNullOrEmpty(s) ? "?" : char.ToUpper(s[0]).ToString();

    /// <summary>
    /// When EvrakTip is 74 the IsBorc flag is read inverted. So IsBorc true with EvrakTip 74 gives
    /// the Alacak brush, and with any other type the Borc brush.
    /// </summary>
    public static Brush HareketDetayBrush(CariHareket h) =>
        (h.EvrakTip == 74 ? !h.IsBorc : h.IsBorc) ? BorcStrong : AlacakStrong;

    /// <summary>
    /// Falls back to TipAciklama only when CinsiAciklama is null or empty, not when it is
    /// whitespace.
    /// </summary>
    public static string HareketDetayEtiket(CariHareket h) =>
        string.IsNullOrEmpty(h.CinsiAciklama) ? h.TipAciklama : h.CinsiAciklama;

    /// <summary>
    /// Takes alpha last, unlike Color.FromArgb which takes it first. All field initializers below
    /// pass it in this r, g, b, a order.
    /// </summary>
    private static SolidColorBrush MakeBrush(byte r, byte g, byte b, byte a) =>
        new(Windows.UI.Color.FromArgb(a, r, g, b));

    public static Brush MakbuzTutarBrush(bool mikrodaYok) =>
        mikrodaYok ? SolukBrush : LorrelinYesilBrush;

    /// <summary>
    /// Only a negative amount is red. Zero and positive show green.
    /// </summary>
    public static Brush NetNakitBrush(decimal netNakit) =>
        netNakit < 0 ? NetNakitKirmizi : LorrelinYesilBrush;

    public static Brush MaliyetAltiBrush(bool altinda) =>
        altinda ? MaliyetAltiKirmizi : DefaultTextBrush();

    /// <summary>
    /// A null result counts the same as CihazYok through "?? true", so a missing summary is styled
    /// as the no-device case.
    /// </summary>
    public static Brush BildirimOzetArka(TopluBildirimSonucu? sonuc) =>
        sonuc?.CihazYok ?? true ? BildirimOzetKirmiziSoft : BildirimOzetYesilSoft;

    /// <summary>
    /// Picks between the same two glyph strings BildirimCihazGlyph uses. The first is returned for
    /// null or CihazYok, the second when devices were found.
    /// </summary>
    public static string BildirimOzetGlyph(TopluBildirimSonucu? sonuc) =>
        sonuc?.CihazYok ?? true ? "\uE783" : "\uEC61";

    public static Brush BildirimOzetYazi(TopluBildirimSonucu? sonuc) =>
        sonuc?.CihazYok ?? true ? BildirimKirmizi : LorrelinYesilBrush;

    /// <summary>
    /// Unlike the summary brushes, null collapses both this panel and the device-present panel.
    /// </summary>
    public static Visibility BildirimCihazYokVisibility(TopluBildirimSonucu? sonuc) =>
        sonuc != null && sonuc.CihazYok ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility BildirimCihazVarVisibility(TopluBildirimSonucu? sonuc) =>
        sonuc != null && !sonuc.CihazYok ? Visibility.Visible : Visibility.Collapsed;

    public static Visibility BildirimTemizlikVisibility(TopluBildirimSonucu? sonuc) =>
        sonuc != null && sonuc.TemizlikVar ? Visibility.Visible : Visibility.Collapsed;

    public static string BildirimCihazGlyph(bool basarili) => basarili ? "\uEC61" : "\uE783";

    public static Brush BildirimCihazYazi(bool basarili) =>
        basarili ? LorrelinYesilBrush : BildirimKirmizi;

    /// <summary>
    /// A blank full name falls back to the username, or to empty when that is null. A non-blank
    /// full name is returned untrimmed.
    /// </summary>
    public static string KullaniciGorunenAd(string? adSoyad, string? kullaniciAdi) =>
        string.IsNullOrWhiteSpace(adSoyad) ? kullaniciAdi ?? string.Empty : adSoyad;

    /// <summary>
    /// Active accounts reuse the positive profit color and inactive ones the negative.
    /// </summary>
    public static Brush HesapDurumRengi(bool aktif) => KarRengi(aktif);

    public static Brush YetkiEtkiYazi(bool sunucuZorlar) =>
        RozetFircasi(sunucuZorlar ? "RozetMavi" : "RozetAmber", yazi: true);

    public static Brush YetkiAciklamaYazi(bool katalogDisi) =>
        katalogDisi ? KarNegatifBrush : SecondaryTextBrush();

    /// <summary>
    /// Created once when the class is first used and shared by every method. Several fields hold
    /// identical colors but are separate instances, so each can be changed without touching the
    /// others.
    /// </summary>
    private static readonly SolidColorBrush BorcSoft = MakeBrush(239, 68, 68, 38);
    private static readonly SolidColorBrush BorcStrong = MakeBrush(239, 68, 68, 255);
    private static readonly SolidColorBrush AlacakSoft = MakeBrush(31, 157, 58, 38);
    private static readonly SolidColorBrush AlacakStrong = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush SifirSoft = MakeBrush(128, 128, 128, 31);
    private static readonly SolidColorBrush SifirStrong = MakeBrush(128, 128, 128, 255);
    private static readonly SolidColorBrush KarPozitifBrush = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush KarNegatifBrush = MakeBrush(211, 63, 63, 255);
    private static readonly SolidColorBrush FiltreAktifYesil = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush OdemeYesil = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush OdemeGri = MakeBrush(100, 116, 139, 255);
    private static readonly SolidColorBrush HataKirmizi = MakeBrush(239, 68, 68, 255);
    private static readonly SolidColorBrush FiltreDoluAmber = MakeBrush(245, 158, 11, 255);
    private static readonly SolidColorBrush MevcutListeKenar = MakeBrush(31, 157, 58, 153);
    private static readonly SolidColorBrush MevcutListeZemin = MakeBrush(31, 157, 58, 26);
    private static readonly SolidColorBrush YeniVurguBg = MakeBrush(31, 157, 58, 22);
    private static readonly SolidColorBrush Saydam = MakeBrush(0, 0, 0, 0);
    private static readonly SolidColorBrush Non3dUyariBg = MakeBrush(239, 68, 68, 20);
    private static readonly SolidColorBrush OneriDugmeBg = MakeBrush(245, 158, 11, 56);
    /// <summary>
    /// Culture for KartSahibiGoster's uppercasing.
    /// </summary>
    private static readonly CultureInfo TrKultur = CultureInfo.GetCultureInfo("tr-TR");
    private static readonly SolidColorBrush AdimTamamZemin = MakeBrush(31, 157, 58, 46);
    private static readonly SolidColorBrush AdimTamamYazi = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush TaksitSeciliZemin = MakeBrush(31, 157, 58, 30);
    private static readonly SolidColorBrush TaksitSeciliKenar = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush UygulandiPuls = MakeBrush(31, 157, 58, 38);
    private static readonly SolidColorBrush BorcDugmeZemin = MakeBrush(239, 68, 68, 31);
    private static readonly SolidColorBrush BorcDugmeKenar = MakeBrush(239, 68, 68, 140);
    private static readonly SolidColorBrush AlacakDugmeZemin = MakeBrush(31, 157, 58, 31);
    private static readonly SolidColorBrush AlacakDugmeKenar = MakeBrush(31, 157, 58, 140);
    private static readonly SolidColorBrush KendiBaloncukBrush = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush KarsiBaloncukBrush = MakeBrush(229, 231, 235, 255);
    private static readonly SolidColorBrush BeyazTextBrush = MakeBrush(255, 255, 255, 255);
    private static readonly SolidColorBrush KoyuTextBrush = MakeBrush(31, 41, 55, 255);
    private static readonly SolidColorBrush LorrelinYesilBrush = MakeBrush(31, 157, 58, 255);
    private static readonly SolidColorBrush SolukBrush = MakeBrush(156, 163, 175, 255);
    private static readonly SolidColorBrush NetNakitKirmizi = MakeBrush(239, 68, 68, 255);
    private static readonly SolidColorBrush MaliyetAltiKirmizi = MakeBrush(239, 68, 68, 255);
    private static readonly SolidColorBrush BildirimOzetYesilSoft = MakeBrush(31, 157, 58, 38);
    private static readonly SolidColorBrush BildirimOzetKirmiziSoft = MakeBrush(239, 68, 68, 38);
    private static readonly SolidColorBrush BildirimKirmizi = MakeBrush(239, 68, 68, 255);
}
