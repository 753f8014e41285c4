using System;
using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Bir KDV indirim dekontunu oluşturmadan önce gösterilen ön rapor: hangi
/// faturadan hangi tutar indirileceği, yansıtılacak belge bilgileri
/// (seri/sıra/tarih) ve işlemin durdurulmasını gerektiren bir engel varsa
/// gerekçesi.
/// </summary>
public sealed record KdvIndirimiOnizleme(
    string FaturaSeri,
    int FaturaSira,
    DateTime? FaturaTarihi,
    decimal FaturaKdv,
    decimal DekontTutar,
    DateTime? DekontTarihi,
    string? DekontSeri,
    string? CariKod,
    string? CariUnvan,
    string? SorumlulukMerkezi,
    bool Uygulanabilir,
    string? EngelNedeni,
    IReadOnlyList<string> Uyarilar,
    string? MevcutDekont);

/// <summary>
/// KDV indirimi dekontu oluşturulduktan sonra dönen belge bilgileri.
/// </summary>
public sealed record KdvIndirimiSonuc(
    string FaturaSeri,
    int FaturaSira,
    decimal FaturaKdv,
    string DekontSeri,
    int DekontSira,
    DateTime DekontTarihi,
    decimal Tutar,
    string CariKod,
    string? SorumlulukMerkezi)
{
    /// <summary>
    /// Joins series and sequence with a hyphen, e.g. series "KDV" and number 42 give "KDV-42".
    /// </summary>
    public string DekontNo => $"{DekontSeri}-{DekontSira}";
}
