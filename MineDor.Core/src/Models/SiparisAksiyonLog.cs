/*
 * Holds one logged order-line action and derives display values from it: a reference, a label,
 * whether it can be undone, and a local timestamp.
 */
using System;

namespace MineDor.Core.Models;

/// <summary>
/// Siparis satirindaki onayla/geri-cevir/kapat aksiyonlarinin DB kaydi.
/// Onceki-degerler aksiyon oncesindeki onayci ve kapatFl durumunu tasir.
/// </summary>
public sealed record SiparisAksiyonLog(
    long LogId,
    DateTimeOffset? OlusturmaT,
    int KullaniciId,
    string? KullaniciAdi,
    string Aksiyon,
    string? SipSeri,
    int SipSira,
    int SipSatirNo,
    int? OncekiOnayci,
    bool? OncekiKapatFl,
    string? StokKodu,
    string? StokIsim,
    string? CariKodu,
    string? CariUnvan,
    string? OncekiOnayciAdi)
{
    public string Referans =>
        string.IsNullOrEmpty(SipSeri)
            ? $"{SipSira}/{SipSatirNo}"
            : $"{SipSeri}-{SipSira}/{SipSatirNo}";

    /// <summary>
    /// Unknown action codes are shown as stored.
    /// </summary>
    public string AksiyonEtiketi => Aksiyon switch
    {
        "onayla"    => "Siparişe Aldı",
        "geri-cevir"=> "Onay İptali",
        "kapat"     => "Kapattı",
        "geri-ac"   => "Geri Açtı",
        "sil"             => "Sildi",
        "iptal-geri-al"   => "İptali Geri Aldı",
        _            => Aksiyon,
    };

    /// <summary>
    /// Exact, case-sensitive match, so only "kapat" entries return true.
    /// </summary>
    public bool GeriAlinabilir => Aksiyon == "kapat";

    /// <summary>
    /// Converts to local time before formatting; a missing timestamp shows a dash.
    /// </summary>
    public string ZamanGosterimi => OlusturmaT?.ToLocalTime().ToString("dd.MM.yyyy HH:mm") ?? "—";
}
