using System;
using System.Linq;
using System.Globalization;

namespace MineDor.Core.Models
{
    /// <summary>
    /// Bir teklif BAŞLIĞI: cari, plasiyer, tutarlar, satır sayıları ve son aksiyon bilgisi.
    /// </summary>
    public sealed record Teklif(
        string Seri,
        int Sira,
        string Tarih,
        string BelgeNo,
        string Aciklama,
        string CariKodu,
        string CariUnvan,
        string Plasiyer,
        string SrmrkKodu,
        string SrmrkIsim,
        int Cins,
        decimal ToplamTutar,
        decimal IskontoTutar,
        decimal KdvTutar,
        decimal GenelToplam,
        int SatirSayisi,
        int KapaliSatirSayisi,
        bool Tamamlandi,
        bool? ManuelKapatma,
        int? OnaylananSatirSayisi = null,
        string? SonAksiyon = null,
        string? SonAksiyonKullanici = null,
        string? SonAksiyonTarih = null,
        string? Vade = null,
        DateTime? OlusturmaZamani = null,
        string? EvrakNotu = null)
    {
        /// <summary>Türkçe sayı formatı için sabit kültür.</summary>
        private static readonly CultureInfo TrCulture =
            CultureInfo.GetCultureInfo("tr-TR");

        /// <summary>Kararlı satır kimliği: "Seri-Sira"; seri boşsa yalnız Sira.</summary>
        public string Id => string.IsNullOrWhiteSpace(Seri) ? Sira.ToString() : $"{Seri}-{Sira}";

        /// <summary>
        /// Türkçe-duyarsız arama indeksi: Seri-Sira + BelgeNo + CariUnvan + CariKodu + Aciklama +
        /// Plasiyer ve genel toplamın farklı yazılışları.
        /// </summary>
        public string AramaIndeksi { get; } =
            TurkceArama.Normalize(string.Join(' ',
                $"{Seri}-{Sira}", BelgeNo, CariUnvan, CariKodu, Aciklama, Plasiyer,
                GenelToplam.ToString("N0", TrCulture),
                ((long)GenelToplam).ToString(CultureInfo.InvariantCulture),
                new string(GenelToplam.ToString("N2", TrCulture).Where(char.IsDigit).ToArray())));

        /// <summary>₺ + TR format, kuruşsuz ve binlik ayırıcılı ('N0').</summary>
        public string FormatlanmisGenelToplam =>
            "₺" + GenelToplam.ToString("N0", TrCulture);

        /// <summary>
        /// Durum:
        /// - Tamamlandı: Tamamlandi
        /// - Kapatıldı: ManuelKapatma=true
        /// - Bekliyor: aksi hal
        /// </summary>
        public string Durum => Tamamlandi
            ? "Tamamlandı"
            : (ManuelKapatma==true ? "Kapatıldı" : "Bekliyor");

        /// <summary>True ise bu teklif GR-kodlu bir cariye aittir.</summary>
        public bool GrMu => MineDor.Core.Util.GrCari.BelgeMi(CariKodu, SrmrkKodu);

        /// <summary>Ekranda gösterilecek cari adı: GR→SrmrkIsim, aksi hal CariUnvan.</summary>
        public string GosterilenCari => GrMu
            ? (string.IsNullOrWhiteSpace(SrmrkIsim) ? SrmrkKodu : SrmrkIsim)
            : CariUnvan;

        /// <summary>
        /// Tüm satırların onaylanıp onaylanmadığı.
        /// Onaylanan sayısı yoksa veya satır yoksa false döner.
        /// </summary>
        public bool TumSatirlarOnayli => OnaylananSatirSayisi.HasValue && SatirSayisi > 0
            ? OnaylananSatirSayisi.Value >= SatirSayisi
            : false;

        /// <summary>Son aksiyonun rozet metni.</summary>
        public string? SonAksiyonRozet => SonAksiyon switch
        {
            "onayla" => $"{SonAksiyonKullanici ?? "?"} siparişe aldı",
            "geri-cevir" => $"{SonAksiyonKullanici ?? "?"} onayı iptal etti",
            "kapat" => $"{SonAksiyonKullanici ?? "?"} kapadı",
            "geri-ac" => $"{SonAksiyonKullanici ?? "?"} geri açtı",
            "portal-kapat" => Util.SiparisAksiyon.MusteriIptalRozeti(SonAksiyonKullanici),
            _ => null
        };
    }
}
