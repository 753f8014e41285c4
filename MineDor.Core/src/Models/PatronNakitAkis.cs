namespace MineDor.Core.Models;

/// <summary>
/// Gosterge Merkezi'nin iceri/disari akisi.
/// </summary>
/// <param name="Firma">Tek firma kodu; konsolide ise null.</param>
/// <param name="Konsolide">Tum firmalarin toplandigi akis.</param>
/// <param name="Baslangic">Baslangic gunu.</param>
/// <param name="Bitis">Bitis gunu.</param>
/// <param name="Giris">Iceri akis.</param>
/// <param name="Cikis">Disari akis.</param>
/// <param name="Kaynaklar">Kaynak bazinda iceri/disari.</param>
/// <param name="Kalemler">Dis hareket kalemleri.</param>
/// <param name="KalemlerKirpildi">Kalem siniri asildi, liste kesildi.</param>
/// <param name="ProjeKod">Tek Proje_Kod ile kisit.</param>
/// <param name="MerkezKod">Tek Merkez_Kod ile kisit.</param>
/// <param name="Doluluk">Kirilim dongusunde bu kovanin uretilip uretilmedigi.</param>
/// <param name="GrupIciElenen">Gruba katilan firmalarin birbirleriyle yaptigi hareketin cikarilmis hali; konsolide olmayan akista null.</param>
public sealed record PatronNakitAkis(string? Firma, bool Konsolide,
    string Baslangic, string Bitis, string Kirilim,
    PatronNakitYonu Giris, PatronNakitYonu Cikis,
    IReadOnlyList<PatronNakitKovasi> Kovalar,
    IReadOnlyList<PatronNakitKovasi> AyKovalari,
    IReadOnlyList<PatronNakitKaynakToplami> Kaynaklar,
    IReadOnlyList<PatronNakitKalemi> Kalemler, bool KalemlerKirpildi,
    double? AcilisBakiyesi, bool EslemeKullaniliyor, bool KrediTaksitleriKapsamDisi,
    string? ProjeKod, string? MerkezKod,
    IReadOnlyList<PatronKirilimDoluluk> Doluluk,
    IReadOnlyList<string> Notlar,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    PatronGrupIci? GrupIciElenen = null)
{
    /// <summary>
    /// Kredi taksitlerindeki doviz tutarlari, dovize gore.
    /// </summary>
    public IReadOnlyList<PatronNakitDovizToplami> DovizliKrediTaksitleri { get; init; } =
        Array.Empty<PatronNakitDovizToplami>();
}
