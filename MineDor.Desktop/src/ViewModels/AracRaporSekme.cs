namespace MineDor.Desktop.ViewModels;

/// <summary>Araç sevk raporunun sekmesi: tüm filo ya da tek kamyon.</summary>
public enum AracRaporSekme { Filo, Kamyon }
