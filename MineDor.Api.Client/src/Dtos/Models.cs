/*
 * Defines the fixed status codes for queued invoices as string constants and several enums that
 * describe client-side form gaps, lookup indicators and filters. Nothing here holds logic. Each
 * enum leaves its members without explicit values, so their numbers come from declaration order.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Invoice queue status values.
    /// </summary>
    public static class FaturaKuyrukDurumu
    {
        /// <summary>
        /// These literals are the exact spellings compared against queue status values, so any
        /// check must use these constants rather than retyped text.
        /// </summary>
        public const string Sirada = "SIRADA";
        public const string Gonderiliyor = "GONDERILIYOR";
        public const string Gonderildi = "GONDERILDI";
        public const string Belirsiz = "BELIRSIZ";
        public const string Hata = "HATA";
        public const string Iptal = "IPTAL";
        public const string Vazgecildi = "VAZGECILDI";
    }

    /// <summary>
    /// Durum filtresi.
    /// </summary>
    public enum FiyatlamaDurumFiltresi
    {
        /// <summary>
        /// No explicit values, so Bekleyen is 0, Onaylandi 1 and Resmilesti 2; if the enum travels
        /// as a number, reordering changes meaning.
        /// </summary>
        Bekleyen,
        Onaylandi,
        Resmilesti,
    }
}

namespace MineDor.Api.Client.Kurallar
{
    public enum VknGostergeDurumu
    {
        /// <summary>
        /// Yok is the zero member, so a field of this type that was never set reads as Yok.
        /// </summary>
        Yok,
        Yukleniyor,
        Bulundu,
        Hata,
    }

    /// <summary>
    /// Stok kodu kontrol durumu.
    /// </summary>
    public enum StokAcmaKodDurumu
    {
        /// <summary>
        /// Yok is the zero member and the default of an unset field.
        /// </summary>
        Yok,
        Kontrol,
        Musait,
        Dolu,
        Hata,
    }

    public enum MukellefDurumu
    {
        /// <summary>
        /// Yok is the zero member and the default of an unset field.
        /// </summary>
        Yok,
        Yukleniyor,
        Geldi,
        Hata,
    }

    public enum CariAcmaGrubu
    {
        /// <summary>
        /// Pesin is the zero member, so an unset value reads as Pesin.
        /// </summary>
        Pesin,
        Vadeli,
    }

    /// <summary>
    /// Cari açma formunda eksik alanlar.
    /// </summary>
    public enum CariAcmaEksik
    {
        Vkn,
        SahisTckn,
        Unvan,
        Il,
        Ilce,
        Adres,
        Vdaire,
        PostaKodu,
        Temsilci,
        Vade,
        Telefon,
    }

    /// <summary>
    /// Stok açma formunda eksik alanlar.
    /// </summary>
    public enum StokAcmaEksik
    {
        Kod,
        Isim,
        Birim,
        Kdv,
    }

    public enum CariFormAlani
    {
        Unvan,
        VdaireAdi,
        VdaireKodu,
        Ilce,
        Adres,
        PostaKodu,
        Plaka,
        Temsilci,
    }
}
