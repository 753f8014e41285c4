/*
 * Maps warehouse numbers to names and adds computed properties to a waybill header that decide
 * editability and build display text.
 */
using System;
using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>İrsaliye depo numaraları ve adları.</summary>
public static class IrsaliyeDepo
{
    public const int Merkez = 1;
    public const int Eskihisar = 3;

    /// <summary>Varsayılan depo: Merkez.</summary>
    public const int Varsayilan = Merkez;

    /// <summary>
    /// Unknown numbers get a generic label, e.g. 2 gives "Depo 2".
    /// </summary>
    public static string Adi(int depoNo) => depoNo switch
    {
        Merkez     => "Merkez",
        Eskihisar  => "Eskihisar",
        _          => $"Depo {depoNo}",
    };
}

/// <summary>İrsaliye çalışma sayfasının sol listesindeki üstbilgi.</summary>
public sealed record Irsaliye(
    long Id,
    string? Seri,
    int Sira,
    string Tarih,
    string? CariKodu,
    string? CariUnvan,
    string? SrmrkKodu,
    string? SrmrkIsim,
    string? Plasiyer,
    int DepoNo,
    string? Aciklama,
    int SatirSayisi,
    decimal ToplamTutar,
    string? Durum,
    bool Faturalandi,
    bool Kilitli,
    string? OlusturanAdi,
    string? OlusturmaT)
{
    /// <summary>
    /// A null status counts as active; otherwise it must equal "AKTIF", ignoring case.
    /// </summary>
    public bool Aktif => Durum is null || string.Equals(Durum, "AKTIF", StringComparison.OrdinalIgnoreCase);
    /// <summary>
    /// Editing requires being active, not invoiced and not locked.
    /// </summary>
    public bool Duzenlenebilir => Aktif && !Faturalandi && !Kilitli;
    public string DepoAdi => IrsaliyeDepo.Adi(DepoNo);
    public string FormatlanmisToplam => "₺" + ToplamTutar.ToString("N2", Tr);
    /// <summary>
    /// Series "A" with 12 gives "A-12"; a blank series gives "12".
    /// </summary>
    public string SeriSira => string.IsNullOrWhiteSpace(Seri) ? Sira.ToString(CultureInfo.InvariantCulture) : $"{Seri}-{Sira}";
    /// <summary>
    /// Falls back to the account code, then to an empty string.
    /// </summary>
    public string Baslik => string.IsNullOrWhiteSpace(CariUnvan) ? CariKodu ?? "" : CariUnvan!;

    /// <summary>GR belgesi mi — cari ve sorumluluk merkezi koduna göre GrCari.BelgeMi ile belirlenir.</summary>
    public bool GrMu => Util.GrCari.BelgeMi(CariKodu, SrmrkKodu);

    /// <summary>
    /// Turkish culture makes N2 group with dots and use a decimal comma.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
}
