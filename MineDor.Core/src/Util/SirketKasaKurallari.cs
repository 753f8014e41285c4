using System;
using System.Collections.Generic;
using System.Globalization;
using MineDor.Core.Zaman;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Şirket kasa düzenleme formunun tutar biçimi, sayfa hesabı ve tarih denetimi için saf kurallar.
    /// Tutar, gösterimde ve okumada aynı Türkçe biçimle ele alınır; böylece "1.500,00" gibi bir
    /// değer ondalık kısmı kaybolmadan geri okunur.
    /// </summary>
    public static class SirketKasaKurallari
    {
        private const int EnErkenYil = 2000;

        private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

        // Tutarsız kaydına izin verilen olay türleri.
        private static readonly HashSet<string> TutarsizIzinliTurler = new HashSet<string>(StringComparer.Ordinal) { "DEVIR", "DIGER" };

        /// <summary>
        /// Boş/sıfır tutarı boş metin olarak, diğerlerini Türkçe biçimle gösterir; okuma tarafı
        /// <see cref="TutarCoz"/> aynı biçimi çözer.
        /// </summary>
        public static string TutarMetni(decimal? tutar)
        {
            if (tutar == null || tutar.Value == 0m) return string.Empty;
            // Rounded first, so 12.999 is shown as "13" rather than "13,00".
            decimal tutarYuvarlak = decimal.Round(tutar.Value, 2, MidpointRounding.AwayFromZero);
            // Whole amounts are written without decimals: 1500 gives "1500", 1500.5 gives
            // "1500,50".
            return tutarYuvarlak == Math.Truncate(tutarYuvarlak)
                ? tutarYuvarlak.ToString("0", Tr)
                : tutarYuvarlak.ToString("0.00", Tr);
        }

        /// <summary>
        /// Türkçe biçimli tutarı okur: boşluklar ve binlik noktaları atılır, virgül ondalık
        /// ayırıcı sayılır. Boş veya okunamayan girdide sıfır döner.
        /// </summary>
        public static decimal TutarCoz(string metin)
        {
            string temiz = (metin ?? string.Empty).Trim().Replace(" ", string.Empty);
            if (temiz.Length == 0) return 0m;
            // Every dot is dropped, so "1.500,25" reads as 1500.25, but "1.5" reads as 15.
            return decimal.TryParse(temiz.Replace(".", string.Empty).Replace(',', '.'),
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out decimal sonuc)
                ? sonuc
                : 0m;
        }

        /// <summary>
        /// Toplam kayıt ve sayfa boyutuna göre son sayfanın 1 tabanlı numarası; geçersiz girdide 1.
        /// </summary>
        public static int SonSayfaNo(int toplamKayit, int limit)
        {
            if (toplamKayit <= 0 || limit <= 0)
            {
                return 1;
            }
            // Ceiling division without floating point; 2845 records at 50 per page gives 57 pages.
            return (toplamKayit - 1) / limit + 1; // 2845 kayıt/50 = 57 sayfa
        }

        public static bool TutarsizOlayTuruMu(string tur) =>
            TutarsizIzinliTurler.Contains((tur ?? string.Empty).Trim());

        /// <summary>
        /// İşlem tarihinin geçerliliği: ileri tarih ve çok eski tarih reddedilir; kayıtlı değer
        /// değiştirilmediyse ona dokunulmaz. Geçerliyse null döner.
        /// </summary>
        public static string IsTarihiHatasi(System.DateOnly tarih, System.DateOnly? orijinal, string ad) =>
            IsTarihiHatasi(tarih, orijinal, ad, TrZaman.Bugun());

        /// <summary>Test edilebilir sürüm: bugün dışarıdan verilir.</summary>
        public static string IsTarihiHatasi(System.DateOnly tarih, System.DateOnly? orijinal, string ad, System.DateOnly bugun)
        {
            // An unchanged stored date is accepted even if it is now future or before 2000.
            if (orijinal.HasValue && orijinal.Value == tarih) return null;
            if (tarih > bugun) return ad + " gelecekte olamaz.";
            // A future date is reported before the too-old check, so only one message is returned.
            if (tarih.Year < EnErkenYil) return ad + " çok eski.";
            return null;
        }
    }
}
