using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>
/// Toplamlara girmeyen çek/senet kalemi: anahtar, başlık, değer ve vurgu.
/// </summary>
public sealed record CekSenetAyriKalem(string Anahtar, string Baslik, PatronTutarAdet Deger, PatronVurgu Vurgu);

/// <summary>
/// This is a within-group difference row. When Uyari is true, the text is shown with warning
/// emphasis.
/// </summary>
public sealed record GrupIciFarkSatiri(string Metin, bool Uyari);
