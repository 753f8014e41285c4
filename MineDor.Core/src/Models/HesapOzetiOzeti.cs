using System;
using System.Collections.Generic;
using System.Linq;
using MineDor.Core.Bicim;

namespace MineDor.Core.Models;

/// <summary>Cari hesap özetindeki tek bir bakiye kartı (Borç / Alacak / faturalanmamış vb.).</summary>
public sealed record HesapOzetiSatiri(
    string Etiket,
    string Tutar,
    BakiyeDurumu Yon,
    string? AltYazi = null);

/// <summary>
/// Özet satırlarının Türkçe etiketleri ve net→Borç/Alacak/Sıfır eşlemesi.
/// </summary>
public static class HesapOzetiMetinleri
{
    /// <summary>
    /// The label constants are public so callers can match summary rows by label, so changing a
    /// value changes that match as well as the displayed text.
    /// </summary>
    public const string FaturaEtiketi = "Faturalar";
    public const string OdemeEtiketi = "Ödemeler";
    public const string BekleyenEtiketi = "Faturalanmamış sevk / iade";
    public const string DigerEtiketi = "Diğer (dekont, virman…)";
    public const string DevirEtiketi = "Önceki hareketler (devir)";

    /// <summary>net ≥ 0,0005 Borç, net ≤ -0,0005 Alacak, arası Sıfır.</summary>
    public static BakiyeDurumu Yon(decimal net) =>
        net >= 0.0005m ? BakiyeDurumu.Borclu
        : net <= -0.0005m ? BakiyeDurumu.Alacakli
        : BakiyeDurumu.Sifir;

    /// <summary>Ana kart başına mutlak değer formatlanır; yön zaten Yon alanında.</summary>
    public static HesapOzetiSatiri Faturalar(CariHesapOzeti ozet) =>
        AnaSatir(FaturaEtiketi, ozet.FaturaBelgeSayisi, ozet.FaturaNet);

    /// <summary>
    /// Payments use the same sign rule as invoices, so a negative OdemeNet lands on the credit
    /// side.
    /// </summary>
    public static HesapOzetiSatiri Odemeler(CariHesapOzeti ozet) =>
        AnaSatir(OdemeEtiketi, ozet.OdemeBelgeSayisi, ozet.OdemeNet);

    /// <summary>
    /// Mutlak değeri 0,0005'ten küçük satırlar üretilmez.
    /// </summary>
    public static IReadOnlyList<HesapOzetiSatiri> EkSatirlar(CariHesapOzeti ozet) =>
        new (string Etiket, decimal Net)[]
        {
            (BekleyenEtiketi, ozet.BekleyenNet),
            (DigerEtiketi, ozet.DigerNet),
            (DevirEtiketi, ozet.DevirNet),
        }
        .Where(a => Math.Abs(a.Net) >= 0.0005m)
        .Select(a => new HesapOzetiSatiri(a.Etiket,
            TrBicim.ParaTam(Math.Abs(a.Net)) + (a.Net > 0 ? " borç" : " alacak"),
            Yon(a.Net)))
        .ToList();

    /// <summary>
    /// Kapsam notu — liste kesildiyse "… sonrası · son N hareket", değilse null.
    /// </summary>
    public static string? KesintiNotu(CariHesapOzeti ozet) =>
        !ozet.KesintiNotu ? null
        : $"{ozet.ListeBaslangici} sonrası · son {TrBicim.Miktar(ozet.YuklenenSatirSayisi)} hareket";

    /// <summary>
    /// Kart altına konulan filtre ibaresi — tarih verilmişse "… sonrası", yoksa null.
    /// </summary>
    public static string? FiltreIpucu(DateOnly? filtre) =>
        filtre is { } d ? $"{TrBicim.Tarih(d)} sonrası" : null;

    /// <summary>
    /// Every main card shows the absolute amount and carries the sign only in Yon, so -1250 renders
    /// as 1.250 marked Alacakli rather than as a negative figure.
    /// </summary>
    private static HesapOzetiSatiri AnaSatir(string etiket, int belgeSayisi, decimal net) => new(
        etiket,
        TrBicim.ParaTam(Math.Abs(net)),
        Yon(net),
        TrBicim.Miktar(belgeSayisi) + " belge");
}
