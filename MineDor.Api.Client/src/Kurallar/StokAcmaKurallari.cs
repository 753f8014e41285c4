/*
 * Rules for the automatic stock-opening form, applied to immutable StokAcmaDurum values. When
 * options arrive, SeceneklerUygula returns a copy made with `with` that holds the options and the
 * unit and VAT defaults. Eksikler then names the fields that still block submission, and Mesaj
 * gives the label shown for each. IstekOlustur builds the request from the KodTemiz and IsimTemiz
 * values. Separately, KdvKontroluGerekli flags cabinet and module items, which must have a VAT
 * rate chosen.
 */
using System.Collections.Generic;
using System.Linq;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;

namespace MineDor.Api.Client.Kurallar;

/// <summary>
/// Otomatik stok açma formunun kuralları.
/// </summary>
public static class StokAcmaKurallari
{
    /// <summary>Stok kodu en fazla 25 karakter.</summary>
    public const int KodEnFazlaHane = 25;

    /// <summary>Stok adı en fazla 254 karakter.</summary>
    public const int IsimEnFazlaHane = 254;

    /// <summary>
    /// Preferred by SeceneklerUygula whenever the options include this rate.
    /// </summary>
    public const int VarsayilanKdvOrani = 20;

    /// <summary>
    /// Bu aileden (dolaplar/modüller) stok açarken KDV seçili OLMALI.
    /// </summary>
    public static readonly string[] KdvKontrolKelimeleri = { "dolap", "dolab", "modul" };

    public static bool KdvKontroluGerekli(string kod, string isim)
    {
        // Code and name are joined with a space so a keyword in either one is found. The ordinal
        // Contains needs the keywords to be written in the form Normalize produces.
        var metin = TurkceArama.Normalize($"{kod} {isim}");
        return KdvKontrolKelimeleri.Any(k => metin.Contains(k, System.StringComparison.Ordinal));
    }

    public static string Mesaj(StokAcmaEksik eksik) => eksik switch
    {
        StokAcmaEksik.Kod   => "Stok kodu",
        StokAcmaEksik.Isim  => "Stok adı",
        StokAcmaEksik.Birim => "Birim",
        StokAcmaEksik.Kdv   => "KDV oranı",
        _                   => "Eksik alan",
    };

    public static IReadOnlySet<StokAcmaEksik> Eksikler(StokAcmaDurum d)
    {
        var eksik = new HashSet<StokAcmaEksik>();
        // A code counts as missing when it is empty or too long. The set holds each field at most
        // once.
        if (d.KodTemiz.Length == 0 || d.KodUzun) eksik.Add(StokAcmaEksik.Kod);
        if (d.IsimTemiz.Length == 0 || d.IsimUzun) eksik.Add(StokAcmaEksik.Isim);
        if (string.IsNullOrWhiteSpace(d.Birim)) eksik.Add(StokAcmaEksik.Birim);
        // This checks the selection, not KdvOrani, so a defaulted rate alone does not satisfy it.
        if (d.SeciliKdv is null) eksik.Add(StokAcmaEksik.Kdv);
        return eksik;
    }

    /// <summary>
    /// Seçenekler geldikten sonra birim/KDV varsayılanlarını koy. KDV: 20 varsa 20, tek seçenek
    /// varsa o, hiçbiri yoksa 0 (kullanıcı seçer).
    /// </summary>
    public static StokAcmaDurum SeceneklerUygula(StokAcmaDurum d, StokAcmaSecenekleriDto secenekler)
    {
        // An existing unit is kept. Otherwise the first offered unit is used, or "" when there are
        // none, which Eksikler then reports.
        var birim = string.IsNullOrWhiteSpace(d.Birim)
            ? secenekler.Birimler?.FirstOrDefault() ?? ""
            : d.Birim;

        var kdvler = secenekler.KdvSecenekleri ?? new List<StokKdvSecenegiDto>();
        // A nonzero rate already set wins even if it is not offered. Otherwise, with options
        // {1,10,20} the rate is 20, with {8} it is 8, and with {1,10} or none it is 0.
        var kdv = d.KdvOrani != 0 ? d.KdvOrani
            : kdvler.Any(k => k.Oran == VarsayilanKdvOrani) ? VarsayilanKdvOrani
            : kdvler.Count == 1 ? kdvler[0].Oran
            : 0;

        return d with
        {
            Secenekler = secenekler,
            AcmaAcik = secenekler.AcmaAcik,
            Birim = birim,
            KdvOrani = kdv,
        };
    }

    /// <summary>
    /// KdvOrani is sent as is; SeciliKdv is only used for validation.
    /// </summary>
    public static StokAcIstekDto IstekOlustur(StokAcmaDurum d, string istekKimligi)
        => new(d.KodTemiz, d.IsimTemiz, d.Birim, d.KdvOrani, istekKimligi);
}
