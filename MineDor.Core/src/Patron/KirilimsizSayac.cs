using System.Collections.Generic;

namespace MineDor.Core.Patron;

/// <summary>
/// Kapanış Sayacı (Kırılımsız): başlık, adet ve tutarlardan oluşan özet.
/// </summary>
public sealed record KirilimsizSayac(
	string Baslik,
	int Adet,
	IReadOnlyList<string> Tutarlar);
