/*
 * Immutable display records that group NabizCihazGoruntu rows under one NabizCihazGrupGoruntu.
 */
using System.Collections.Generic;

namespace MineDor.Desktop.ViewModels;

public sealed record NabizCihazGrupGoruntu(
    string AdSoyad,
    string KullaniciAdi,
    string SayacText,
    IReadOnlyList<NabizCihazGoruntu> Cihazlar)
{
    /// <summary>
    /// True for any non-empty SayacText; an empty string gives false.
    /// </summary>
    public bool SayacVar => SayacText.Length > 0;
}

public sealed record NabizCihazGoruntu(
    string Platform,
    string CihazAdi,
    string SaatText);
