/*
 * Holds a new line's stock code and quantity; all other fields are optional and default to null.
 */
namespace MineDor.Core.Models;

public sealed record IrsaliyeYeniSatir(
    string StokKod, decimal Miktar,
    string? Aciklama  = null,
    int?    SatirNo   = null,
    string? SipSeri   = null,
    int?    SipSira   = null,
    int?    SipSatirNo = null
);
