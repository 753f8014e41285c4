namespace MineDor.Core.Models
{
    /// <summary>
    /// Patron tarafından yönetilen stratejik proje kartı.
    /// </summary>
    public sealed record PatronProjeKalemi(
        string FirmaKod,
        string Kod,
        string Ad,
        string Durum,
        double Gelir,
        double Gider,
        double Net,
        double CariBakiye,
        double StokHareketTutari,
        bool Kirilimsiz,
        double? GrupIciGelir = null,
        double? GrupIciGider = null);
}
