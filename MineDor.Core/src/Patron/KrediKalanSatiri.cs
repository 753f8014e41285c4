using System.Runtime.CompilerServices;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Kalan ana para satırı: etiket, tutar, sözleşme adedi ve dövizliyse döviz cinsi.</summary>
public sealed record KrediKalanSatiri(string Etiket, double Tutar, int Adet, int? DovizCinsi = null);
