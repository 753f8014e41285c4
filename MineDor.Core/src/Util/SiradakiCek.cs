using System.Globalization;
using System.Linq;
using System.Numerics;
using MineDor.Core.Models;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Çek/senet numaralarının sıralanması, vade serisinin ilerletilmesi ve borçlu adlarının
    /// eşleştirilmesi için saf kurallar.
    /// </summary>
    public static class SiradakiCek
    {
        /// <summary>Tüm sistemde sabit numara hanesi.</summary>
        public const int NoHane = 7;

        /// <summary>Ham numarayı sabit haneye (7) sıfır doldurur; uzun numaralar kısaltılmaz.</summary>
        public static string NoTamamla(string no)
        {
            string baz = (no ?? string.Empty).Trim();
            // Blank input stays blank instead of becoming seven zeros; "42" becomes "0000042".
            return baz.Length == 0 ? string.Empty : baz.PadLeft(NoHane, '0');
        }

        /// <summary>
        /// Bir numaranın bir fazlası, girilen hane sayısını koruyarak (baştaki sıfırlar korunur).
        /// Boş veya sayısal olmayan girdide boş metin döner.
        /// </summary>
        public static string SonrakiNo(string no)
        {
            string baz = (no ?? string.Empty).Trim();
            // Only ASCII digits are accepted, so signs, spaces inside and non-Latin digits return
            // empty.
            if (baz.Length == 0 || baz.Any(ch => !char.IsAsciiDigit(ch)))
                return string.Empty;
            // BigInteger means numbers of any length never overflow.
            BigInteger sonraki = BigInteger.Parse(baz, NumberStyles.None,
                CultureInfo.InvariantCulture) + BigInteger.One;
            // Width can only grow: "0099" becomes "0100", "999" becomes "1000".
            return sonraki.ToString(CultureInfo.InvariantCulture).PadLeft(baz.Length, '0');
        }

        /// <summary>
        /// Aylık seride bir sonraki vadeyi hesaplar.
        /// <paramref name="ankraGun"/> 1-31 arasındaysa vade o günde (ayın son günüyle sınırlı) kurulur,
        /// böylece 31 Ocak → 28 Şub → 31 Mar kayması oluşmaz; aksi halde mevcut vadenin günü kullanılır.
        /// </summary>
        public static System.DateOnly SonrakiVade(System.DateOnly vade, int ankraGun = 0)
        {
            // Only the month is advanced here; the day is clamped below, so creating the date
            // cannot throw.
            int ay = vade.Month == 12 ? 1 : vade.Month + 1;
            int yil = vade.Month == 12 ? vade.Year + 1 : vade.Year;
            int gun = (ankraGun >= 1 && ankraGun <= 31) ? ankraGun : vade.Day;
            // Example with anchor 31: 31 Jan gives 28 Feb, then 31 Mar because the anchor is used
            // rather than 28.
            gun = System.Math.Min(gun, System.DateTime.DaysInMonth(yil, ay));
            return new System.DateOnly(yil, ay, gun);
        }

        /// <summary>Vadeler arasındaki en büyük gün; liste boşsa 0.</summary>
        public static int AnkraGun(System.Collections.Generic.IEnumerable<System.DateOnly> vadeler)
        {
            int ankra = 0;
            foreach (var v in vadeler)
            {
                // The anchor is a day-of-month, so 31 Jan and 15 Feb give 31.
                if (v.Day > ankra) ankra = v.Day;
            }
            return ankra;
        }

        /// <summary>
        /// İki borçlu adının aynı kişiyi gösterip göstermediği: büyük/küçük harf duyarsız eşitlik
        /// ya da kayıtlı adın kesilmiş olabileceği durumda adın başıyla eşleşme.
        /// </summary>
        public static bool AyniBorclu(string ad, string kayitli)
        {
            string a = (ad ?? string.Empty).Trim(), b = (kayitli ?? string.Empty).Trim();
            // An empty name never matches, even against another empty name.
            if (a.Length == 0 || b.Length == 0) return false;
            if (string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase)) return true;
            // En az 30 karakterlik kayıtlı ad kesik olabilir → adın başıysa aynı kişi sayılır
            return b.Length >= 30 && a.Length > b.Length
                && a.StartsWith(b, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
