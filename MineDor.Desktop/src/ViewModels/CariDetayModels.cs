/*
 * Immutable display records for profit/loss rows, drill-down nodes and breadcrumbs; the breakdown
 * row derives from its level and key whether a click drills deeper or opens an invoice.
 */
using System.Text.Json.Serialization;

namespace MineDor.Desktop.ViewModels;

public sealed record KarZararSatirGoruntu(
    string Etiket,
    string AyEtiket,
    string NetSatisText,
    string NetMaliyetText,
    string NetKarText,
    string NetKarYuzdeText,
    bool KarPozitif
);

public sealed record KarZararDrillDugum(string Seviye, string Baslangic, string Bitis, string Plasiyer, string Cari, string Baslik);
public sealed record BreadcrumbDugum(string Metin, int Derinlik, bool Secili);

public sealed partial record KarZararKirilimSatirGoruntu(
    string Anahtar,
    string Etiket,
    string? AltEtiket,
    string NetSatisText,
    string NetMaliyetText,
    string NetKarText,
    string NetKarYuzdeText,
    bool KarPozitif,
    string Seviye,
    string? Seri,
    int? Sira,
    string? Tarih,
    string? FaturaGuid
)
{
    /// <summary>
    /// Rows at the "fatura" level never drill; other levels drill only with a non-empty Anahtar.
    /// </summary>
    public bool DrillEdilebilir => Seviye != "fatura" && !string.IsNullOrEmpty(Anahtar);

    /// <summary>
    /// For a "fatura" row, a null Sira makes Sira &gt; 0 false, so only the GUID can enable it.
    /// </summary>
    public bool Tiklanabilir => DrillEdilebilir || FaturaAcilabilir;

    /// <summary>
    /// Fatura satırı açılabilir: GUID'i dolu ya da seri dolu ve sıra pozitif.
    /// </summary>
    public bool FaturaAcilabilir => Seviye == "fatura"
        && (!string.IsNullOrWhiteSpace(FaturaGuid) || (!string.IsNullOrWhiteSpace(Seri) && Sira > 0));

    /// <summary>
    /// A null AltEtiket becomes an empty string for display.
    /// </summary>
    public string AltEtiketGoster => AltEtiket ?? string.Empty;
}
