using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Stok Guncelle formu'ndaki "Onerilen" portal'inda gosterilen tek oneri karti.
/// Kod bazli (Urun Adi+Birim parmak izi) ya da GTIN bazli grup bilgilerini tasir.
///
/// <para><c>Anahtar</c> oneri mevcut stok icin kabul edilirse
/// <c>StokMuadilKalemleri.GrupAnahtari</c> olarak yazilir (diger tum kodlar
/// bu anahtarla bagli olur — tek dokunus acceptance).</para>
///
/// <para><c>KodSayisi</c> 2'den buyukse aktif stoklu grup.
/// <c>BirimTutarsiz</c> true ise bu grupta farkli Birim
/// alanlarinda urunler var (gerçek birim farkli — muadil DEGIL) — UI uyari badge'i.</para>
/// </summary>
public sealed record MuadilOneri(
    string    Anahtar,
    string    Baslik,
    int       KodSayisi,
    bool      BirimTutarsiz,
    string    BirimOrnek,
    IReadOnlyList<MuadilOneriUye> Uyeler);

/// <summary>
/// Oneri karti icindeki tek uye — StokKodu + Birim + UrunAdi gosterilir.
/// Junk filter NormalizeKey(urun, birim) parmak izi baz alindi.
/// </summary>
public sealed record MuadilOneriUye(string StoKod, string Birim, string StoIsim);
