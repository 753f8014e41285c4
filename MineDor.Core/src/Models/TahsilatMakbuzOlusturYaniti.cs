/*
 * Two immutable records carry the reply data from creating a tahsilat makbuzu and from a general
 * makbuz operation.
 */
namespace MineDor.Core.Models;

public sealed record TahsilatMakbuzOlusturYaniti(
    long Id,
    string Seri,
    int Sira,
    string CariKod,
    int Tip,
    decimal Tutar,
    string Mesaj);

public sealed record TahsilatMakbuzIslemSonucu(
    bool Basarili,
    string Durum,
    string Mesaj);
