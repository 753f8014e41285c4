namespace MineDor.Core.Util;

/// <summary>
/// 3D'siz POS ödemesinin red (HTTP 403) metni: sunucu gövdesindeki <c>kod</c> ve bankanın
/// <c>mesaj</c>ı korunarak başlık ve mesaj olarak hazırlanır. İkisi de gelmeyebilir (null).
/// </summary>
public static class PosNon3dRed
{
    private const string Baslik = "Ödeme Reddedildi";

    /// <summary>
    /// Bankanın mesajı olduğu gibi gösterilir, kod varsa arkasına eklenir; mesaj yoksa yalnız kod,
    /// ikisi de yoksa genel red metni döner.
    /// </summary>
    public static (string Baslik, string Mesaj) Metin(string? kod, string? banka)
    {
        var k = string.IsNullOrWhiteSpace(kod) ? null : kod.Trim();
        var m = string.IsNullOrWhiteSpace(banka) ? null : banka.Trim();
        var mesaj = (m, k) switch
        {
            (not null, not null) => $"{m} (Kod: {k})",
            (not null, null) => m,
            (null, not null) => $"Banka ödemeyi reddetti (Kod: {k}).",
            _ => "Banka ödemeyi reddetti.",
        };
        return (Baslik, mesaj);
    }
}
