using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Taban cari hesap kaydı: cari kod, ünvan, plasiyer adı ve bakiye.
/// </summary>
public sealed record Firma(
    string CariKod,
    string Unvan,
    string PlasiyerAdi,
    decimal Bakiye)
{
    /// <summary>
    /// Arayüz gösterimi — tr-TR binlik ayırıcı + ₺ öneki
    /// (yalnız mutlak değer; işaret BakiyeDurumu/BakiyeDurumuLabel tarafından taşınır).
    /// </summary>
    public string FormatlanmisBakiye =>
        "₺" + Math.Abs(Bakiye).ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));

    /// <summary>
    /// Plasiyer varsa üste geçer, yoksa ünvan.
    /// </summary>
    public string UstSatir =>
        !string.IsNullOrEmpty(PlasiyerAdi) ? PlasiyerAdi : Unvan;

    /// <summary>
    /// Null when there is no plasiyer, because UstSatir already shows the ünvan and showing it
    /// twice is avoided.
    /// </summary>
    public string? AltSatir =>
        !string.IsNullOrEmpty(PlasiyerAdi) ? Unvan : null;

    /// <summary>
    /// Positive balance means the customer owes (Borclu), negative means we owe (Alacakli); exactly
    /// zero is Sifir.
    /// </summary>
    public BakiyeDurumu BakiyeDurumu => Bakiye > 0 ? BakiyeDurumu.Borclu
        : Bakiye < 0 ? BakiyeDurumu.Alacakli : BakiyeDurumu.Sifir;

    /// <summary>
    /// Pairs with FormatlanmisBakiye, which drops the sign, so this label is the only place the
    /// direction appears.
    /// </summary>
    public string BakiyeDurumuLabel => BakiyeDurumu switch
    {
        BakiyeDurumu.Borclu   => "Borç",
        BakiyeDurumu.Alacakli => "Alacak",
        _                     => "Sıfır",
    };
}
