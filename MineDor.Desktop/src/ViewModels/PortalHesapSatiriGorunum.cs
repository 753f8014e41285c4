/*
 * Defines immutable display rows for sales lists: a sort option paired with its title, and a row
 * of preformatted text columns with flags for styling, drilling and shortcuts. Each row builds a
 * normalized search string from its label and sub-label once, at construction.
 */
using System;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

public sealed record SatisSiralamaGorunum(SatisSiralama Deger, string Baslik);

public sealed record SatisSatirGoruntu(
    string Anahtar,
    string Etiket,
    string AltEtiketGoster,
    string CiroText,
    bool CiroNegatif,
    string CiroKdvDahilText,
    string IadeText,
    string BelgeSayisiText,
    string KarText,
    string KarYuzdeText,
    bool KarPozitif,
    bool KarBilinmiyor,
    string TarihText,
    bool Iade,
    bool DrillEdilebilir,
    bool KisayolVar,
    string KisayolIpucu,
    string Seviye,
    string Seri,
    int? Sira,
    string FaturaGuid)
{
    /// <summary>
    /// A row can open a document only when FaturaGuid holds non-whitespace text; null, empty or
    /// blank values disable it.
    /// </summary>
    public bool BelgeAcilabilir => !string.IsNullOrWhiteSpace(FaturaGuid);

    /// <summary>Kullanicinin yazdigi birlestirilmis aramaya hazir duzgun dizgi.</summary>
    public string? AramaSamani { get; } = TurkceArama.Normalize(Etiket + " " + AltEtiketGoster);
}
