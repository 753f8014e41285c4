namespace MineDor.Core.Abstractions;

/// <summary>Teklif listesinin tarih filtresi.</summary>
public enum TeklifTarihFiltresi { Son1Ay, Hepsi }
