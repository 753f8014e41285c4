namespace MineDor.Desktop.ViewModels;

/// <summary>Fiyatlama ekranındaki tek bir "iş günü" çipi.</summary>
public sealed record TarihCipi(string Gun, string Etiket, bool Secili);
