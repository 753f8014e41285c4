namespace MineDor.Core.Models;

/// <summary>
/// Cari hesap özeti: fatura ve ödeme belgeleri ile faturalanmamış, diğer ve devir netleri.
/// Net pozitifse borç, negatifse alacak yönündedir.
/// </summary>
public sealed record CariHesapOzeti(
    int FaturaBelgeSayisi,
    decimal FaturaNet,
    int OdemeBelgeSayisi,
    decimal OdemeNet,
    decimal BekleyenNet,
    decimal DigerNet,
    decimal DevirNet,
    bool KesintiNotu,
    string? ListeBaslangici,
    int YuklenenSatirSayisi)
{
    /// <summary>Ekstre isteğinin satır tavanı (en fazla 2000 hareket yüklenir).</summary>
    public const int SatirTavani = 2000;

    /// <summary>Ham yanıt tavana ulaştıysa liste kesilmiştir.</summary>
    public static bool KesildiMi(int hamSatirSayisi) => hamSatirSayisi >= SatirTavani;
}
