namespace MineDor.Core.Models;

/// <summary>
/// Tek hesap hareketi — tarih, yevmiye numarası, fiş türü, açıklama, belge numarası, borç/alacak tutarı ve o satırdaki bakiye.
/// </summary>
public sealed record PatronHesapHareketi(
    string Tarih,
    int YevmiyeNo,
    int FisTuru,
    string Aciklama,
    string BelgeNo,
    double Borc,
    double Alacak,
    double Bakiye);
