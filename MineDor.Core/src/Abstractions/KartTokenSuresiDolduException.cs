namespace MineDor.Core.Abstractions;

/// <summary>Kart oturumunun suresi doldugunda atilir; kullanicinin kartini tekrar dogrulamasi gerekir.</summary>
public sealed class KartTokenSuresiDolduException : InvalidOperationException {
    /// <summary>
    /// Derives from InvalidOperationException, so existing handlers for that type also catch an
    /// expired card session.
    /// </summary>
    public KartTokenSuresiDolduException()
        : base("Kart oturumunuzun suresi doldu, lutfen tekrar dogrulayin.") {
    }
}
