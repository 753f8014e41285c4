/*
 * Builds the customer-cancel and partial-close badge texts from an operator name, a quantity and a
 * unit name, and holds the order action code constants.
 */
using System;
using MineDor.Core.Bicim;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Sipariş aksiyonlarının kodları ve rozet metinleri.
    /// </summary>
    public static class SiparisAksiyon
    {
        public const string PortalKapat = "portal-kapat";
        public const string KismiKapat = "kismi-kapat";

        private const string PortalOnek = "Portal: ";

        public static string MusteriIptalRozeti(string kullanici)
        {
            string metin = (kullanici ?? string.Empty).TrimStart();
            // The case-sensitive prefix is removed only once, after leading spaces are trimmed, so
            // "  Portal: X" gives "Müşteri iptal etti (X)".
            if (metin.StartsWith(PortalOnek, StringComparison.Ordinal))
            {
                metin = metin.Substring(PortalOnek.Length);
            }

            metin = metin.Trim();
            return metin.Length == 0 ? "Müşteri iptal etti" : "Müşteri iptal etti (" + metin + ")";
        }

        public static string KismiKapatRozeti(string kullanici, decimal? kapatilanMiktar, string birimAdi)
        {
            string operatorAdi = string.IsNullOrWhiteSpace(kullanici) ? "?" : kullanici.Trim();
            // A null, zero or negative quantity leaves the amount out, so a blank user gives "?
            // kısmen kapattı".
            if (kapatilanMiktar == null || kapatilanMiktar.Value <= 0m)
            {
                return operatorAdi + " kısmen kapattı";
            }

            // The unit gets a leading space only when it is not blank, so the text never ends in a
            // stray space.
            string birim = string.IsNullOrWhiteSpace(birimAdi) ? string.Empty : " " + birimAdi.Trim();
            return $"{operatorAdi} {TrBicim.Miktar(kapatilanMiktar.Value)}{birim} kapattı";
        }
    }
}
