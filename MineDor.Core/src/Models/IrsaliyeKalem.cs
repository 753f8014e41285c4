/*
 * Immutable records for document lines: each line carries stock, quantity, price, discount, tax
 * and optional source references, and a second record pairs an Irsaliye header with its read-only
 * line list.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public sealed record IrsaliyeKalemSatir(
    string Uid, int SatirNo, string StokKodu, string StokIsim,
    string BirimAdi, decimal Miktar, decimal BirimFiyat,
    decimal Tutar, decimal IskontoTutar, decimal KdvTutar,
    decimal KdvOrani, decimal SatirToplam, string Aciklama,
    bool Faturalandi, bool Kilitli, bool SiparistenMi,
    string? KaynakSeri, int? KaynakSira, int? KaynakSatirNo
)
{
    /// <summary>
    /// Shared by both formatters; N2 in tr-TR groups with dots and uses a decimal comma, so 1234.5
    /// shows as ₺1.234,50.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
    public string FormatlanmisSatirToplam => $"₺{SatirToplam.ToString("N2", Tr)}";
    public string FormatlanmisBirimFiyat   => $"₺{BirimFiyat.ToString("N2", Tr)}";
}

public sealed record IrsaliyeKalemler(
    Irsaliye                      Baslik,
    IReadOnlyList<IrsaliyeKalemSatir> Satirlar
);
