using System;
using System.Globalization;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Stok kartının resim adresi. Adrese bir damga eklenir; resim değiştiğinde damga,
    /// dolayısıyla adres de değişir ve önbellekteki eski görüntü kullanılmaz.
    /// </summary>
    public static class StokResimYolu
    {
        /// <summary>Önizleme damgasının süresi (bir saat).</summary>
        public const long OnizlemeOnbellekMs = 3_600_000L;

        /// <summary>
        /// Integer division gives the same stamp for the whole hour, so the preview address changes
        /// at most hourly.
        /// </summary>
        public static string OnizlemeDamgasi(DateTimeOffset an) =>
            (an.ToUnixTimeMilliseconds() / OnizlemeOnbellekMs)
                .ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Stok kodu ve <paramref name="resimDamga"/> ile göreli resim adresi.
        /// Damga boşsa ya da stok kodu boş veya "-" ise null döner (resim yok).
        /// </summary>
        public static string Goreli(string stokKodu, string resimDamga)
        {
            string damga = (resimDamga ?? string.Empty).Trim();
            if (damga.Length == 0)
                return null;
            string kod = (stokKodu ?? string.Empty).Trim();
            // "-" is treated as a missing stock code.
            if (kod.Length == 0 || kod == "-")
                return null;
            // Both parts are escaped, so a "/" in the code cannot add extra path segments.
            return $"stoklar/{Uri.EscapeDataString(kod)}/resim?v={Uri.EscapeDataString(damga)}";
        }
    }
}
