using System.Collections.Generic;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Düzenlenmekte olan ödeme formu; alanlar kullanıcının girdiği ham değerleri taşır.</summary>
public sealed record OdemeFormu(
    string? Vade = null, string Alacakli = "", OdemeEvrakTuru? EvrakTuru = default,
    string TutarHam = "", string? DovizKodu = null, string Banka = "",
    string BelgeNo = "", string BorcluFirma = "", string Aciklama = "");

/// <summary>Ödeme formunun denetim sonucu: geçerli bir ödeme ya da geçersiz alanlar ile mesaj.</summary>
public abstract record OdemeFormSonucu
{
    /// <summary>
    /// Private constructor closes the hierarchy: only the nested Gecerli and Gecersiz records can
    /// derive, so a switch over these two cases covers every result.
    /// </summary>
    private OdemeFormSonucu() { }

    /// <summary>Yayımlanabilir ödeme.</summary>
    public sealed record Gecerli(YeniOdeme Odeme) : OdemeFormSonucu;

    /// <summary>
    /// Invalid outcome: Alanlar names the fields that failed, Mesaj carries the text shown to the
    /// user.
    /// </summary>
    public sealed record Gecersiz(IReadOnlySet<OdemeFormAlani> Alanlar, string Mesaj) : OdemeFormSonucu;
}
