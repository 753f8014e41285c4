using System;
using System.Collections.Generic;

namespace MineDor.Core.Models
{
    // Şirket Kasa Takibi (Manuel) — şirketin kendi adına tuttuğu, belgeden bağımsız
    // nakit hareketi defteri.

    /// <summary>
    /// Şirket Kasa'nın hareket kategorisi.
    /// </summary>
    public sealed record SirketKasaKategori(
        int    Id,
        string Ad,
        int    Sira,
        byte   Yon,
        bool   Aktif,
        bool   Sistem)
    {
        /// <summary>Yön 1 ise kategori varsayılan olarak giriştir.</summary>
        public bool GirenVarsayilan => Yon == 1;

        /// <summary>Yön 2 ise kategori varsayılan olarak çıkıştır.</summary>
        public bool CikanVarsayilan => Yon == 2;
    }

    /// <summary>
    /// Şirket Kasa giriş sayfasının verilerini tek zarfta taşır: kategoriler,
    /// personel hareket türü listesi, personel listesi, güncel bakiye ve tarih aralığı.
    /// </summary>
    public sealed record SirketKasaTanimlar(
        IReadOnlyList<SirketKasaKategori> Kategoriler,
        IReadOnlyList<string>             PersonelHareketTurleri,
        IReadOnlyList<SirketKasaPersonelKisa> Personeller,
        decimal GuncelBakiye,
        string? IlkTarih,
        string? SonTarih)
    {
        /// <summary>
        /// Shared empty instance with no categories, zero balance and no date range, so AralikMetni
        /// yields an empty string. Its lists are empty arrays, never null.
        /// </summary>
        public static readonly SirketKasaTanimlar Bos = new(
            Array.Empty<SirketKasaKategori>(), Array.Empty<string>(),
            Array.Empty<SirketKasaPersonelKisa>(), 0m, null, null);

        /// <summary>Güncel bakiyenin TrBicim.Para ile biçimlenmiş metni.</summary>
        public string GuncelBakiyeMetni => MineDor.Core.Bicim.TrBicim.Para(GuncelBakiye);

        /// <summary>Seçili tarih aralığının gösterim biçimi, SirketKasaTarih.Gosterim ile;
        /// ikisinden biri boşsa hiç gösterilmez.</summary>
        public string AralikMetni
        {
            get
            {
                // The start date is formatted first. If it yields nothing, the end date is never
                // formatted.
                var a = SirketKasaTarih.Gosterim(IlkTarih);
                if (string.IsNullOrEmpty(a)) return string.Empty;
                var b = SirketKasaTarih.Gosterim(SonTarih);
                // A range with only one end is not shown half-filled. For example, a start without
                // an end gives an empty string, not "a –".
                return !string.IsNullOrEmpty(b) ? $"{a} – {b}" : string.Empty;
            }
        }
    }
}
