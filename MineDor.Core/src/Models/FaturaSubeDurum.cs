using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// `degisiklikSube` sorgu yanıtı: fatura kilit/resmi durumu + kullanılabilir
/// şubeler + şube değiştirilebilir mi bilgisi.
/// </summary>
public sealed record FaturaSubeDurum(
    string? Seri,
    int Sira,
    string? CariKod,
    string? CariUnvan,
    int MevcutSube,
    string? MevcutSubeAdi,
    bool Kilitli,
    bool Resmilesti,
    bool Degistirilebilir,
    string? EngelNedeni,
    IReadOnlyList<Sube> Subeler)
{
    /// <summary>
    /// A missing branch name shows "?" so the number is still displayed.
    /// </summary>
    public string MevcutSubeEtiket => $"{MevcutSube} — {MevcutSubeAdi ?? "?"}";
    /// <summary>
    /// With no title, only the code is shown, or an empty string if the code is also null. With a
    /// title and a null code, the label starts with " — ".
    /// </summary>
    public string CariEtiket => string.IsNullOrWhiteSpace(CariUnvan) ? (CariKod ?? "") : $"{CariKod} — {CariUnvan}";
}
