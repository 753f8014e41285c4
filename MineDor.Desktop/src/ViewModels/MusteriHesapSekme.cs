namespace MineDor.Desktop.ViewModels;

/// <summary>Müşteri hesabı ekranının sekmesi: yeni hesap açma ya da açılan hesaplar.</summary>
public enum MusteriHesapSekme { HesapAc, AcilanHesaplar }
