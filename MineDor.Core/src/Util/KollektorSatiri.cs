namespace MineDor.Core.Util;

/// <summary>
/// Toplu BA-BS gönderimi için seçili fatura satırı: hareket GUID'i, stok
/// kodu/ismi, ağız sayısı ve KDV oranı.
/// </summary>
public sealed record KollektorSatiri(
    string SthGuid,
    string StokKod,
    string StokIsim,
    int? AgizSayisi,
    decimal KdvOrani = 20m)
{
    /// <summary>Addan ağız sayısı okunabildi mi (okunamayan kalem atlanır, elle fiyatlanır).</summary>
    public bool AgizSayisiBilinir => AgizSayisi is > 0;
}
