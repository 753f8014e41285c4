/*
 * Immutable argument records that bundle an invoice, an account or pricing keys into single
 * values.
 */
using MineDor.Core.Models;

namespace MineDor.Desktop.Models;

/// <summary>
/// YonSunucudan is false unless set; RaporBelgesi sets it only when FaturaGuid is neither null nor
/// empty.
/// </summary>
public sealed record FaturaKalemleriArg(Fatura Fatura, bool YonSunucudan = false)
{
    /// <summary>Rapor/belge amacıyla — fatura GUID'i varsa sunucu kalemlerini al.</summary>
    public static FaturaKalemleriArg RaporBelgesi(Fatura fatura)
        => new(fatura, !string.IsNullOrEmpty(fatura.FaturaGuid));
}
/// <summary>
/// Each Vurgu value is nullable and may be left out on its own.
/// </summary>
public sealed record CariDetayArg(Cari Cari, int? VurguEvrakTip, string? VurguSeri, int? VurguSira);
/// <summary>
/// Only Seri, Sira, Cari and Tarih are required; the others default to null, false or zero.
/// </summary>
public sealed record FiyatlamaDetayArg(string Seri, int Sira, string Cari, string Tarih,
    string? GosterimUnvan = null, bool SistemeGonderildi = false, bool Stoksuz = false, int Yon = 0);
