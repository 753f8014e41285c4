namespace MineDor.Core.Models;

/// <summary>
/// Tahsilat makbuzu üzerinde görünen tek bir ödeme kalemi.
/// </summary>
/// <param name="VadeIso">Opsiyonel — vadenin ISO formatındaki takvim tarihi.</param>
public sealed record TahsilatMakbuzKalem(
    long Id,
    int Tip,
    decimal Tutar,
    string Vade,
    string CekSenetNo,
    string Banka,
    string Sube,
    string Borclu,
    string Kesideyeri,
    string ChaTrefno,
    string? VadeIso = null)
{
    /// <summary>Kalem çek tipinde mi (Tip == 1).</summary>
    public bool CekMi => Tip == 1;

    /// <summary>
    /// The label text comes from TahsilatMakbuzTip.Etiket, so a Tip value it does not know gets
    /// whatever that method returns. CekMi, BankaEtiket and KartBaslik all derive from Tip and
    /// Tutar at read time, so changing either changes every label.
    /// </summary>
    public string TipEtiket => TahsilatMakbuzTip.Etiket(Tip);

    /// <summary>Tutar alanının biçimlenmiş hâli.</summary>
    public string FormatlanmisTutar => MakbuzFormat.Para(Tutar);

    /// <summary>Liste kartında gösterilecek tek satırlık özet — "Tip · Tutar" biçiminde.</summary>
    public string KartBaslik => $"{TipEtiket} · {FormatlanmisTutar}";

    /// <summary>
    /// Banka kolonunun etiketi: çek kaleminde "Banka", diğerlerinde "Adres".
    /// </summary>
    public string BankaEtiket => CekMi ? "Banka" : "Adres";
}
