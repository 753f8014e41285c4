/*
 * Immutable record for one log entry keyed by LogId, carrying the user, order reference, customer
 * and amount, plus computed display strings. GrCari.BelgeMi decides whether the shown name comes
 * from the SrmrkIsim/SrmrkKodu pair or from CariUnvan.
 */
using System;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

public sealed record OnayBildirim(
    long LogId,
    DateTimeOffset? OlusturmaT,
    int KullaniciId,
    string KullaniciAdi,
    string SipSeri,
    int SipSira,
    string BelgeNo,
    string CariKodu,
    string CariUnvan,
    string Plasiyer,
    decimal Tutar,
    int KalemSayisi,
    string Vade,
    string? SrmrkKodu = null,
    string? SrmrkIsim = null)
{
    public string Referans
        => string.IsNullOrEmpty(SipSeri) ? $"{SipSira}" : $"{SipSeri}-{SipSira}";

    // ─── Görsel alanlar ─────────────

    public bool GrMu => GrCari.BelgeMi(CariKodu, SrmrkKodu);

    /// <summary>
    /// When GrMu is true, SrmrkIsim is shown unless blank, otherwise SrmrkKodu.
    /// </summary>
    public string GosterilenAd => GrMu ? (string.IsNullOrWhiteSpace(SrmrkIsim) ? SrmrkKodu! : SrmrkIsim!)
                                       : CariUnvan;

    public string FormatlanmisTutar
        => "₺" + Tutar.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));

    /// <summary>
    /// Entries from today show only "HH:mm", older ones "dd.MM HH:mm", and a missing timestamp
    /// shows a dash.
    /// </summary>
    public string ZamanGosterimi
        => OlusturmaT is null
            ? "—"
            : OlusturmaT.Value.ToLocalTime().Date == DateTime.Today
                ? OlusturmaT.Value.ToLocalTime().ToString("HH:mm")
                : OlusturmaT.Value.ToLocalTime().ToString("dd.MM HH:mm");

    public string KalemEtiketi => KalemSayisi <= 1 ? "1 kalem" : $"{KalemSayisi} kalem";
}
