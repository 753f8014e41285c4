using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Bir özet satırı — satış, iade, maliyet, net kâr ve hareket sayısı.
/// </summary>
public sealed record KarZararSatir(
    string Etiket,
    decimal SatisTutar,
    decimal SatisIadeTutar,
    decimal NetSatis,
    decimal MaliyetTutar,
    decimal IadeMaliyetTutar,
    decimal NetMaliyet,
    decimal NetKar,
    decimal NetKarYuzde,
    int HareketSayisi
);

/// <summary>
/// Bir kırılımın tam görseli: başlangıç/bitiş tarihi, plasiyer/cari filtresi,
/// toplam satır + liste.
/// </summary>
public sealed record KarZararKirilim(
    string Seviye,
    string Baslangic,
    string? Bitis,
    string? Plasiyer,
    string? Cari,
    decimal ToplamNetSatis,
    decimal ToplamNetMaliyet,
    decimal ToplamNetKar,
    decimal ToplamNetKarYuzde,
    int ToplamHareketSayisi,
    IReadOnlyList<KarZararKirilimSatir> Satirlar
);

/// <summary>
/// Bir kırılım satırı — `Anahtar` alanı doluysa satır drill-down için
/// kullanılabilir; bkz. <see cref="DrillEdilebilir"/>.
/// </summary>
public sealed record KarZararKirilimSatir(
    string Anahtar,
    string Etiket,
    string? AltEtiket,
    decimal NetSatis,
    decimal NetMaliyet,
    decimal NetKar,
    decimal NetKarYuzde,
    int HareketSayisi,
    string? Seri,
    int? Sira,
    string? Tarih,
    string? FaturaGuid)
{
    /// <summary>
    /// Kırılım satırında drill inilebiliyor mu? Boş Anahtar drill yasak.
    /// </summary>
    public bool DrillEdilebilir => !string.IsNullOrEmpty(Anahtar);
}
