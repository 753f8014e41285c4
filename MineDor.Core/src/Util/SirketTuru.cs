using System.Collections.Generic;
using System.Linq;
using System.Text;
using MineDor.Core.Models;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Ünvandan şirket türünün (şahıs / limited / anonim) türetilmesi.
    /// Ünvan normalize edilip harf ve rakam dışı karakterlerden bölünerek token olarak aranır;
    /// noktalı yazımlar (A.Ş. → a, s) ve bitişik yazım (as) da tanınır. Kurumsal bir kök
    /// (dernek, vakıf, kooperatif vb.) geçiyorsa tür belirtilmemiş sayılır.
    /// </summary>
    public static class SirketTuru
    {
        // Bu köklerden biri bile geçiyorsa tür bilinmiyor — şahıs ataması uydurma olur.
        private static readonly HashSet<string> KurumsalTokenlari = new HashSet<string>()
        {
            "ortakligi", "dernegi", "dernek", "mudurlugu", "mudurluk", "kooperatifi",
            "kooperatif", "vakfi", "vakif", "belediyesi", "bakanligi", "baskanligi",
            "valiligi", "kaymakamligi", "universitesi", "odasi", "birligi", "komandit",
            "kollektif"
        };

        /// <summary>
        /// Checked only after the anonim test, so a title with both "sti" and "A.Ş." counts as
        /// anonim.
        /// </summary>
        private static readonly HashSet<string> LtdTokenlari = new HashSet<string>()
        {
            "sti", "sirketi", "sirket", "ltd", "limited"
        };

        private const string AnonimToken = "anonim";
        private const string AsBitisik = "as"; // noktasız yazılmış "AŞ"

        private static System.Collections.Generic.List<string> Tokenlar(string unvan)
        {
            string n = TurkceArama.Normalize(unvan);
            var b = new StringBuilder(n.Length);
            // Every non-alphanumeric character becomes a separator, which is how "A.Ş." becomes
            // "a" and "s".
            foreach (char c in n) b.Append(char.IsLetterOrDigit(c) ? c : ' ');
            return b.ToString().Split(' ', System.StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static bool AnonimMi(System.Collections.Generic.List<string> t)
        {
            if (t.Count == 0) return false;
            // The bare "as" and "a s" forms count only as the last tokens, so an "as" in the
            // middle of a name is ignored.
            if (t.Contains(AnonimToken)) return true;
            // Sonda bitişik "as"
            if (t[t.Count - 1] == AsBitisik) return true;
            // Noktalı "A.Ş." bölününce sonda "a", "s" kalır
            return t.Count >= 2 && t[t.Count - 2] == "a" && t[t.Count - 1] == "s";
        }

        public static SirketTuruKovasi Turet(string unvan)
        {
            var t = Tokenlar(unvan);
            if (t.Count == 0) return SirketTuruKovasi.Belirtilmemis;
            // Institutional roots take priority over every company marker, so "... Kooperatifi
            // Ltd" is Belirtilmemis.
            if (t.Any(KurumsalTokenlari.Contains)) return SirketTuruKovasi.Belirtilmemis;
            if (AnonimMi(t)) return SirketTuruKovasi.TuzelAnonim;
            if (t.Any(LtdTokenlari.Contains)) return SirketTuruKovasi.TuzelLtd;
            // Any non-empty title without a marker is treated as a sole proprietorship.
            return SirketTuruKovasi.Sahis;
        }
    }
}
