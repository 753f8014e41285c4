/*
 * Three immutable records with string dates, decimal amounts and flags; the first references an
 * optional PersonelId, the third a required one.
 */
namespace MineDor.Core.Abstractions;

public sealed record SirketKasaHareketGirdi(
    string TarihIso,
    int? KategoriId,
    string Aciklama,
    decimal Giren,
    decimal Cikan,
    int? PersonelId,
    bool NakitDisi);

public sealed record SirketKasaPersonelGirdi(
    string Ad,
    string Tip,
    bool Aktif,
    string IseBaslamaIso,
    string Notlar,
    string AdDurumu);

public sealed record SirketKasaPersonelHareketGirdi(
    int PersonelId,
    string TarihIso,
    string Tur,
    string Aciklama,
    decimal Borc,
    decimal Alacak);
