using System;
using System.Collections.Generic;

namespace MineDor.Core.Models
{
    /// <summary>Patron özetine widget olarak eklenen bir hesap profili: tek bir hesap, grup ya da hatta firma.</summary>
    public sealed record PatronHesapPaneli(
        /// <summary>Profilin ürettiği widget seçimi anahtarı.</summary>
        string Anahtar,

        /// <summary>Widget başlığında gösterilen insan dostu ad.</summary>
        string Baslik,

        /// <summary>Profilin içerik taşıyıp taşımadığı.</summary>
        bool Varlik,

        /// <summary>Konsolide değilse geçerli firma.</summary>
        string Firma,

        /// <summary>Son profil kurulumunda tüm firmalar seçiliydi.</summary>
        bool Konsolide,

        /// <summary>Tüm akslarda bulunan maddelerin o anki toplam bakiyesi.</summary>
        double Toplam,

        /// <summary>Muhasebe fiş aksındaki en son kayıt tarihi ("yyyy-AA-gg" veya boş).</summary>
        string MuhasebeSonFisTarihi,

        /// <summary>Akslarda bulunan hesaplar.</summary>
        IReadOnlyList<PatronHesap> Hesaplar,

        /// <summary>Hesap grupları toplamı.</summary>
        IReadOnlyList<PatronHesapGrubu> Gruplar,

        /// <summary>Muhasebe fiş aksının aylık hareketleri.</summary>
        IReadOnlyList<PatronAkisAyi> Akis,

        /// <summary>Önekle eşleşip de aksa henüz indirilmemiş firmalar ve sebepleri.</summary>
        IReadOnlyList<PatronFirmaHatasi> FirmaHatalari)
    {
        /// <summary>Profilin kaynağı.</summary>
        public string Kaynak { get; init; } = string.Empty;

        /// <summary>Profilin artımlı güncellemeyi yönlendiren önekleri.</summary>
        public IReadOnlyList<string> Onekler { get; init; } = Array.Empty<string>();

        /// <summary>Eldeki indirilmiş aksların en geç kayıt tarihi ("yyyy-AA-gg").</summary>
        public string SonKayitTarihi { get; init; }

        /// <summary>Yönlendirme belirli mi (varsayılan true).</summary>
        public bool YonBelli { get; init; } = true;
    }
}
