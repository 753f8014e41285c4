/*
 * Immutable card-payment summary whose computed properties turn amount, card and account fields
 * into display text.
 */
using System;
using System.Globalization;

namespace MineDor.Core.Models;

public sealed record PosOdemeOzet(
    string OrderId,
    string Durum,
    string BankaKodu,
    string BankaAdi,
    string CariKod,
    string CariUnvan,
    string PlasiyerKod,
    decimal Tutar,
    int Taksit,
    string KartSon4,
    string KartTipi,
    DateTimeOffset IstekZamani,
    bool MikroAktarildi,
    string? SrmrkKodu = null,
    string? SrmrkIsim = null)
{
    /// <summary>
    /// N0 rounds to whole lira with tr-TR dot grouping, so 12500.75 shows as ₺12.501.
    /// </summary>
    public string FormatlanmisTutar => $"₺{Tutar.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"))}";
    public string KartGosterim => string.IsNullOrEmpty(KartTipi) ? $"•••• {KartSon4}" : $"{KartTipi} •••• {KartSon4}";
    public bool GrMu => Util.GrCari.BelgeMi(CariKod, SrmrkKodu);
    public string? SrmrkGosterim => string.IsNullOrEmpty(SrmrkIsim) ? SrmrkKodu : SrmrkIsim;
    /// <summary>
    /// When GrMu holds, shows SrmrkIsim, else SrmrkKodu, else CariKod; otherwise CariUnvan unless
    /// empty.
    /// </summary>
    public string GosterilenCari => GrMu ? SrmrkGosterim ?? CariKod : (string.IsNullOrEmpty(CariUnvan) ? CariKod : CariUnvan);
}
