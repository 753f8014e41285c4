/*
 * Bundles a plate, a start and end date, and a title.
 */
namespace MineDor.Core.Models;

public sealed record AracIrsaliyeBaglam(string Plaka, DateOnly Baslangic, DateOnly Bitis, string Baslik);
