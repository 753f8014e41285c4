namespace MineDor.Core.Models;

/// <summary>
/// "Hesap hareketi" kartı — bir hesabın dönem içindeki devri, hareket satırları ve kapanış bakiyesi.
/// </summary>
public sealed record PatronHesapHareketleri(
    string HesapKod,
    string HesapAd,
    bool Varlik,
    string Baslangic,
    string Bitis,
    double Devir,
    double KapanisBakiyesi,
    IReadOnlyList<PatronHesapHareketi> Satirlar,
    bool Kirpildi);
