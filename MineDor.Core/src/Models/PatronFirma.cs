/*
 * Immutable pair of Kod and Ad strings, compared by value as records are.
 */
namespace MineDor.Core.Models;

public sealed record PatronFirma(string Kod, string Ad);
