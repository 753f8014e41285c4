/*
 * Groups card fields, numeric expiry month and year, CVV and a description into one immutable
 * value.
 */
namespace MineDor.Core.Abstractions;

public sealed record KrediKartiKaydetIstegi(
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
    string Aciklama);
