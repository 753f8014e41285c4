/*
 * Converts the payment enums to and from lowercase text codes and maps them to display labels.
 * Each parser trims and lowercases its input first, and maps null, blank or unknown text to a
 * fallback value instead of throwing. EvrakTuruCozumle matches by calling Kod on each enum value,
 * so a new evrak type becomes parseable once Kod gives it a code.
 */
namespace MineDor.Core.Models
{
    public static class PatronOdemeKodlari
    {
        /// <summary>
        /// Unlisted values yield an empty string, which KaynakCozumle reads back as Bilinmiyor.
        /// </summary>
        public static string Kod(this OdemeKaynagi k) => k switch
        {
            OdemeKaynagi.Tablo     => "tablo",
            OdemeKaynagi.MikroCek  => "mikro_cek",
            OdemeKaynagi.MikroKredi => "mikro_kredi",
            _                      => string.Empty,
        };

        public static bool MikroMu(this OdemeKaynagi k) =>
            k is OdemeKaynagi.MikroCek or OdemeKaynagi.MikroKredi;

        /// <summary>
        /// For example, " Mikro_Cek " trims and lowercases to "mikro_cek" and resolves to MikroCek,
        /// while null becomes empty and resolves to Bilinmiyor.
        /// </summary>
        public static OdemeKaynagi KaynakCozumle(string? ham) => (ham ?? string.Empty).Trim().ToLowerInvariant() switch
        {
            "tablo"       => OdemeKaynagi.Tablo,
            "mikro_cek"   => OdemeKaynagi.MikroCek,
            "mikro_kredi" => OdemeKaynagi.MikroKredi,
            _             => OdemeKaynagi.Bilinmiyor,
        };

        public static string Kod(this OdemeEvrakTuru t) => t switch
        {
            OdemeEvrakTuru.Cek          => "cek",
            OdemeEvrakTuru.Senet        => "senet",
            OdemeEvrakTuru.Taksit       => "taksit",
            OdemeEvrakTuru.Dbs          => "dbs",
            OdemeEvrakTuru.Faiz         => "faiz",
            OdemeEvrakTuru.Yapilandirma => "yapilandirma",
            OdemeEvrakTuru.Nakit        => "nakit",
            _                           => "diger",
        };

        public static string Etiket(this OdemeEvrakTuru t) => t switch
        {
            OdemeEvrakTuru.Cek          => "Çek",
            OdemeEvrakTuru.Senet        => "Senet",
            OdemeEvrakTuru.Taksit       => "Taksit",
            OdemeEvrakTuru.Dbs          => "DBS",
            OdemeEvrakTuru.Faiz         => "Faiz",
            OdemeEvrakTuru.Yapilandirma => "Yapılandırma",
            OdemeEvrakTuru.Nakit        => "Nakit",
            _                           => "Diğer",
        };

        /// <summary>
        /// Scans every enum value and compares its Kod with the normalized input, so codes are
        /// defined in one place. For example, "DBS" becomes "dbs" and matches Dbs; unmatched text
        /// returns Diger.
        /// </summary>
        public static OdemeEvrakTuru EvrakTuruCozumle(string? ham)
        {
            var anahtar = (ham ?? string.Empty).Trim().ToLowerInvariant();
            foreach (OdemeEvrakTuru tur in Enum.GetValues<OdemeEvrakTuru>())
            {
                if (tur.Kod() == anahtar) return tur;
            }
            return OdemeEvrakTuru.Diger;
        }

        /// <summary>
        /// Bilinmiyor gets an empty code, which CikarmaDurumuCozumle maps back to Bilinmiyor.
        /// </summary>
        public static string Kod(this OdemeCikarmaDurumu d) => d switch
        {
            OdemeCikarmaDurumu.Odendi => "odendi",
            OdemeCikarmaDurumu.Iptal  => "iptal",
            _                         => string.Empty,
        };

        public static string Etiket(this OdemeCikarmaDurumu d) => d switch
        {
            OdemeCikarmaDurumu.Odendi => "Ödendi",
            OdemeCikarmaDurumu.Iptal  => "Yanlış kayıt",
            _                         => "Bilinmiyor",
        };

        /// <summary>
        /// "ODENDI" lowercases to "odendi" and matches, but text such as "ödendi" does not match
        /// and yields Bilinmiyor.
        /// </summary>
        public static OdemeCikarmaDurumu CikarmaDurumuCozumle(string? ham) => (ham ?? string.Empty).Trim().ToLowerInvariant() switch
        {
            "odendi" => OdemeCikarmaDurumu.Odendi,
            "iptal"  => OdemeCikarmaDurumu.Iptal,
            _        => OdemeCikarmaDurumu.Bilinmiyor,
        };
    }
}
