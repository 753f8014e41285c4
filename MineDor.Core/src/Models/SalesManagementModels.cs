/*
 * Holds credit card list and detail records and a card access session. The summary keeps only the
 * last four digits for masked display. The detail keeps the full number and CVV. Both build MM/YY
 * expiry labels, and the session checks its expiry against the current UTC time.
 */
using System;
using System.Linq;

namespace MineDor.Core.Models;

#region Kredi Kartı

/// <summary>Kredi kartı listesi (kart no / CVV yok).</summary>
public sealed record KrediKartiOzet(
    int Id,
    string KartFirma,
    string KartBanka,
    string KartSahibi,
    string KartRengiHex,
    string KartOzelligi,
    string KartNoSon4,
    int SonKullanmaAy,
    int SonKullanmaYil,
    string KartSemasi,
    string Aciklama)
{
    public string MaskeliNumara => $"•••• •••• •••• {KartNoSon4}";
    /// <summary>
    /// Keeps the last two year digits, so month 3 and year 2027 give "03/27".
    /// </summary>
    public string SonKullanmaEtiket => $"{SonKullanmaAy:00}/{SonKullanmaYil % 100:00}";
}

/// <summary>Kredi kartı detayı (kart no ve CVV dahil).</summary>
public sealed record KrediKartiDetay(
    int Id,
    string KartFirma,
    string KartBanka,
    string KartSahibi,
    string KartRengiHex,
    string KartOzelligi,
    string KartNo,
    int SonKullanmaAy,
    int SonKullanmaYil,
    string Cvv,
    string KartSemasi,
    string Aciklama)
{
    /// <summary>Ham numarayı 4'lü gruplara ayırır (örn. "4111 1111 1111 1111").</summary>
    public string FormatliNumara
    {
        get
        {
            var digits = new string(KartNo.Where(char.IsDigit).ToArray());
            // If the number has no digits, the raw KartNo is returned unchanged.
            if (digits.Length == 0) return KartNo;
            // This is ceiling division: 15 digits give 4 groups, and Math.Min shortens the last
            // group to 3 so Substring stays in range.
            int groups = (digits.Length + 3) / 4;
            return string.Join(" ",
                Enumerable.Range(0, groups)
                    .Select(i => digits.Substring(i * 4, Math.Min(4, digits.Length - i * 4))));
        }
    }

    public string SonKullanmaEtiket => $"{SonKullanmaAy:00}/{SonKullanmaYil % 100:00}";
}

/// <summary>Kart erişim oturumunun token ve geçerlilik durumu.</summary>
public sealed record KartOturumDurumu(string Token, DateTimeOffset SonKullanmaUtc)
{
    /// <summary>
    /// This is computed again on each read, so a session lapses without any change to the record;
    /// an expiry equal to now counts as invalid.
    /// </summary>
    public bool Gecerli => SonKullanmaUtc > DateTimeOffset.UtcNow;
}

#endregion
