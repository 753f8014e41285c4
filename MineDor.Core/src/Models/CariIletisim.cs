namespace MineDor.Core.Models;

/// <summary>İletişim sekmesi için tek satırlık adres özeti ve telefon.</summary>
public sealed record CariIletisim(string AdresMetni, string Telefon);
