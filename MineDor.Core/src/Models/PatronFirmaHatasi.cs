/*
 * Immutable pair linking a FirmaKod string to a Mesaj string, with record value equality.
 */
namespace MineDor.Core.Models;

public sealed record PatronFirmaHatasi(string FirmaKod, string Mesaj);
