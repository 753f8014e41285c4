using System;
using System.Globalization;
using System.Linq;
using System.Text;
using MineDor.Core.Models;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Stok kodu girişi ve üretimi: ünvandan en fazla 18 hanelik gövde (tokenların ilk 3
    /// harfi, sayısal tokenlar bütün) + sıra soneki (1000-9999).
    /// </summary>
    public static class StokKodu
    {
        public const int EnFazlaHane = 25;
        private const int GovdeEnFazla = 18;
        private const int TokenHane = 3;
        public const int SonekEnAz = 1000;
        public const int SonekEnFazla = 9999;

        /// <summary>Girdiyi temizler: kontrol karakterleri atılır, baştaki ve sondaki boşluklar
        /// kaldırılır, aradaki boşluk dizileri tek boşluğa indirgenir.</summary>
        public static string Normalle(string ham)
        {
            if (string.IsNullOrWhiteSpace(ham)) return string.Empty;
            var sb = new StringBuilder(ham.Length);
            bool bosluk = false;
            foreach (char ch in ham)
            {
                if (char.IsWhiteSpace(ch))
                {
                    // Whitespace before the first kept character is dropped, and trailing
                    // whitespace never adds a space.
                    if (sb.Length > 0) bosluk = true;
                    continue;
                }
                if (char.GetUnicodeCategory(ch) == UnicodeCategory.Control) continue;
                if (bosluk) { sb.Append(' '); bosluk = false; }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>Giriş tarafı kesim: Normalle + en fazla 25 hane.</summary>
        public static string GiriseKes(string ham)
        {
            string t = Normalle(ham);
            // Truncates after normalizing, so the limit of 25 counts collapsed spaces.
            return t.Length <= EnFazlaHane ? t : t.Substring(0, EnFazlaHane);
        }

        /// <summary>Ünvandan gövde üretir ve soneki ekler; gövde çıkmazsa boş metin döner.</summary>
        public static string Turet(string isim, int sonek)
        {
            string duz = TurkceArama.Normalize(isim);
            if (duz.Length == 0) return string.Empty;
            var sb = new StringBuilder(duz.Length);
            foreach (char ch in duz) sb.Append(char.IsLetterOrDigit(ch) ? ch : ' ');
            var tokenlar = sb.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (tokenlar.Length == 0) return string.Empty;

            var govde = new StringBuilder(GovdeEnFazla);
            foreach (string t in tokenlar)
            {
                // All-digit tokens stay whole: "Yapı 2024 Market" gives "yap" + "2024" + "mar".
                string parca = t.All(char.IsDigit) ? t
                    : t.Length <= TokenHane ? t : t.Substring(0, TokenHane);
                // Stops at the first token that would pass 18, rather than skipping it and trying
                // shorter ones.
                if (govde.Length + parca.Length > GovdeEnFazla) break;
                govde.Append(parca);
            }
            if (govde.Length == 0) return string.Empty;
            // The suffix is not checked against 1000-9999 here; callers provide the range.
            return govde.ToString().ToUpperInvariant() + sonek.ToString(CultureInfo.InvariantCulture);
        }
    }
}
